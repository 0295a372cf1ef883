/*
 * Loads one tConfiguration row by RefID and shows its Value in one of three controls, chosen by
 * the row's Type. Save writes the edited value back to that row by Cid. The constructor sets Cid
 * and Type, and bSave_Click reads both to pick which control to read and which row to update.
 * Cancel closes without writing.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SQLite;
using DosiTermService;

namespace DosiBase.Forms
{
    public partial class Config : Form
    {
        /// <summary>
        /// Key of the loaded row, which the update uses. It stays 0 when no row has the RefID.
        /// </summary>
        private int Cid;
        /// <summary>
        /// Defaults to "T", so with no row read the text box is shown and Save writes the text box.
        /// </summary>
        private string Type = "T";

        // Edits the Value of the tConfiguration row with this RefID, by its Type
        public Config(int RefID)
        {
            InitializeComponent();
            using (SQLiteConnection connectionDB = new SQLiteConnection(Program.connectionString))
            {
                connectionDB.Open();
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT Cid, Name, Type, Value FROM tConfiguration where RefID=@RefID", connectionDB))
                {
                    cmd.Parameters.AddWithValue("@RefID", RefID);
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            Cid = Convert.ToInt32(reader["Cid"]);
                            lName.Text = reader["Name"].ToString();
                            Type = reader["Type"].ToString();
                            string value = reader["Value"].ToString();
                            tbValue.Text = value;
                            decimal number;
                            // Invariant culture reads "12.5" the same on any locale, and a
                            // non-number leaves nValue at its default. The clamp to
                            // Minimum..Maximum (0..1000000 here) matters because setting Value out
                            // of range throws. For example, "2500000" becomes 1000000 and "-3"
                            // becomes 0.
                            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                                nValue.Value = Math.Max(nValue.Minimum, Math.Min(nValue.Maximum, number));
                            // Only the exact string "T" checks the box; "t", "True" or "1" leave
                            // it unchecked.
                            cbValue.Checked = value == "T";
                        }
                    }
                }
            }
            // 'T' text, 'N' number, 'B' boolean stored as 'T' or 'F'
            tbValue.Visible = Type != "N" && Type != "B";
            nValue.Visible = Type == "N";
            cbValue.Visible = Type == "B";
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            // Reads back the control the constructor made visible, so the stored format follows
            // Type. A number is written in invariant form (12.5 as "12.5"), a boolean as "T" or
            // "F", and any other Type, even an empty one, as the raw text.
            string value = Type == "N" ? nValue.Value.ToString(CultureInfo.InvariantCulture)
                : Type == "B" ? (cbValue.Checked ? "T" : "F")
                : tbValue.Text;
            using (SQLiteConnection connectionDB = new SQLiteConnection(Program.connectionString))
            {
                connectionDB.Open();
                // Updates by Cid, not by the RefID the form was opened with.
                using (SQLiteCommand cmd = new SQLiteCommand("Update tConfiguration set Value=@Value where Cid=@Cid", connectionDB))
                {
                    cmd.Parameters.AddWithValue("@Value", value);
                    cmd.Parameters.AddWithValue("@Cid", Cid);
                    cmd.ExecuteNonQuery();
                }
            }
            Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
