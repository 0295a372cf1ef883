/*
 * Adds or edits a tTerminals row holding a name, address, passphrase and location from four text
 * boxes. The id given to the constructor picks the mode: 0 leaves the boxes empty and makes Save
 * insert, while any other id loads that row and makes Save update it. Save and Cancel both close
 * the form.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using DosiTermService;

namespace DosiBase.Forms
{
    public partial class Terminal : Form
    {
        /// <summary>
        /// Stays 0 for a new terminal; Save reads it to choose between insert and update.
        /// </summary>
        private int TerminalId;

        // TerminalId 0 adds a new terminal, any other id edits that row of tTerminals
        public Terminal(int TerminalId)
        {
            InitializeComponent();
            this.TerminalId = TerminalId;
            if (TerminalId != 0) loadTerminal();
        }

        private void loadTerminal()
        {
            using (SQLiteConnection connectionDB = new SQLiteConnection(Program.connectionString))
            {
                connectionDB.Open();
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT Name, IPAddress, PassPhrase, Location FROM tTerminals where TerminalId=@TerminalId", connectionDB))
                {
                    cmd.Parameters.AddWithValue("@TerminalId", TerminalId);
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        // If no row has the id, the boxes stay empty, and Save still runs the
                        // update, which then matches no row.
                        if (reader.Read())
                        {
                            tbName.Text = reader["Name"].ToString();
                            tbIPAddress.Text = reader["IPAddress"].ToString();
                            tbPassPhrase.Text = reader["PassPhrase"].ToString();
                            tbLocation.Text = reader["Location"].ToString();
                        }
                    }
                }
            }
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            // The insert leaves TerminalId out of its column list, so the table's default supplies
            // it.
            string sql = TerminalId == 0
                ? "Insert into tTerminals (Name, IPAddress, PassPhrase, Location) values (@Name, @IPAddress, @PassPhrase, @Location)"
                : "Update tTerminals set Name=@Name, IPAddress=@IPAddress, PassPhrase=@PassPhrase, Location=@Location where TerminalId=@TerminalId";
            using (SQLiteConnection connectionDB = new SQLiteConnection(Program.connectionString))
            {
                connectionDB.Open();
                // Values are bound as parameters, so text holding quotes is stored as typed.
                using (SQLiteCommand cmd = new SQLiteCommand(sql, connectionDB))
                {
                    cmd.Parameters.AddWithValue("@Name", tbName.Text);
                    cmd.Parameters.AddWithValue("@IPAddress", tbIPAddress.Text);
                    cmd.Parameters.AddWithValue("@PassPhrase", tbPassPhrase.Text);
                    cmd.Parameters.AddWithValue("@Location", tbLocation.Text);
                    // Added in both modes, though only the update text refers to it.
                    cmd.Parameters.AddWithValue("@TerminalId", TerminalId);
                    // Nothing here catches a database error. It leaves the click handler before
                    // Close, so the form stays open.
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
