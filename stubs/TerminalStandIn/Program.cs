// Stand-in for the dosimetry terminal, the separate device program that DosiTermService
// posts its commands and tables to. It is not the terminal: it answers the form keys that
// Settings.cs sends, keeps each table as JSON rows in one file of a folder, and touches
// nothing on the machine it runs on.
// Start: mono TerminalStandIn.exe PORT FOLDER   (listens on http://127.0.0.1:PORT/)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TerminalStandIn
{
    static class Program
    {
        static string folder;

        static void Main(string[] args)
        {
            folder = args[1];
            Directory.CreateDirectory(folder);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Terminal stand-in on http://127.0.0.1:" + args[0] + "/, tables in " + folder);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                Dictionary<string, string> form = ParseForm(body);
                Console.WriteLine(DateTime.Now + " " + string.Join("&", form.Select(p => p.Key + "=" + p.Value)));
                string answer;
                try
                {
                    answer = Answer(form);
                }
                catch (Exception ex)
                {
                    answer = null;
                    Console.WriteLine("Error: " + ex.Message);
                }
                if (answer == null) context.Response.StatusCode = 400;
                byte[] buffer = Encoding.UTF8.GetBytes(answer ?? "Unknown request");
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.ContentLength64 = buffer.Length;
                context.Response.OutputStream.Write(buffer, 0, buffer.Length);
                context.Response.OutputStream.Close();
            }
        }

        static Dictionary<string, string> ParseForm(string body)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] keyValue = pair.Split(new[] { '=' }, 2);
                form[Decode(keyValue[0])] = keyValue.Length > 1 ? Decode(keyValue[1]) : "";
            }
            return form;
        }

        static string Decode(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }

        static string TableFile(string table)
        {
            return Path.Combine(folder, table + ".json");
        }

        static JArray ReadTable(string table)
        {
            return File.Exists(TableFile(table)) ? JArray.Parse(File.ReadAllText(TableFile(table))) : new JArray();
        }

        static string Answer(Dictionary<string, string> form)
        {
            string value;
            if (form.ContainsKey("Ping"))
                return "Online";
            if (form.TryGetValue("Status", out value))
            {
                if (value == "Enable") return "Enabled, message: " + form["Message"];
                if (value == "Disable") return "Disabled, message: " + form["Message"];
                return null;
            }
            if (form.TryGetValue("Message", out value) && form.ContainsKey("Timer"))
                return "Message '" + value + "' shown for " + int.Parse(form["Timer"]) + " s";
            if (form.TryGetValue("Relay", out value))
                return int.Parse(value) == 0 ? "Relay closed" : "Relay open for " + int.Parse(value) + " s";
            if (form.TryGetValue("Shutdown", out value))
            {
                if (value == "Restart") return "Restart taken";
                if (value == "off") return "Shutdown taken";
                return null;
            }
            if (form.TryGetValue("TimeSync", out value) && value == "On")
            {
                DateTime time = new DateTime(int.Parse(form["year"]), int.Parse(form["month"]), int.Parse(form["day"]),
                    int.Parse(form["hour"]), int.Parse(form["minute"]), int.Parse(form["second"]));
                return "Time set to " + time.ToString("yyyy-MM-dd HH:mm:ss");
            }
            if (form.TryGetValue("GetTableData", out value))
                return ReadTable(value).ToString(Formatting.Indented);
            if (form.TryGetValue("DeleteTableData", out value))
            {
                int count = ReadTable(value).Count;
                File.WriteAllText(TableFile(value), "[]");
                return count + " rows deleted from " + value;
            }
            if (form.TryGetValue("PostTable", out value))
            {
                JArray rows = JArray.Parse(form["PostTableData"]);
                File.WriteAllText(TableFile(value), rows.ToString(Formatting.Indented));
                return rows.Count + " rows stored in " + value;
            }
            if (form.ContainsKey("PCData"))
                return string.Join(Environment.NewLine, DriveInfo.GetDrives().Where(d => d.IsReady && d.TotalSize > 0)
                    .Select(d => d.Name + " free " + d.AvailableFreeSpace + " of " + d.TotalSize + " bytes"));
            return null;
        }
    }
}
