/*
 * Builds a labelled text box for each tThresholds column at run time. One Columns list drives the
 * layout, the loading of a row, the generated insert or update SQL and its parameters, so a column
 * added there reaches all four. Id 0 starts an empty form whose Save inserts; any other Id loads
 * that row and Save updates it. Save trims each field and stores an empty one as NULL. On a
 * database error it shows the message and keeps the form open.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using DosiTermService;

namespace DosiBase.Forms
{
    public partial class Thresholds : Form
    {
        // Every column of tThresholds but Id, in the order of the table
        private static readonly string[] Columns = { "Code", "Name", "Priority", "Type",
            "Hp10DoseAlarm", "Hp07DoseAlarm", "Hp10GDoseAlarm", "Hp10NDoseAlarm",
            "Hp10DoseWarning", "Hp07DoseWarning", "Hp10GDoseWarning", "Hp10NDoseWarning",
            "Hp10RateAlarm", "Hp07RateAlarm", "Hp10GRateAlarm", "Hp10NRateAlarm",
            "Hp10RateWarning", "Hp07RateWarning", "Hp10GRateWarning", "Hp10NRateWarning", "StayTime" };

        private int Id;
        /// <summary>
        /// Maps each column name to its text box. It is filled in the constructor before
        /// loadThresholds or bSave_Click read it.
        /// </summary>
        private Dictionary<string, TextBox> fields = new Dictionary<string, TextBox>();

        // Id 0 adds a new task, any other id edits that row of tThresholds
        public Thresholds(int Id)
        {
            InitializeComponent();
            this.Id = Id;
            // Rows sit 26 px apart: label at y 15 + 26i and box at 12 + 26i. The last of the 21
            // columns (i = 20) has its box at y 532, ending at 552, above Save at 560. TabIndex i
            // puts the fields 0..20 ahead of the buttons at 100 and 101.
            for (int i = 0; i < Columns.Length; i++)
            {
                Label label = new Label { Text = Columns[i], AutoSize = true, Location = new System.Drawing.Point(12, 15 + i * 26) };
                TextBox textBox = new TextBox { Name = "tb" + Columns[i], TabIndex = i, Location = new System.Drawing.Point(150, 12 + i * 26), Size = new System.Drawing.Size(150, 20) };
                Controls.Add(label);
                Controls.Add(textBox);
                fields[Columns[i]] = textBox;
            }
            if (Id != 0) loadThresholds();
        }

        private void loadThresholds()
        {
            using (SQLiteConnection connectionDB = new SQLiteConnection(Program.connectionString))
            {
                connectionDB.Open();
                // SELECT * also returns Id, but only the names in Columns are copied.
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM tThresholds where Id=@Id", connectionDB))
                {
                    cmd.Parameters.AddWithValue("@Id", Id);
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                            foreach (string column in Columns)
                                fields[column].Text = Convert.ToString(reader[column], CultureInfo.InvariantCulture);
                    }
                }
            }
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            // With only Code and Name as columns this would give "Insert into tThresholds (Code,
            // Name) values (@Code, @Name)" or "Update tThresholds set Code=@Code, Name=@Name where
            // Id=@Id". Names enter the SQL unquoted.
            string sql = Id == 0
                ? "Insert into tThresholds (" + string.Join(", ", Columns) + ") values (" + string.Join(", ", Columns.Select(c => "@" + c)) + ")"
                : "Update tThresholds set " + string.Join(", ", Columns.Select(c => c + "=@" + c)) + " where Id=@Id";
            try
            {
                using (SQLiteConnection connectionDB = new SQLiteConnection(Program.connectionString))
                {
                    connectionDB.Open();
                    // Values are trimmed first, so "  " is stored as NULL and " 5 " as "5". All
                    // are bound as strings, leaving any conversion to SQLite.
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, connectionDB))
                    {
                        // An empty field is saved as NULL
                        foreach (string column in Columns)
                            cmd.Parameters.AddWithValue("@" + column, fields[column].Text.Trim() == "" ? (object)DBNull.Value : fields[column].Text.Trim());
                        // Added in both modes; only the update uses it.
                        cmd.Parameters.AddWithValue("@Id", Id);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // The return skips Close, so the user can correct the fields and save again.
                MessageBox.Show("Data Error: " + ex.Message);
                return;
            }
            Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
