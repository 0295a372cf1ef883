/*
 * Sends commands from the Settings buttons to the terminal that StartStandIn starts. The results
 * are read from the reply line app.Command returns, from list views and text boxes, or from the
 * table files in the folder StartStandIn returns. Answers arrive after the handler returns, so
 * results are read through App.Wait. App.Wait takes either a condition or a function that gives
 * null until the result is there.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DosiTermService;
using Xunit;

namespace DosiTermService.Tests
{
    // The commands of the Command, Data, Tasks, Configuration and Status tabs, sent to the terminal stand-in
    [Collection("window")]
    public class TerminalCommandTests
    {
        [Fact]
        public void Ping_shows_the_answer_in_the_State_column()
        {
            using (var app = new App())
            {
                app.StartStandIn();
                app.Call("bUpdateStatus_Click");
                // Column 4 is the state column. It stays empty until the ping answer arrives, so
                // the function returns null until then.
                Assert.Equal("Online", App.Wait(() => app.Rows("lvTerminals")[0][4].Length > 0 ? app.Rows("lvTerminals")[0][4] : null));
            }
        }

        [Fact]
        public void Send_message()
        {
            using (var app = new App())
            {
                app.StartStandIn();
                app.Ui(() => { app.Get<TextBox>("tbMessage").Text = "Hello gate"; app.Get<NumericUpDown>("nTime1").Value = 5; });
                // A reply line is the command name, a colon and the terminal's text; nTime1 gives
                // the seconds.
                Assert.Equal("Message: Message 'Hello gate' shown for 5 s", app.Command("bSendMessage_Click"));
            }
        }

        [Fact]
        public void Relay_open_and_close()
        {
            using (var app = new App())
            {
                app.StartStandIn();
                app.Ui(() => app.Get<NumericUpDown>("nTime2").Value = 4);
                // The relay uses its own number box, nTime2.
                Assert.Equal("Relay: Relay open for 4 s", app.Command("bRelayOpen_Click"));
                Assert.Equal("Relay: Relay closed", app.Command("bRelayClose_Click"));
            }
        }

        [Fact]
        public void Enable_and_disable()
        {
            using (var app = new App())
            {
                app.StartStandIn();
                app.Ui(() => app.Get<TextBox>("tbMessage").Text = "Closed today");
                // Both enable and disable carry the current tbMessage text.
                Assert.Equal("Status- Enable: Enabled, message: Closed today", app.Command("bEnable_Click"));
                Assert.Equal("Status- Disable: Disabled, message: Closed today", app.Command("bDisable_Click"));
            }
        }

        [Fact]
        public void Reboot_and_shutdown()
        {
            using (var app = new App())
            {
                app.StartStandIn();
                Assert.Equal("Restart: Restart taken", app.Command("bReboot_Click"));
                Assert.Equal("Shutdown: Shutdown taken", app.Command("bShutdown_Click"));
            }
        }

        [Fact]
        public void Time_sync_sends_the_time_of_this_machine()
        {
            using (var app = new App())
            {
                app.StartStandIn();
                // One second is subtracted because the reply text has no fractions of a second,
                // and the set time may round below the moment the call began.
                DateTime before = DateTime.Now.AddSeconds(-1);
                string line = app.Command("bTimeSync_Click");
                Assert.StartsWith("TimeSync: Time set to ", line);
                DateTime set = DateTime.Parse(line.Substring("TimeSync: Time set to ".Length));
                Assert.InRange(set, before, DateTime.Now);
            }
        }

        static string Data(App app, string handler)
        {
            // Clearing tbData first keeps the wait from returning the text of an earlier command.
            app.Ui(() => app.Get<TextBox>("tbData").Text = "");
            app.Call(handler);
            return App.Wait(() => app.Ui(() => app.Get<TextBox>("tbData").Text) is string text && text.Length > 0 ? text : null);
        }

        [Fact]
        public void Get_data_delete_data_and_save_as_CSV()
        {
            using (var app = new App())
            {
                string tables = app.StartStandIn();
                // The terminal serves this file as the table. Its escaped quotes and null value
                // exercise the CSV conversion below.
                File.WriteAllText(Path.Combine(tables, "tEPDsDoses.json"), "[{\"EPD\":\"E1\",\"Hp10\":0.5,\"Note\":\"a \\\"b\\\"\"},{\"EPD\":\"E2\",\"Hp10\":1.25,\"Note\":null}]");
                app.Ui(() => app.Get<ComboBox>("comboTableName").Text = "tEPDsDoses");

                string json = Data(app, "bGetData_Click");
                Assert.Contains("\"E2\"", json);
                // Every value is quoted, inner quotes are doubled, null becomes empty and numbers
                // become text. Line ends are made CRLF so the check holds whatever
                // Environment.NewLine is.
                Assert.Equal("EPD,Hp10,Note\r\n\"E1\",\"0.5\",\"a \"\"b\"\"\"\r\n\"E2\",\"1.25\",\"\"\r\n", Settings.ConvertJsonToCsv(json).Replace(Environment.NewLine, "\r\n"));

                // Deleting reports the row count, and a later get returns an empty array.
                Assert.Equal("2 rows deleted from tEPDsDoses", Data(app, "bDeleteData_Click"));
                Assert.Equal("[]", Data(app, "bGetData_Click"));
            }
        }

        [Fact]
        public void Post_tasks_then_get_tasks()
        {
            using (var app = new App())
            {
                string tables = app.StartStandIn();
                app.Edit("bThresholdsAdd_Click", "Thresholds", ("tbCode", "T1"), ("tbName", "Reactor"), ("tbHp10DoseAlarm", "2.5"));
                app.Call("bSendThresholds_Click");
                // The file shows that the terminal received the tasks. Only then is the local
                // table cleared.
                App.Wait(() => File.Exists(Path.Combine(tables, "tThresholds.json")));
                app.Call("bTasksReset_Click");
                app.Call("bRefresh_Click");
                Assert.Empty(app.Rows("lvThresholds"));

                app.Call("bGTasks_Click");
                // SingleOrDefault gives null while the list is empty, so the wait lasts until the
                // fetched task is listed.
                Assert.Equal(new[] { "1", "T1", "Reactor" }, App.Wait(() => app.Rows("lvThresholds").SingleOrDefault()));
                Assert.Equal(2.5, app.Scalar("select Hp10DoseAlarm from tThresholds"));
            }
        }

        [Fact]
        public void Post_config_then_get_config_fills_the_Terminal_column()
        {
            using (var app = new App())
            {
                string tables = app.StartStandIn();
                app.Select("lvConfig", "11");
                app.Call("bPostConfig_Click");
                App.Wait(() => app.Rows("lvConfig")[0][3] == "Test");
                // After posting, every row's terminal column equals its local value, not only the
                // selected row's.
                Assert.All(app.Rows("lvConfig"), r => Assert.Equal(r[2], r[3]));

                string file = Path.Combine(tables, "tConfiguration.json");
                // Changing the terminal's file shows that column 3 comes from the terminal, while
                // column 2 keeps the local "Test".
                File.WriteAllText(file, File.ReadAllText(file).Replace("\"Test\"", "\"Gate 9\""));
                app.Call("bGConfig_Click");
                Assert.Equal("Gate 9", App.Wait(() => app.Rows("lvConfig")[0][3] == "Gate 9" ? "Gate 9" : null));
                Assert.Equal("Test", app.Rows("lvConfig")[0][2]);
            }
        }

        [Fact]
        public void Get_config_and_get_tasks_from_an_offline_terminal_say_so_and_change_nothing()
        {
            using (var app = new App())
            {
                // No terminal answers at this address, so both fetches fail.
                app.Edit("bAddTerminal_Click", "Terminal", ("tbName", "Off"), ("tbIPAddress", "127.0.0.1:" + App.FreePort()), ("tbLocation", "Lab"));
                app.Select("lvTerminals", "1");
                app.Edit("bThresholdsAdd_Click", "Thresholds", ("tbCode", "T1"), ("tbName", "Reactor"));
                app.Call("bGConfig_Click");
                Assert.StartsWith("HTTP Request Error", app.Answer(DialogResult.OK));
                app.Call("bGTasks_Click");
                Assert.StartsWith("Error importing data into tThresholds", app.Answer(DialogResult.OK));
                // The failed task fetch leaves the local T1 in place, and the terminal column of
                // the configuration stays empty.
                Assert.Equal("T1", App.Wait(() => app.Rows("lvThresholds").SingleOrDefault())[1]);
                Assert.All(app.Rows("lvConfig"), r => Assert.Equal("", r[3]));
            }
        }

        [Fact]
        public void HDD_status_shows_the_drives_of_the_terminal()
        {
            using (var app = new App())
            {
                app.StartStandIn();
                app.Call("bPCParameters_Click");
                string status = App.Wait(() => app.Ui(() => app.Get<TextBox>("tbStatus").Text) is string text && text.Length > 0 ? text : null);
                // Multiline mode lets ^ match at any line. At least one line must start with a
                // root drive whose total size is not zero.
                Assert.Matches(@"(?m)^/ free \d+ of [1-9]\d* bytes", status);
            }
        }
    }
}
