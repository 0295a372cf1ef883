/*
 * Starts a Windows Forms program. It reads an ini file from the roaming application-data folder,
 * and from it builds an HTTP listener address out of the host's first IPv4 address and a
 * configured port. It then makes sure a SQLite database file exists. On first run it creates that
 * file with three tables and seeds configuration rows. Settings must be read before the database
 * step, and a missing ini file stops startup before any database work or UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Collections;
using System.Data;

namespace DosiTermService
{
    static class Program
    {

        public const string PRODUCT = "DosiTerminalService";
        /// <summary>
        /// The path is built by string concatenation with a backslash, so it assumes Windows path
        /// separators.
        /// </summary>
        public static string dbFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\DosiTerminal\DosiTerminalService.db";

        public static string FileIni = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\DosiTerminal\DosiTerminalService.ini";


        /// <summary>
        /// Set in Main before any database access, so code reached through the Settings form can
        /// use it.
        /// </summary>
        public static string connectionString;
        public static string HttpListenerAddress;


        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            ReadSettings();

            // Version=3 selects the SQLite 3 file format for the connection.
            connectionString = @"Data Source=" + dbFile + ";Version=3;";

            // The schema and seed data are created only when the file is absent. An existing file
            // is opened as-is, even if its tables are missing.
            if (!File.Exists(dbFile))
            {

                // After this call the file exists, so later runs skip this block even if table
                // creation below throws.
                SQLiteConnection.CreateFile(dbFile);
                MessageBox.Show("Database '" + dbFile + "' has been created!");
               


                using (SQLiteConnection c = new SQLiteConnection(connectionString))
                {
                    c.Open();
       
                    using (SQLiteCommand cmd = new SQLiteCommand(@"
                    CREATE TABLE IF NOT EXISTS tTerminals(
	                    TerminalId integer PRIMARY KEY AUTOINCREMENT,
                        IPAddress TEXT NOT NULL,
                        PassPhrase TEXT NOT NULL,
                        Name TEXT NOT NULL,
	                    Location TEXT NOT NULL
	                    );
                    ", c))
                        cmd.ExecuteNonQuery();

                

                    // Unlike tTerminals, this has no IF NOT EXISTS. That is safe here only because
                    // the file was just created.
                    using (SQLiteCommand cmd = new SQLiteCommand(@"
                    CREATE TABLE tThresholds(
	                    Id integer PRIMARY KEY AUTOINCREMENT,
                        Code TEXT NOT NULL,
                        Name TEXT NOT NULL,
                        Priority int NULL,
                        Type TEXT NULL,
                        Hp10DoseAlarm REAL NULL,
                        Hp07DoseAlarm REAL NULL,
                        Hp10GDoseAlarm REAL NULL,
                        Hp10NDoseAlarm REAL NULL,
                        
                        Hp10DoseWarning REAL NULL,
                        Hp07DoseWarning REAL NULL,
                        Hp10GDoseWarning REAL NULL,
                        Hp10NDoseWarning REAL NULL,
                        
                        Hp10RateAlarm REAL NULL,
                        Hp07RateAlarm REAL NULL,
                        Hp10GRateAlarm REAL NULL,
                        Hp10NRateAlarm REAL NULL,
                        
                        Hp10RateWarning REAL NULL,
                        Hp07RateWarning REAL NULL,
                        Hp10GRateWarning REAL NULL,
                        Hp10NRateWarning REAL NULL,
	                    StayTime int NULL  )                 
                    ", c))
                        cmd.ExecuteNonQuery();


                    // Value holds every setting as text. The Type column tags each row, and the
                    // seed rows below use 'T', 'N' and 'B'.
                    using (SQLiteCommand cmd = new SQLiteCommand(@"
                                 CREATE TABLE tConfiguration(
	                                Cid integer PRIMARY KEY AUTOINCREMENT,
	                                RefID int NOT NULL,
	                                Name TEXT NOT NULL,
                                    Type TEXT NOT NULL,
	                                Value string NULL
	                                ) ", c))
                        cmd.ExecuteNonQuery();





                    // All fifteen rows go in through one command text containing several
                    // statements. Boolean-typed rows store 'T' or 'F' as text, and numeric ones
                    // store digit strings.
                    using (SQLiteCommand cmd = new SQLiteCommand(@" Insert into tConfiguration (RefID,Name,Type,Value) values (11,'TerminalName','T','Test' );
                                            Insert into tConfiguration (RefID,Name,Type,Value) values (12,'ServerIP','T','192.168.0.44:8801');
                                            Insert into tConfiguration (RefID,Name,Type,Value) values (13,'ConnectionTimeout','N','10');                                            
                                            Insert into tConfiguration (RefID,Name,Type,Value) values (14,'ShowLog','B', 'F');                                            
                                            Insert into tConfiguration (RefID,Name,Type,Value) values (15,'Language','T', 'EN');                                            
                                            Insert into tConfiguration (RefID,Name,Type,Value) values (16,'PIN','T', '');                                            
                                            Insert into tConfiguration (RefID,Name,Type,Value) values (21,'GetEPDCalibrationDUEDate','B','F');
                                            Insert into tConfiguration (RefID,Name,Type,Value) values (22,'ClearDoseWhenReturn','B', 'F');
                                            Insert into tConfiguration (RefID,Name,Type,Value) values (23,'TimeSyncOnIssue','B', 'F');
                                            Insert into tConfiguration (RefID,Name,Type,Value) values (24,'ProfileReadOnDeIssue','B', 'F');
                                            Insert into tConfiguration (RefID,Name,Type,Value) values (31,'DefaultTask','T', '');
                                            Insert into tConfiguration (RefID,Name,Type,Value) values (32,'AutomaticIssueDeissue','B', 'T');
                                            Insert into tConfiguration (RefID,Name,Type,Value) values (41,'RelayEnabled','B', 'T'); 
                                            Insert into tConfiguration (RefID,Name,Type,Value) values (42,'RelayAfterIssue','N', '10');
                                            Insert into tConfiguration (RefID,Name,Type,Value) values (43,'RelayAfterDeIssue','N', '10');
                                            ", c))
                        cmd.ExecuteNonQuery();
                }
            }


            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the Settings form closes, which ends the process.
            Application.Run(new Settings());

        }







        /// <summary>
        /// Only the HttpListenerPort key is used. A missing ini file makes File.ReadAllLines throw
        /// FileNotFoundException, so startup fails here.
        /// </summary>
        private static void ReadSettings()
        {

            // Drops comment lines starting with '#' or ';' and blank or whitespace-only lines.
            // Lines with leading spaces before '#' are kept.
            IEnumerable<string> Settings = File.ReadAllLines(FileIni).Where(s => !s.StartsWith("#") && !s.StartsWith(";") && !Program.IsNullOrWhiteSpace(s)).ToList();
            string HttpListenerPort = AssignSetting(Settings, "HttpListenerPort");
            Program.HttpListenerAddress = "http://" + GetLocalIPAddress() + ":" + HttpListenerPort + "/";

          

        }

        /// <summary>
        /// Matching is by prefix, so the first line that starts with the key wins;
        /// "HttpListenerPortOld=1" would match "HttpListenerPort". The value is the text between
        /// the first and second '=', trimmed: "HttpListenerPort = 8080" yields "8080". A matched
        /// line without '=' throws IndexOutOfRangeException.
        /// </summary>
        private static string AssignSetting(IEnumerable<string> Settings, string Setting)
        {
            // Filters the list twice, once to test for a match and once to fetch it.
            if (Settings.Where(s => s.StartsWith(Setting)).Count() > 0)
                return Settings.Where(s => s.StartsWith(Setting)).First().Split('=')[1].Trim();
            else
                switch (Setting)
                {
                    // Fallbacks for keys absent from the file; every value is returned as a
                    // string, so "false" and "2" are not parsed.
                    case "Language":
                        return "";
                    case "DigitsAfterDecimal":
                        return "2";
                    case "Unit":
                        return "default";
                    case "ComNo":
                        return "1";
                    case "ClearEPDOnDeissue":
                        return "false";
                    case "UseCoefficients":
                        return "false";
                    case "DailyBackground":
                        return "0";
                    // Unknown keys, HttpListenerPort included, fall back to an empty string.
                    default:
                        return "";
                }
        }


        /// <summary>
        /// Returns true for null, "" or a string made only of whitespace, since Trim reduces such a
        /// string to "".
        /// </summary>
        public static bool IsNullOrWhiteSpace(string s)
        {
            if (String.IsNullOrEmpty(s))
                return true;
            if (String.IsNullOrEmpty(s.Trim()))
                return true;
            return false;
        }



        /// <summary>
        /// Resolves the machine's own host name through DNS and scans the returned addresses in
        /// order.
        /// </summary>
        private static string GetLocalIPAddress()
        {
            foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                // Skips IPv6 entries. On a multi-homed host the first IPv4 address in DNS order is
                // used, not a chosen adapter.
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            // Reached only when no IPv4 address was found. The exception propagates out of
            // ReadSettings and Main.
            throw new Exception("No network adapters with an IPv4 address in the system!");
        }

    }
}
