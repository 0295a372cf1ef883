/*
 * Tests the HTTP listener at Program.HttpListenerAddress. Commands reach it as GET query
 * parameters CMD and Data, or as a POST JSON body with the same two fields. Answers are JSON built
 * from fields of the Settings window, and each accepted request is also listed in lvIncommingData.
 * Start adds a terminal so the loopback caller is answered rather than refused.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DosiTermService.Tests
{
    [Collection("window")]
    public class ListenerTests
    {
        /// <summary>
        /// GetStringAsync throws on a non-success status, so this helper is only used where a
        /// success status is expected.
        /// </summary>
        static string Get(string query)
        {
            using (var client = new HttpClient())
                return client.GetStringAsync(Program.HttpListenerAddress + query).Result;
        }

        /// <summary>
        /// Reads the body whatever the status, so error answers to POST can still be parsed.
        /// </summary>
        static string Post(string body)
        {
            using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
                return client.PostAsync(Program.HttpListenerAddress, new StringContent(body, Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result;
        }

        // The listener answers only the addresses of the terminals in the Terminals panel
        static App Start()
        {
            var app = new App();
            // The terminal's address is the loopback one the test's HttpClient calls from. Without
            // such a terminal, requests get 403.
            app.Edit("bAddTerminal_Click", "Terminal", ("tbName", "Gate"), ("tbIPAddress", "127.0.0.1:9000"), ("tbLocation", "Hall"));
            return app;
        }

        [Fact]
        public void Issue1_answers_the_wearer_from_the_panel_by_GET_and_by_POST()
        {
            using (var app = Start())
            {
                app.Ui(() => { app.Get<TextBox>("tbResponsePersonName").Text = "Jane Roe"; app.Get<TextBox>("tbResponsePersonId1").Text = "P-7"; app.Get<ComboBox>("cbRC").Text = "denied"; });
                var get = JObject.Parse(Get("?CMD=ISSUE1&Data=" + Uri.EscapeDataString("{\"IDCard\":\"C-1\"}")));
                // The command is lowercase and Data is a JSON string holding JSON, so a command
                // name is matched without regard to case.
                var post = JObject.Parse(Post("{\"CMD\":\"issue1\",\"Data\":\"{\\\"IDCard\\\":\\\"C-2\\\"}\"}"));

                // IDCard from Data becomes PersonID. RC, WearerName and WearerPrimaryID come from
                // the window fields set above. Message is not set here and comes from the window
                // as it starts.
                Assert.Equal(new[] { "C-1", "denied", "Jane Roe", "P-7", "Message Issue1" }, new[] { "PersonID", "RC", "WearerName", "WearerPrimaryID", "Message" }.Select(k => (string)get[k]));
                Assert.Equal("C-2", (string)post["PersonID"]);
                Assert.Equal("Jane Roe", (string)post["WearerName"]);
                var log = app.Rows("lvIncommingData");
                // Skip(1) leaves out the first column. The log keeps CMD in the case it was sent
                // and Data as raw text.
                Assert.Equal(new[] { "ISSUE1", "{\"IDCard\":\"C-1\"}" }, log[0].Skip(1));
                Assert.Equal(new[] { "issue1", "{\"IDCard\":\"C-2\"}" }, log[1].Skip(1));
                // tbResponseData shows the last answer. Both sides are reparsed so formatting does
                // not matter.
                Assert.Equal(post.ToString(), JObject.Parse(app.Ui(() => app.Get<TextBox>("tbResponseData").Text)).ToString());
            }
        }

        [Fact]
        public void Issue2_and_DeIssue_answer_the_message_and_relay_time_of_their_group()
        {
            using (var app = Start())
            {
                app.Ui(() => { app.Get<TextBox>("tbMessageIssue2").Text = "Go"; app.Get<NumericUpDown>("numericRelayAfterIssue").Value = 4; app.Get<TextBox>("tbMessageDeIssue").Text = "Bye"; app.Get<NumericUpDown>("numericRelayAfterDeIssue").Value = 6; });
                var issue2 = JObject.Parse(Get("?CMD=ISSUE2&Data=%7B%7D"));
                var deissue = JObject.Parse(Post("{\"CMD\":\"DEISSUE\",\"Data\":\"{}\"}"));

                Assert.Equal("Go", (string)issue2["Message"]);
                // The string cast passes whether Relay is sent as a number or a string.
                Assert.Equal("4", (string)issue2["Relay"]);
                Assert.Equal("Bye", (string)deissue["Message"]);
                Assert.Equal("6", (string)deissue["Relay"]);
                Assert.Equal(new[] { "ISSUE2", "DEISSUE" }, app.Rows("lvIncommingData").Select(r => r[1]));
            }
        }

        [Fact]
        public void Errors_are_answered_and_the_listener_goes_on()
        {
            using (var app = new App())
            {
                // The address has no port, and requests from the test are still answered.
                app.Edit("bAddTerminal_Click", "Terminal", ("tbName", "Gate"), ("tbIPAddress", "127.0.0.1"), ("tbLocation", "Hall"));
                Assert.Equal("Missing CMD or Data", (string)JObject.Parse(Get("?CMD=ISSUE1"))["Err"]);
                Assert.Equal("Missing CMD or Data", (string)JObject.Parse(Post("{\"Data\":\"{}\"}"))["Err"]);
                Assert.Equal("Missing CMD or Data", (string)JObject.Parse(Post("not json"))["Err"]);
                // Checked on the raw text with Contains, not as a parsed Err value.
                Assert.Contains("Invalid JSON in Data", Get("?CMD=ISSUE1&Data=not-json"));
                Assert.Equal("Unknown CMD", (string)JObject.Parse(Get("?CMD=RETURN&Data=%7B%7D"))["Err"]);
                using (var client = new HttpClient())
                    Assert.Equal(HttpStatusCode.NotFound, client.GetAsync(Program.HttpListenerAddress + "favicon.ico").Result.StatusCode);
                Assert.Equal("123", (string)JObject.Parse(Get("?CMD=ISSUE1&Data=%7B%7D"))["DosimeterID"]);
                // Three of the seven requests carried both CMD and Data, and three log rows are
                // expected.
                Assert.Equal(3, app.Rows("lvIncommingData").Length);
            }
        }
    }
}
