/*
 * Drives the Settings window's terminal, task and configuration dialogs end to end, checking the
 * results in both the list views and the database. Each test opens an App in a using block and
 * runs window handlers by name. It then fills dialog controls and reads rows with Rows and single
 * values with Scalar. A handler that opens a modal dialog or a message box is started with Begin,
 * because it does not return while that window is open. The test thread then finds the dialog with
 * Dialog<T> or closes the box with Answer, and calls EndInvoke only after that. Private calls
 * non-public Settings methods through reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DosiBase.Forms;
using Xunit;

namespace DosiTermService.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so these never run alongside the
    /// other "window" classes that open the same kind of window and listener.
    /// </summary>
    [Collection("window")]
    public class DialogTests
    {
        /// <summary>
        /// Looks up a non-public instance method of Settings by name and invokes it on app.Window
        /// inside app.Ui. A misspelt name makes GetMethod return null, and the Invoke then throws.
        /// The args must match the method's parameters in count and type. A void method such as
        /// loadConfig yields null.
        /// </summary>
        static object Private(App app, string method, params object[] args) =>
            app.Ui(() => typeof(Settings).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Window, args));

        [Fact]
        public void Add_terminals()
        {
            using (var app = new App())
            {
                // Edit takes the add handler, the dialog type name and pairs of control name and
                // text. The second terminal is given no passphrase.
                app.Edit("bAddTerminal_Click", "Terminal", ("tbName", "Gate A"), ("tbIPAddress", "127.0.0.1:9001"), ("tbPassPhrase", "pw"), ("tbLocation", "Hall 1"));
                app.Edit("bAddTerminal_Click", "Terminal", ("tbName", "Gate B"), ("tbIPAddress", "127.0.0.1:9002"), ("tbLocation", "Hall 2"));
                var rows = app.Rows("lvTerminals");
                // The columns are id, name, address, location and a state column. The state column
                // stays empty because no status has been asked for. Ids follow the order of
                // adding.
                Assert.Equal(new[] { "1", "Gate A", "127.0.0.1:9001", "Hall 1", "" }, rows[0]);
                Assert.Equal(new[] { "2", "Gate B", "127.0.0.1:9002", "Hall 2", "" }, rows[1]);
                // The passphrase is not one of the list columns, so it is read from tTerminals.
                Assert.Equal("pw", app.Scalar("select PassPhrase from tTerminals where TerminalId=1"));
            }
        }

        [Fact]
        public void Edit_a_terminal_shows_its_row_and_saves_the_change()
        {
            using (var app = new App())
            {
                app.Edit("bAddTerminal_Click", "Terminal", ("tbName", "Gate A"), ("tbIPAddress", "127.0.0.1:9001"), ("tbLocation", "Hall 1"));
                app.Edit("bAddTerminal_Click", "Terminal", ("tbName", "Gate B"), ("tbIPAddress", "127.0.0.1:9002"), ("tbLocation", "Hall 2"));
                // The first column holds the id, and the double-click handler edits the selected
                // row. It is started with Begin because the Terminal dialog is modal.
                app.Select("lvTerminals", "2");
                IAsyncResult opened = app.Begin(app.Window, "lvTerminals_MouseDoubleClick");
                var dialog = app.Dialog<Terminal>();
                Assert.Equal("Gate B", app.Ui(dialog, () => app.Get<TextBox>(dialog, "tbName").Text));
                app.Ui(dialog, () => app.Get<TextBox>(dialog, "tbLocation").Text = "Roof");
                // Saving closes the dialog, so the double-click handler can finish. EndInvoke
                // waits for it, so the rows read next reflect whatever it does after the dialog
                // returns.
                app.Call(dialog, "bSave_Click");
                app.Window.EndInvoke(opened);
                Assert.Equal(new[] { "2", "Gate B", "127.0.0.1:9002", "Roof", "" }, app.Rows("lvTerminals")[1]);
                // Only the edited row changed. The first terminal keeps its location.
                Assert.Equal("Hall 1", app.Rows("lvTerminals")[0][3]);
            }
        }

        [Fact]
        public void Remove_a_terminal_asks_first()
        {
            using (var app = new App())
            {
                app.Edit("bAddTerminal_Click", "Terminal", ("tbName", "Gate A"), ("tbIPAddress", "127.0.0.1:9001"), ("tbLocation", "Hall 1"));
                // Cancel must come first. After Cancel the count stays 1, then OK removes the row.
                // In the other order, the second pass would find no row to select.
                foreach (var answer in new[] { DialogResult.Cancel, DialogResult.OK })
                {
                    app.Select("lvTerminals", "1");
                    IAsyncResult removing = app.Begin(app.Window, "bRemoveTerminal_Click");
                    app.Answer(answer);
                    app.Window.EndInvoke(removing);
                    // The expected counts are written as long (0L, 1L) because count(*) comes back
                    // as a 64-bit value. A boxed int would not equal it.
                    Assert.Equal(answer == DialogResult.OK ? 0L : 1L, app.Scalar("select count(*) from tTerminals"));
                }
                Assert.Empty(app.Rows("lvTerminals"));
            }
        }

        /// <summary>
        /// Fills priority, two levels and a stay time of 30 and leaves the other fields blank.
        /// Tests below rely on 1.5, 0.25, 30 and the blank Hp10GDoseAlarm.
        /// </summary>
        static void AddTask(App app, string code) =>
            app.Edit("bThresholdsAdd_Click", "Thresholds", ("tbCode", code), ("tbName", "Task " + code), ("tbPriority", "2"), ("tbHp10DoseAlarm", "1.5"), ("tbHp07RateWarning", "0.25"), ("tbStayTime", "30"));

        [Fact]
        public void Add_tasks_with_their_levels()
        {
            using (var app = new App())
            {
                AddTask(app, "T1");
                AddTask(app, "T2");
                Assert.Equal(new[] { new[] { "1", "T1", "Task T1" }, new[] { "2", "T2", "Task T2" } }, app.Rows("lvThresholds"));
                Assert.Equal(1.5, app.Scalar("select Hp10DoseAlarm from tThresholds where Id=2"));
                Assert.Equal(0.25, app.Scalar("select Hp07RateWarning from tThresholds where Id=2"));

                // The file has a Colour field that tThresholds lacks. BeginInvoke keeps the test
                // thread free to answer the error box. EndInvoke then returns the method's result.
                IAsyncResult loading = app.Window.BeginInvoke((Func<object>)(() => typeof(Settings).GetMethod("ImportFromJson", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Window, new object[] { "[{\"Code\":\"X\",\"Colour\":\"red\"}]", "tThresholds" })));
                Assert.StartsWith("Error importing data into tThresholds", app.Answer(DialogResult.OK));
                Assert.Equal(false, app.Window.EndInvoke(loading));
                Assert.Equal(2L, app.Scalar("select count(*) from tThresholds"));
                // A failed import keeps both rows and their values. StayTime is expected as a
                // boxed int, unlike the long from count(*).
                Assert.Equal(30, app.Scalar("select StayTime from tThresholds where Id=2"));
                // A level left blank in the dialog is stored as NULL.
                Assert.Equal(DBNull.Value, app.Scalar("select Hp10GDoseAlarm from tThresholds where Id=2"));
            }
        }

        [Fact]
        public void A_task_without_code_is_not_saved()
        {
            using (var app = new App())
            {
                IAsyncResult opened = app.Begin(app.Window, "bThresholdsAdd_Click");
                var dialog = app.Dialog<Thresholds>();
                app.Ui(dialog, () => app.Get<TextBox>(dialog, "tbName").Text = "No code");
                // Save with no code shows a message instead of closing. The dialog stays open, so
                // Cancel is what ends the handler started at Begin.
                app.Begin(dialog, "bSave_Click");
                app.Answer(DialogResult.OK);
                app.Call(dialog, "bCancel_Click");
                app.Window.EndInvoke(opened);
                Assert.Empty(app.Rows("lvThresholds"));
            }
        }

        [Fact]
        public void Edit_a_task_keeps_its_levels()
        {
            using (var app = new App())
            {
                AddTask(app, "T1");
                app.Select("lvThresholds", "1");
                IAsyncResult opened = app.Begin(app.Window, "lvThresholds_MouseDoubleClick");
                var dialog = app.Dialog<Thresholds>();
                Assert.Equal("1.5", app.Ui(dialog, () => app.Get<TextBox>(dialog, "tbHp10DoseAlarm").Text));
                // Clearing the stay time must store NULL rather than keep 30. Levels not touched
                // must survive the save.
                app.Ui(dialog, () => { app.Get<TextBox>(dialog, "tbName").Text = "Renamed"; app.Get<TextBox>(dialog, "tbStayTime").Text = ""; });
                app.Call(dialog, "bSave_Click");
                app.Window.EndInvoke(opened);
                Assert.Equal(new[] { "1", "T1", "Renamed" }, app.Rows("lvThresholds").Single());
                Assert.Equal(1.5, app.Scalar("select Hp10DoseAlarm from tThresholds"));
                Assert.Equal(0.25, app.Scalar("select Hp07RateWarning from tThresholds"));
                Assert.Equal(DBNull.Value, app.Scalar("select StayTime from tThresholds"));
            }
        }

        [Fact]
        public void Remove_and_Reset_tasks()
        {
            using (var app = new App())
            {
                AddTask(app, "T1");
                AddTask(app, "T2");
                app.Select("lvThresholds", "1");
                IAsyncResult removing = app.Begin(app.Window, "bThresholdsRemove_Click");
                app.Answer(DialogResult.OK);
                app.Window.EndInvoke(removing);
                Assert.Equal("T2", app.Rows("lvThresholds").Single()[1]);

                // Reset empties the table, but the list only shows this after Refresh.
                app.Call("bTasksReset_Click");
                app.Call("bRefresh_Click");
                Assert.Empty(app.Rows("lvThresholds"));
                AddTask(app, "T3");
                // T3 gets id 1 again, so reset also restarts the id numbering.
                Assert.Equal("1", app.Rows("lvThresholds").Single()[0]);
            }
        }

        [Fact]
        public void Tasks_saved_as_JSON_load_back_and_a_file_that_does_not_fit_changes_nothing()
        {
            using (var app = new App())
            {
                AddTask(app, "T1");
                AddTask(app, "T2");
                // GetThresholdsAsJson takes a table name; it is used for tConfiguration too. A
                // plain Private call is enough for the import because a good file raises no box.
                string json = (string)Private(app, "GetThresholdsAsJson", "tThresholds");
                app.Call("bTasksReset_Click");
                Private(app, "ImportFromJson", json, "tThresholds");
                app.Call("bRefresh_Click");
                Assert.Equal(new[] { "T1", "T2" }, app.Rows("lvThresholds").Select(r => r[1]));
                Assert.Equal(0.25, app.Scalar("select Hp07RateWarning from tThresholds where Id=2"));

                IAsyncResult loading = app.Window.BeginInvoke((Func<object>)(() => typeof(Settings).GetMethod("ImportFromJson", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Window, new object[] { "[{\"Code\":\"X\",\"Colour\":\"red\"}]", "tThresholds" })));
                Assert.StartsWith("Error importing data into tThresholds", app.Answer(DialogResult.OK));
                Assert.Equal(false, app.Window.EndInvoke(loading));
                Assert.Equal(2L, app.Scalar("select count(*) from tThresholds"));
            }
        }

        /// <summary>
        /// Selects a configuration row by its RefID in the first column and opens it by
        /// double-click. The edit callback runs on the UI thread against the Config dialog. The
        /// helper then saves and waits for the handler to end.
        /// </summary>
        static void EditConfig(App app, string refId, Action<Config> edit)
        {
            app.Select("lvConfig", refId);
            IAsyncResult opened = app.Begin(app.Window, "lvConfig_MouseDoubleClick");
            var dialog = app.Dialog<Config>();
            app.Ui(dialog, () => edit(dialog));
            app.Call(dialog, "bSave_Click");
            app.Window.EndInvoke(opened);
        }

        [Fact]
        public void Edit_text_number_and_boolean_values()
        {
            using (var app = new App())
            {
                // The Config dialog shows a control matching each value's kind: a text box for
                // RefID 11, a number box for 13, and a check box for 14 and 32.
                EditConfig(app, "11", d => { Assert.Equal("TerminalName", app.Get<Label>(d, "lName").Text); app.Get<TextBox>(d, "tbValue").Text = "Gate 3"; });
                EditConfig(app, "13", d => { Assert.True(app.Get<NumericUpDown>(d, "nValue").Visible); app.Get<NumericUpDown>(d, "nValue").Value = 25; });
                EditConfig(app, "14", d => { Assert.False(app.Get<CheckBox>(d, "cbValue").Checked); app.Get<CheckBox>(d, "cbValue").Checked = true; });
                EditConfig(app, "32", d => app.Get<CheckBox>(d, "cbValue").Checked = false);
                // Maps each name to its value. Checked and unchecked values appear as "T" and "F".
                var values = app.Rows("lvConfig").ToDictionary(r => r[1], r => r[2]);
                Assert.Equal(("Gate 3", "25", "T", "F"), (values["TerminalName"], values["ConnectionTimeout"], values["ShowLog"], values["AutomaticIssueDeissue"]));
                // Editing replaces values without adding rows, so the default 15 remain.
                Assert.Equal(15L, app.Scalar("select count(*) from tConfiguration"));
            }
        }

        [Fact]
        public void Reset_restores_the_default_configuration()
        {
            using (var app = new App())
            {
                EditConfig(app, "11", d => app.Get<TextBox>(d, "tbValue").Text = "Gate 3");
                app.Call("bConfigReset_Click");
                Assert.Equal(15L, app.Scalar("select count(*) from tConfiguration"));
                // Reset restores the default TerminalName value and keeps the 15 rows.
                Assert.Equal("Test", app.Scalar("select Value from tConfiguration where RefID=11"));
            }
        }

        [Fact]
        public void Configuration_saved_as_JSON_loads_back()
        {
            using (var app = new App())
            {
                EditConfig(app, "13", d => app.Get<NumericUpDown>(d, "nValue").Value = 42);
                string json = (string)Private(app, "GetThresholdsAsJson", "tConfiguration");
                app.Call("bConfigReset_Click");
                Private(app, "ImportFromJson", json, "tConfiguration");
                // The import does not refresh lvConfig by itself, so loadConfig is called before
                // the list is read.
                Private(app, "loadConfig");
                Assert.Equal("42", app.Rows("lvConfig").Single(r => r[0] == "13")[2]);
                Assert.Equal(15, app.Rows("lvConfig").Length);
            }
        }
    }
}
