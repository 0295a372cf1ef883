/*
 * Runs the service window that keeps terminals in a local SQLite database and talks to them over
 * HTTP in both directions. The constructor starts an HTTP listener. It answers terminal requests
 * (ISSUE1, ISSUE2, DEISSUE) with JSON built from the fields on the Communication panel, and then
 * the Terminals, Tasks and Configuration lists are filled from tTerminals, tThresholds and
 * tConfiguration. Selecting a terminal stores its ID in TerminalIDSelected and enables the tabs;
 * the command buttons then resolve that terminal's address and post form fields to it with
 * SendRequestAsync, showing the answer text. Tables can be pushed to a terminal, pulled from it,
 * saved to a file and restored as JSON arrays of row objects, and ImportFromJson replaces a
 * table's rows inside one transaction.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Net.Http;
using System.Net;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DosiBase.Forms;

using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;


namespace DosiTermService
{
    public partial class Settings : Form
    {
        /// <summary>
        /// _httpListener is replaced by whichever listener method runs, and Settings_FormClosing
        /// stops it; StartHttpListener and StartHttpsListener each assign a new instance.
        /// </summary>
        private HttpListener _httpListener;
        /// <summary>
        /// Only StartHttpsListener assigns _listenerThread, so it stays null otherwise, which the
        /// null-conditional call in Settings_FormClosing allows for.
        /// </summary>
        private Thread _listenerThread;
        /// <summary>
        /// Holds the first-column ID of the last selected lvTerminals row. It is written only when
        /// a row is selected, so clearing the selection keeps the previous ID. GetAdress,
        /// bRemoveTerminal_Click, bUpdateStatus_Click and lvTerminals_MouseDoubleClick read it.
        /// </summary>
        private int TerminalIDSelected;

        /// <summary>
        /// Maps a terminal ID to the text of its last Ping answer, which loadTerminals shows in the
        /// State column; an ID with no entry shows an empty cell. The dictionary lives only in
        /// memory, so it starts empty on each run.
        /// </summary>
        Dictionary<int, string> state = new Dictionary<int, string>();

        public Settings()
        {
            // InitializeComponent must run first because every later call reads or fills the
            // controls it creates.
            InitializeComponent();
            // StartHttpListener is async void: it runs up to its first await on GetContextAsync
            // and then returns, so the lists below load while the listener waits for the first
            // request.
            StartHttpListener();
            loadTerminals();
            loadThresholds();
            loadConfig();
            // A width of 900 shows only the left button panel and the Terminals panel; pRelay sits
            // at x 896 and comes into view only when bCommunication moves it.
            this.Width = 900; 
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bTerminals_Click(object sender, EventArgs e)
        {
            // Both panels use the slot to the right of the button panel, so switching moves the
            // chosen panel there and hides the other one.
            pTerminal.Location = new System.Drawing.Point(282, 15);
            pTerminal.Visible = true;
            pRelay.Visible = false;
        }

        private void bCommunication_Click(object sender, EventArgs e)
        {
            // pRelay is moved from its designer position at x 896 into the same slot as pTerminal
            // so it is visible inside the narrowed form.
            pRelay.Location = new System.Drawing.Point(282, 15);
            pRelay.Visible = true;
            pTerminal.Visible = false;
        }

        private void bAddTerminal_Click(object sender, EventArgs e)
        {
            // ID 0 opens the Terminal dialog for a new record; the list reloads after the modal
            // dialog closes so a saved record shows up.
            Terminal terminal = new Terminal(0);
                terminal.ShowDialog();
            loadTerminals();
        }

        private void loadTerminals()
        {
            // Rebuilds lvTerminals from tTerminals; any database error is reported in a message
            // box and ends the load.
            using (SQLiteConnection connectionDB = new SQLiteConnection(Program.connectionString))
            {
                try
                {
                    connectionDB.Open();
                    string selectSql = "SELECT TerminalId,IPAddress ,Name,Location FROM tTerminals";
                    using (SQLiteCommand cmd = new SQLiteCommand(selectSql, connectionDB))
                    {
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            // The list is cleared only after the query has run, so a query that
                            // fails leaves the previous rows in place.
                            lvTerminals.Items.Clear();
                            while (reader.Read())
                            {
                                // Sub-items follow the column order ID, Name, Address, Location,
                                // State, which is why IPAddress is added after Name even though
                                // the query selects it first.
                                ListViewItem item = new ListViewItem(reader["TerminalId"].ToString());
                                item.SubItems.Add(reader["Name"].ToString());
                                item.SubItems.Add(reader["IPAddress"].ToString());
                                item.SubItems.Add(reader["Location"].ToString());

                                // The ID is parsed to look up state; a TerminalId that is not an
                                // integer throws and ends the load through the catch below.
                                int terminalId = int.Parse(reader["TerminalId"].ToString());
                                    item.SubItems.Add(state.ContainsKey(terminalId) ? state[terminalId] : "");
                              
                                lvTerminals.Items.Add(item);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Kļūda, nolasot datus: " + ex.Message);
                    return;
                }
            }
        }

        private void loadConfig()
        {
            // Rebuilds lvConfig from tConfiguration with RefID, Name and Value; the fourth
            // sub-item fills the column headed Terminal, which GetConfig later overwrites with the
            // value reported by the selected terminal.
            using (SQLiteConnection connectionDB = new SQLiteConnection(Program.connectionString))
            {
                try
                {
                    connectionDB.Open();
                    string selectSql = "SELECT RefID, Name,Value FROM tConfiguration";
                    using (SQLiteCommand cmd = new SQLiteCommand(selectSql, connectionDB))
                    {
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            // As in loadTerminals, clearing happens after the reader opens, so a
                            // failing query keeps the old rows.
                            lvConfig.Items.Clear();
                            while (reader.Read())
                            {
                                ListViewItem item = new ListViewItem(reader["RefID"].ToString());
                                item.SubItems.Add(reader["Name"].ToString());
                                item.SubItems.Add(reader["Value"].ToString());
                                int refId = int.Parse(reader["RefID"].ToString());
                                item.SubItems.Add(state.ContainsKey(refId) ? state[refId] : "");
                                lvConfig.Items.Add(item);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Kļūda, nolasot datus: " + ex.Message);
                    return;
                }
            }
        }

        private void loadThresholds()
        {
            // Rebuilds lvThresholds from tThresholds; the Id column has width 0 in the designer,
            // so the ID is carried for lookups but not shown.
            using (SQLiteConnection connectionDB = new SQLiteConnection(Program.connectionString))
            {
                try
                {
                    connectionDB.Open();
                    string selectSql = "SELECT Id, Code, Name FROM tThresholds";
                    using (SQLiteCommand cmd = new SQLiteCommand(selectSql, connectionDB))
                    {
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            lvThresholds.Items.Clear();
                            while (reader.Read())
                            {
                                ListViewItem item = new ListViewItem(reader["Id"].ToString());
                                item.SubItems.Add(reader["Code"].ToString());
                                item.SubItems.Add(reader["Name"].ToString());

                                lvThresholds.Items.Add(item);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Kļūda, nolasot datus: " + ex.Message);
               
                    
                }
            }
            // The list is repainted whether the load succeeded or a message box was shown.
            lvThresholds.Refresh();
        }

        private void bRemoveTerminal_Click(object sender, EventArgs e)
        {
          //REmove terminal
            if (lvTerminals.SelectedItems.Count == 0) return;
            // Button2 makes Cancel the default answer, so pressing Enter does not delete. The
            // delete targets TerminalIDSelected, which lvTerminals_SelectedIndexChanged keeps in
            // step with the selected row.
            if (MessageBox.Show("Remove terminal record", "Settings", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                using (SQLiteConnection connectionDB = new SQLiteConnection(Program.connectionString))
                {
                    connectionDB.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(" delete from  tTerminals where TerminalID=" + TerminalIDSelected.ToString(), connectionDB))
                    {
                        cmd.ExecuteNonQuery();
                    }
                    connectionDB.Close();
                }
            }
            // The list is reloaded whether or not the deletion was confirmed.
            loadTerminals();
        }

        private void lvTerminals_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvTerminals.SelectedItems.Count == 0) return;
            // The Terminal dialog edits the existing record for TerminalIDSelected, and the list
            // reloads afterwards to show any change.
            Terminal terminal = new Terminal(TerminalIDSelected);
            terminal.ShowDialog();
            loadTerminals();

        
        }

        /// <summary>
        /// Sends a GET and returns the Acc property of the JSON answer, or null when that property
        /// is absent. An HttpRequestException, which includes a non-success status raised by
        /// EnsureSuccessStatusCode, shows a message box and returns null. Other exceptions, such as
        /// an answer that is not JSON, propagate to the caller.
        /// </summary>
        private async Task<string> GetAccFromWebServiceAsync(string IP, Dictionary<string, string> parameters)
        {
            string url = "http://" + IP + "?CMD={Uri.EscapeDataString(CMD)}&" +
                           "Data={Uri.EscapeDataString(Data)}";

            using (HttpClient client = new HttpClient())
            {
                try
                {
                    HttpResponseMessage response = await client.GetAsync(url);
                    response.EnsureSuccessStatusCode();

                    string jsonResponse = await response.Content.ReadAsStringAsync();
                    JObject parsedJson = JObject.Parse(jsonResponse);
                    return parsedJson["Acc"]?.ToString();
                }
                catch (HttpRequestException e)
                {
                    MessageBox.Show("Error: " + e.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// Posts the parameters as an application/x-www-form-urlencoded body to the root path of
        /// the given host, which may include a port. It never throws for request problems. A
        /// success returns the body, a failed status returns text such as Request failed. Status
        /// code: NotFound, and exceptions come back as prefixed text. Callers therefore always get
        /// a string to show and can tell an error from an answer only by its content.
        /// </summary>
        public static async Task<string> SendRequestAsync(string IP, Dictionary<string, string> parameters)
        {
            string url = "http://" + IP + "/";
            try
            {
                // A new HttpClient is created and disposed for each request.
                using (var client = new HttpClient())
                {
                    var content = new FormUrlEncodedContent(parameters);
                    var response = await client.PostAsync(url, content);
                    if (response.IsSuccessStatusCode)
                    {
                        return await response.Content.ReadAsStringAsync();
                    }
                    else
                    {
                        return $"Request failed. Status code: {response.StatusCode}";
                    }
                }


            }
            catch (HttpRequestException httpEx)
            {
                return "HTTP Request Error: " + httpEx.Message;
            }
            catch (Exception ex)
            {
                return "Unexpected Error: " + ex.Message;
            }

        }


        /// <summary>
        /// Works like SendRequestAsync but over HTTPS and with a Basic Authorization header on
        /// every request.
        /// </summary>
        private static async Task<string> SendHttpsRequestAsync(string IP, Dictionary<string, string> parameters)
        {
            string url = "https://" + IP + "/";
            string usr = "allowed_user";
            string pwd = "";
            using (var handler = new HttpClientHandler())
            {
                using (var client = new HttpClient(handler))
                {
                    // The header value is the UTF-8 bytes of user and password joined by a colon,
                    // then Base64 encoded, which is the form Basic authentication expects.
                    var byteArray = System.Text.Encoding.UTF8.GetBytes($"{usr}:{pwd}");
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));
                    try
                    {

                        var content = new FormUrlEncodedContent(parameters);
                        var response = await client.PostAsync(url, content);

                        if (response.IsSuccessStatusCode)
                        {
                            return await response.Content.ReadAsStringAsync();
                        }
                        else
                        {
                            return $"Request failed. Status code: {response.StatusCode}";
                        }
                    }
                    catch (HttpRequestException httpEx)
                    {
                        return "HTTP Request Error: " + httpEx.Message;
                    }
                    catch (Exception ex)
                    {
                        return "Unexpected Error: " + ex.Message;
                    }

                }
            }
        }

        /// <summary>
        /// Looks up the selected terminal's address itself rather than through GetAdress, sends
        /// Ping=1, stores the answer in state and reloads the list so the answer shows in the State
        /// column. A lookup that finds nothing leaves IP empty; the failure text returned by
        /// SendRequestAsync is then what gets stored as the state.
        /// </summary>
        private async void bUpdateStatus_Click(object sender, EventArgs e)
        {
            if (lvTerminals.SelectedItems.Count == 0) return;
            string IP="";
            using (SQLiteConnection connectionDB = new SQLiteConnection(Program.connectionString))
            {
                try
                {
                    connectionDB.Open();
                    string selectSql = "SELECT Name,Location, IPAddress, PassPhrase FROM tTerminals where TerminalId=" + TerminalIDSelected.ToString();
                    using (SQLiteCommand cmd = new SQLiteCommand(selectSql, connectionDB))
                    {
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                IP = reader["IPAddress"].ToString();
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Kļūda, nolasot datus: " + ex.Message);
                    
                }
            }

            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                { "Ping", "1" }
                
            };
            // The await resumes on the UI thread, so state and the list are updated there.
            state[TerminalIDSelected] = await SendRequestAsync(IP, parameters); 
            loadTerminals();

        }
        /// <summary>
        /// Returns null when no terminal row is selected, and every caller tests for null to stop
        /// early. Otherwise it returns the IPAddress for TerminalIDSelected, or an empty string
        /// when no row matches or the read fails after the message box.
        /// </summary>
        private string GetAdress()
        {
            if (lvTerminals.SelectedItems.Count == 0) return null;
            string IP="";

            using (SQLiteConnection connectionDB = new SQLiteConnection(Program.connectionString))
            {
                try
                {
                    connectionDB.Open();
                    string selectSql = "SELECT Name,Location, IPAddress, PassPhrase FROM tTerminals where TerminalId=" + TerminalIDSelected.ToString();
                    using (SQLiteCommand cmd = new SQLiteCommand(selectSql, connectionDB))
                    {
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                IP = reader["IPAddress"].ToString();
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Kļūda, nolasot datus: " + ex.Message);

                }
            }
            return IP;


        }


        /// <summary>
        /// Starts a Basic-authenticated listener on its own thread. Requests whose authenticated
        /// user name is allowed_user go to ProcessRequest, other authenticated users get 403, and
        /// unauthenticated requests get 401 with a WWW-Authenticate challenge so the client can
        /// retry with credentials.
        /// </summary>
        private void StartHttpsListener()
        {
            _httpListener = new HttpListener();
            _httpListener.Prefixes.Add(Program.HttpListenerAddress);
            // With Basic set, HttpListener reads the Authorization header and exposes the user
            // through context.User.
            _httpListener.AuthenticationSchemes = AuthenticationSchemes.Basic;
            _httpListener.Start();

          
            _listenerThread = new Thread(() =>
            {
                while (_httpListener.IsListening)
                {
                    try
                    {
                        // GetContext blocks this thread until a request arrives or the listener is
                        // stopped.
                        var context = _httpListener.GetContext(); // Request comes here
                        if (context.User?.Identity?.IsAuthenticated == true)
                        {
                            if (context.User.Identity.Name == "allowed_user")
                            {
                                ProcessRequest(context);
                            }
                            else
                            {
                                context.Response.StatusCode = 403; // Forbidden
                                context.Response.Close();
                            }
                        }
                        else
                        {
                            // Request authentication
                            context.Response.StatusCode = 401; // Unauthorized
                            context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"MyServer\"");
                            context.Response.Close();
                        }
                    }
                    catch (HttpListenerException ex)
                    {
                        // Stopping the listener makes GetContext throw HttpListenerException,
                        // which ends the loop and with it the thread.
                        Console.WriteLine("Listener stopped: " + ex.Message);
                        break; // _httpListener.Stop() kļūda nonāk šeit
                    }
                    catch (Exception ex)
                    {
                        // Other errors are only written to the console, and the loop goes back to
                        // wait for the next request.
                        Console.WriteLine("Unexpected error: " + ex.Message);
                    }
                }
            });
            // A background thread does not keep the process alive after the form closes.
            _listenerThread.IsBackground = true;
            _listenerThread.Start();
           
        }



        /// <summary>
        /// Serves terminal requests on the UI thread: each await resumes through the form's
        /// synchronization context, which lets the loop write to lvIncommingData, tbIncommingData
        /// and tbResponseData and read the Issue fields directly. Requests are handled one at a
        /// time, because the next GetContextAsync is awaited only after the current response has
        /// been written.
        /// </summary>
        public async void StartHttpListener()
        {
            //Starts listener on HttpListenerAddress and answers incoming requests
            _httpListener = new HttpListener();
            _httpListener.Prefixes.Add(Program.HttpListenerAddress);
            _httpListener.Start();
            while (_httpListener.IsListening)
            {
                HttpListenerContext context = null;
                try
                {
                    // Any other HttpListenerException leaves context null, so nothing is answered
                    // and the loop waits again as long as the listener is listening.
                    context = await _httpListener.GetContextAsync();
                }
                catch (HttpListenerException ex)
                {
                    // Listener was stopped (e.g. via _httpListener.Stop())
                    if (ex.ErrorCode == 995) // The I/O operation has been aborted
                        break;
                }

                if (context != null)
                {
                    if (!IsTerminal(context.Request.RemoteEndPoint.Address.ToString())) // Answer only the terminals in tTerminals
                    {
                        context.Response.StatusCode = 403; // Forbidden
                        context.Response.Close();
                    }
                    else if (context.Request.RawUrl == "/favicon.ico") // Reject favicon for browser Get requests
                    {
                        context.Response.StatusCode = 404; // Not Found (browsers will stop retrying)
                        context.Response.Close();
                    }
                    else
                    {
                        
                        // Both values stay null for methods other than POST and GET, and such
                        // requests get the Missing CMD or Data answer.
                        string cmd = null;
                        string data = null;
                        if (context.Request.HttpMethod == "POST")
                        {
                            using (var reader = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding))
                            {
                                string body = await reader.ReadToEndAsync();
                                JObject jsonData = null;
                                // A body that is not a JSON object leaves jsonData null, so both
                                // values stay null.
                                try { jsonData = Newtonsoft.Json.Linq.JObject.Parse(body); }
                                catch (JsonReaderException) { } // answered as missing CMD or Data
                              
                                // CMD and Data are read as tokens: a Data given as a nested object
                                // yields its JSON text and a string yields the string itself, so
                                // both forms reach the parse below. Example body:
                                // {"CMD":"Issue1","Data":{"IDCard":"A1"}}.
                                cmd = jsonData?["CMD"]?.ToString();
                                data = jsonData?["Data"]?.ToString();
                            }


                        }
                        else if (context.Request.HttpMethod == "GET")
                        {

                            // For GET, CMD and Data come from the query string, which HttpListener
                            // has already URL-decoded.
                            cmd = context.Request.QueryString["CMD"];
                            data = context.Request.QueryString["Data"];


                        }


                        string responseJson = "";
                       

                        // Only a request with both values non-empty is logged to lvIncommingData,
                        // with the local time, the command and the raw Data.
                        if (!string.IsNullOrEmpty(cmd) && !string.IsNullOrEmpty(data))
                        {
                            ListViewItem lvitem = new ListViewItem(DateTime.Now.ToString());
                            lvitem.SubItems.Add(cmd);
                            lvitem.SubItems.Add(data);
                            lvIncommingData.Items.Add(lvitem);
                            tbIncommingData.Text =  data;
                            JObject parsJson = null;
                            // Data must itself be a JSON object. Anything else is answered with an
                            // Err text carrying the parser message, quoted by JsonConvert.ToString
                            // so the reply stays valid JSON.
                            try
                            {    parsJson = JObject.Parse(data);                         }
                            catch (Exception ex)
                            {
                                responseJson = "{ \"Err\": \"Invalid JSON in Data\", \"Message\": " + JsonConvert.ToString(ex.Message) + " }";
                            }
                            
                            if (parsJson != null)
                            {
                                // Commands are compared after ToUpper, so issue1, Issue1 and
                                // ISSUE1 are treated the same.
                                if (cmd.ToUpper() == "ISSUE1")
                                {
                                   // A missing IDCard becomes an empty PersonID instead of an
                                   // error.
                                   string IDCard = parsJson["IDCard"]?.ToString() ?? "";

                                    // The ISSUE1 reply echoes the card as PersonID and takes the
                                    // rest from the Issue1 group: RC from the Go combo, Tasks from
                                    // tbTasks (default text 0,3), plus the wearer fields and the
                                    // message. DosimeterID is the constant 123. For IDCard A1 and
                                    // the designer defaults, the reply holds PersonID A1, RC allow
                                    // and Tasks 0,3.
                                    Dictionary<string, object> parameters = new Dictionary<string, object>
                                    {
                                        { "PersonID", IDCard },
                                        { "RC", cbRC.Text },
                                        { "DosimeterID", "123"},
                                        { "Tasks", tbTasks.Text },
                                        { "WearerName", tbResponsePersonName.Text },
                                        { "WearerPrimaryID", tbResponsePersonId1.Text },
                                        { "WearerID2", tbResponsePersonId2.Text },
                                        { "WearerID3", tbResponsePersonId3.Text },
                                        { "Message", tbMessageIssue1.Text }
                                    };
                                    responseJson = JsonConvert.SerializeObject(parameters, Formatting.Indented);
                                    
                                }
                                else if (cmd.ToUpper() == "ISSUE2")
                                {
                                    // ISSUE2 and DEISSUE reply with a message and a Relay value
                                    // taken from their own NumericUpDown and sent as text; with
                                    // the designer default of 3 the reply carries Relay "3".
                                    Dictionary<string, object> parameters = new Dictionary<string, object>
                                    {
                                         { "Message", tbMessageIssue2.Text },
                                        { "Relay", numericRelayAfterIssue.Value.ToString() }
                                    };
                                    responseJson = JsonConvert.SerializeObject(parameters, Formatting.Indented);
                                }
                                else if (cmd.ToUpper() == "DEISSUE")
                                {
                                    Dictionary<string, object> parameters = new Dictionary<string, object>
                                    {

                                        { "Message", tbMessageDeIssue.Text },
                                        { "Relay", numericRelayAfterDeIssue.Value.ToString() }

                                    };
                                    responseJson = JsonConvert.SerializeObject(parameters, Formatting.Indented);
                                }
                                else
                                {
                                    // An unknown command still gets HTTP 200; the error travels
                                    // inside the JSON.
                                    responseJson = "{ \"Err\": \"Unknown CMD\" }";
                                }
                            }
                        }
                        else
                        {
                            responseJson = "{ \"Err\": \"Missing CMD or Data\" }";
                        }
                        // Every request that passed the terminal and favicon checks, error cases
                        // included, has its reply shown here and sent with status 200.
                        tbResponseData.Text = responseJson; 
                        // Prepare response
                        var response = context.Response;
                        // no-store keeps clients from caching a reply that depends on the current
                        // form fields.
                        response.Headers.Add(HttpResponseHeader.CacheControl, "no-store");
                        response.ContentType = "application/json";
                        response.StatusCode = 200;

                        byte[] buffer = System.Text.Encoding.UTF8.GetBytes(responseJson);
                        // ContentLength64 is the UTF-8 byte count, not the character count, so
                        // messages with non-ASCII letters are measured correctly.
                        response.ContentLength64 = buffer.Length;

                        await response.OutputStream.WriteAsync(buffer, 0, buffer.Length);
                        // Closing the output stream completes the response, after which the loop
                        // accepts the next request.
                        response.OutputStream.Close();
                    }
                }
            }
           

        }

        // True when a terminal's IPAddress, with or without its port, is the given address
        private bool IsTerminal(string address)
        {
            using (SQLiteConnection connectionDB = new SQLiteConnection(Program.connectionString))
            {
                connectionDB.Open();
                // The LIKE pattern appends :% to the address, so an address H matches the stored
                // values H and H:8080 but not H1. A database error is not caught here and
                // propagates to the caller.
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM tTerminals where IPAddress=@IP or IPAddress like @IP || ':%'", connectionDB))
                {
                    // The query uses the parameter twice, and the single binding serves both
                    // places.
                    cmd.Parameters.AddWithValue("@IP", address);
                    return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                }
            }
        }

        /// <summary>
        /// Parses an application/x-www-form-urlencoded body into a dictionary. A pair is kept only
        /// when splitting on = gives exactly two parts, so x=1=2 and a bare flag are dropped, while
        /// k= keeps k with an empty value; a repeated key keeps its last value. Example:
        /// CMD=Issue1&amp;Data=a%3Db gives CMD Issue1 and Data a=b. Uri.UnescapeDataString does not
        /// turn + into a space, so a+b stays a+b.
        /// </summary>
        private Dictionary<string, string> ParsePostData(string postData)
        {
            var result = new Dictionary<string, string>();

            if (!string.IsNullOrWhiteSpace(postData))
            {
                string[] pairs = postData.Split('&');
                foreach (string pair in pairs)
                {
                    string[] keyValue = pair.Split('=');
                    if (keyValue.Length == 2)
                    {
                        string key = Uri.UnescapeDataString(keyValue[0]);
                        string value = Uri.UnescapeDataString(keyValue[1]);
                        result[key] = value;
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Handles a request accepted by StartHttpsListener on that listener's background thread. A
        /// POST body is parsed as form data, CMD and Data are shown in tbIncommingData, and the
        /// reply is the text Ok; other methods get 405. Any exception gives a 500 carrying its
        /// message, and the finally block closes the output stream.
        /// </summary>
        private void ProcessRequest(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;

            // Favicon requests are rejected before the body is read; the return comes before the
            // try block, so the finally below does not run for them.
            if (request.RawUrl == "/favicon.ico")
            {
                response.StatusCode = 404; // Not Found (browsers will stop retrying)
                response.Close();
                return;
            }

            try
            {


                if (request.HttpMethod == "POST")
                {
                    using (var reader = new StreamReader(request.InputStream, request.ContentEncoding))
                    {
                        string body = reader.ReadToEnd();
                        Dictionary<string, string> formData = ParsePostData(body);

                        // A missing key gives null, which the concatenation below shows as an
                        // empty value.
                        string command = formData.ContainsKey("CMD") ? formData["CMD"] : null;
                        string value = formData.ContainsKey("Data") ? formData["Data"] : null;

                        tbIncommingData.Text = "CMD = " + command + "\r\n" + "Data = " + value;

                        string responseString = "Ok";

                        byte[] buffer = System.Text.Encoding.UTF8.GetBytes(responseString);
                        response.ContentLength64 = buffer.Length;
                        response.OutputStream.Write(buffer, 0, buffer.Length);
                    }
                }
                else
                {
                    response.StatusCode = 405; // Method Not Allowed
                    var msg = System.Text.Encoding.UTF8.GetBytes("Only POST allowed");
                    response.ContentLength64 = msg.Length;
                    response.OutputStream.Write(msg, 0, msg.Length);
                }
            }
            catch (Exception ex)
            {
                string errMsg = "Error: " + ex.Message;

                byte[] buffer = System.Text.Encoding.UTF8.GetBytes(errMsg);
                response.StatusCode = 500;
                response.ContentLength64 = buffer.Length;
                response.OutputStream.Write(buffer, 0, buffer.Length);
            }
            finally
            {
                response.OutputStream.Close();
            }
        }

        private void Settings_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Stopping the listener makes the pending GetContextAsync or GetContext fail, which
            // ends the listening loops.
            _httpListener?.Stop();
            _listenerThread?.Abort();


        }

        private void bThresholdsAdd_Click(object sender, EventArgs e)
        {
            // ID 0 opens the Thresholds dialog for a new task; the list reloads after it closes.
            Thresholds Thresholds=new Thresholds(0);
            Thresholds.ShowDialog();
            loadThresholds();
        }

        private void lvThresholds_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvThresholds.SelectedItems.Count == 0) return;
            // The hidden first column holds the Id passed to the dialog; Convert.ToInt32 throws on
            // text that is not numeric.
            Thresholds Thresholds = new Thresholds(Convert.ToInt32(lvThresholds.SelectedItems[0].SubItems[0].Text));
            Thresholds.ShowDialog();

            loadThresholds();
        }

        private void bThresholdsRemove_Click(object sender, EventArgs e)
        {
            //REmove Task
            if (lvThresholds.SelectedItems.Count == 0) return;
            // The Id is read before the confirmation, so the row that was selected at the click is
            // the one removed.
            int IDh = Convert.ToInt32(lvThresholds.SelectedItems[0].SubItems[0].Text);
            if (MessageBox.Show("Remove Task record", "Settings", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                using (SQLiteConnection connectionDB = new SQLiteConnection(Program.connectionString))
                {
                    connectionDB.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(" delete from  tThresholds where ID=" + IDh.ToString(), connectionDB))
                    {
                        cmd.ExecuteNonQuery();
                    }
                    connectionDB.Close();
                }
            }
            loadThresholds();
        }

        private async void button4_Click(object sender, EventArgs e)
        {
            string IP=GetAdress();
            if (IP == null) return;
            // Posts the message text under the lowercase key message and discards the answer.
            Dictionary<string, string> parameters = new Dictionary<string, string>
                            {
                                { "message", tbMessage.Text}
                            };
          await SendRequestAsync(IP, parameters);

        }

        /// <summary>
        /// Reads every row and column of the named table into a list of column-name-to-value
        /// dictionaries and serializes it as an indented JSON array. Database nulls become JSON
        /// null and an empty table gives []. ImportFromJson reads this same shape back.
        /// </summary>
        private string GetTableAsJson(string Table)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();

            string query = "SELECT * FROM " + Table;

            using (var conn = new SQLiteConnection(Program.connectionString))
            {
                conn.Open();
                using (var cmd = new SQLiteCommand(query, conn))
                {
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var row = new Dictionary<string, object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                // IsDBNull keeps database nulls as JSON null rather than a DBNull
                                // object.
                                row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                            }
                            rows.Add(row);
                        }
                    }
                }
            }

            // Convert to JSON string
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(rows, Newtonsoft.Json.Formatting.Indented);

            // Validate JSON string
            if (!IsValidJson(json))
            {
                throw new Exception("Generated JSON is not valid.");
            }

            return json;
        }

        /// <summary>
        /// Produces the same indented JSON array of row objects as GetTableAsJson; the Save buttons
        /// use this method for their files.
        /// </summary>
        private string GetThresholdsAsJson(string Table)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();

            string query = "SELECT * FROM "+Table;

            using (var conn = new SQLiteConnection(Program.connectionString))
            {
                conn.Open();
                using (var cmd = new SQLiteCommand(query, conn))
                {
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var row = new Dictionary<string, object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                            }
                            rows.Add(row);
                        }
                    }
                }
            }

            // Convert to JSON string
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(rows, Newtonsoft.Json.Formatting.Indented);

            // Validate JSON string
            if (!IsValidJson(json))
            {
                throw new Exception("Generated JSON is not valid.");
            }

            return json;
        }


        /// <summary>
        /// True when the text parses as any JSON token, whether object, array or single value;
        /// malformed text returns false.
        /// </summary>
        private bool IsValidJson(string json)
        {
            try
            {
                JToken.Parse(json);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Pushes the whole local tThresholds table to the selected terminal as the fields
        /// PostTable and PostTableData. The JSON is built before the address is checked, and the
        /// terminal's answer is not shown.
        /// </summary>
        private async void bSendThresholds_Click(object sender, EventArgs e)
        {
            string valueJson = GetTableAsJson("tThresholds");
            string IP = GetAdress();
            if (IP == null) return;
            Dictionary<string, string> parameters = new Dictionary<string, string>
                            {
                                { "PostTable", "tThresholds" },
                                {"PostTableData", valueJson }
                            };
            // With Preview checked the fields are shown as Key: Value lines before sending, so the
            // full JSON payload can be inspected.
            if (checkBoxPreview.Checked) tbPreview.Text = DictionaryToString(parameters);
             await SendRequestAsync(IP, parameters);

        }

        /// <summary>
        /// Replaces tConfiguration with a fresh table and fifteen default rows. RefIDs are grouped
        /// by tens: 11 to 16, 21 to 24, 31 to 32 and 41 to 43. Type is T, N or B; the B rows hold T
        /// or F and the N rows hold digits.
        /// </summary>
        private void bConfigReset_Click(object sender, EventArgs e)
        {

            using (SQLiteConnection connectionDB = new SQLiteConnection(Program.connectionString))
            {
                try
                {
                    connectionDB.Open();
                 
                    // The table is dropped rather than emptied so its column set is recreated
                    // exactly as defined below.
                    string selectSql = "drop TABLE if exists tConfiguration";
                    using (SQLiteCommand cmd = new SQLiteCommand(selectSql, connectionDB))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    using (SQLiteCommand cmd = new SQLiteCommand(@"
                                 CREATE TABLE tConfiguration(
	                                Cid integer PRIMARY KEY AUTOINCREMENT,
	                                RefID int NOT NULL,
	                                Name TEXT NOT NULL,
                                    Type TEXT NOT NULL,
	                                Value string NULL
	                                ) ", connectionDB))
                    {
                        cmd.ExecuteNonQuery();
                    }
                  
                    // The inserts run as one command holding several statements; an error in any
                    // of them reaches the catch and is shown in a message box.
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
                                            ", connectionDB))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Data Error: " + ex.Message);
                    return;
                }
            }
        }

        private async void bPostConfig_Click(object sender, EventArgs e)
        {
            // After posting the local tConfiguration table, GetConfig reads the terminal's table
            // back so each row's Terminal column shows what the terminal now holds.
            string valueJson = GetTableAsJson("tConfiguration");
            string IP = GetAdress();
            if (IP == null) return;
            Dictionary<string, string> parameters = new Dictionary<string, string>
                            {
                                { "PostTable", "tConfiguration" },
                                {"PostTableData", valueJson }
                            };
            if (checkBoxPreview.Checked) tbPreview.Text = DictionaryToString(parameters);

            await SendRequestAsync(IP, parameters);
            GetConfig();
        }

        private void lvConfig_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvConfig.SelectedItems.Count == 0) return;
            // The first column holds the RefID handed to the Config dialog; the list reloads after
            // the dialog closes.
            Config config=new Config(Convert.ToInt32(lvConfig.SelectedItems[0].SubItems[0].Text));
            config.ShowDialog();
            loadConfig();
        }

        private async void bDisable_Click(object sender, EventArgs e)
        {
            string IP = GetAdress();
            if (IP == null) return;
            // Enable and Disable send the same Status field together with the message text, and
            // the answer text is appended to lvCMD under a label.
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                { "Status", "Disable" }
                ,{ "Message", tbMessage.Text}
            };
            if (checkBoxPreview.Checked) tbPreview.Text = DictionaryToString(parameters);
            string answer = await SendRequestAsync(IP, parameters);
            lvCMD.Items.Add("Status- Disable: " + answer);
        }

        private void bClear1_Click(object sender, EventArgs e)
        {
            // Clears both the request log and the text showing the last Data.
            lvIncommingData.Items.Clear();
            tbIncommingData.Text= string.Empty;
        }

        private void bClear2_Click(object sender, EventArgs e)
        {
            tbResponseData.Text = string.Empty;
        }

        private async void bGetData_Click(object sender, EventArgs e)
        {
            // An empty table name sends nothing.
            if (comboTableName.Text == string.Empty) return;
            string IP = GetAdress();
            if (IP == null) return;
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                {  "GetTableData", comboTableName.Text }
            };
          // The answer text is shown exactly as SendRequestAsync returned it, so error texts
          // appear in the same box.
          string toReturn = await SendRequestAsync(IP, parameters);
            tbData.Text = toReturn;
            if (checkBoxPreview.Checked) tbPreview.Text = DictionaryToString(parameters);
        }

        private async void bSendMessage_Click(object sender, EventArgs e)
        {
            string IP = GetAdress();
            if (IP == null) return;
            // Timer carries nTime1 as decimal text, 7 by default.
            Dictionary<string, string> parameters = new Dictionary<string, string>
                            {
                                { "Message", tbMessage.Text },
                                { "Timer", nTime1.Value.ToString() }
                            };
           string answer=await SendRequestAsync(IP, parameters);
            // The answer is appended to lvCMD whatever it says, including error texts from
            // SendRequestAsync.
            lvCMD.Items.Add("Message: " + answer);
        }

        private async void bRelayOpen_Click(object sender, EventArgs e)
        {
            string IP = GetAdress();
            if (IP == null) return;
            // Relay carries nTime2 as text, 3 by default; bRelayClose sends 0 under the same key.
            Dictionary<string, string> parameters = new Dictionary<string, string>
                            {
                                { "Relay", nTime2.Value.ToString() }
                            };
            if (checkBoxPreview.Checked) tbPreview.Text = DictionaryToString(parameters);
            string answer = await SendRequestAsync(IP, parameters);
            lvCMD.Items.Add("Relay: " +answer);
        }

        private async void bTimeSync_Click(object sender, EventArgs e)
        {
            string IP = GetAdress();
            if (IP == null) return;
            // DateTime.Now is local time and is read once so all fields come from the same moment.
            // Fields are not padded, so 9:05:07 sends hour 9, minute 5 and second 7.
            DateTime now = DateTime.Now;
            Dictionary<string, string> parameters = new Dictionary<string, string>
                            {
                                { "TimeSync", "On" },
                                { "year",now.Year.ToString() },
                                { "month",now.Month.ToString()},
                                { "day",now.Day.ToString() },
                                { "hour",now.Hour.ToString() },
                                { "minute",now.Minute.ToString() },
                                { "second",now.Second.ToString() }
                            };
            if (checkBoxPreview.Checked) tbPreview.Text = DictionaryToString(parameters);

            string answer=await SendRequestAsync(IP, parameters);
            lvCMD.Items.Add("TimeSync: " + answer);
        }

        private void bClear_Click(object sender, EventArgs e)
        {
            tbData.Text = string.Empty;
        }

        private void bTasksSave_Click(object sender, EventArgs e)
        {
            // Writes the local tThresholds rows as JSON to a file the user picks; bTasksLoad_Click
            // restores such a file.
            SaveStringToFile(GetThresholdsAsJson("tThresholds"));
        }

        /// <summary>
        /// Does nothing when the dialog is cancelled; otherwise the chosen file is overwritten with
        /// the text.
        /// </summary>
        public static void SaveStringToFile(string content)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                saveFileDialog.Title = "Save faie";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    System.IO.File.WriteAllText(saveFileDialog.FileName, content);
                    MessageBox.Show("File is saved!", "Terminal Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
        }

        /// <summary>
        /// Returns the chosen file's text, or null when the dialog is cancelled, which the Load
        /// handlers test for before importing.
        /// </summary>
        public static string LoadStringFromFile()
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                openFileDialog.Title = "Open File";

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    return System.IO.File.ReadAllText(openFileDialog.FileName);
                }
            }
            return null;
        }

        private void bConfigSave_Click(object sender, EventArgs e)
        {
            SaveStringToFile(GetThresholdsAsJson("tConfiguration"));
        }

        private void bTasksLoad_Click(object sender, EventArgs e)
        {
            // The list reloads and the message shows only when a file was chosen and the import
            // succeeded; otherwise ImportFromJson has already shown its own error.
            string fileContent = LoadStringFromFile();
            if (fileContent != null && ImportFromJson(fileContent, "tThresholds"))
            {
                loadThresholds();
                MessageBox.Show("Tasks restored"); 
            }
        }

        private async void bGTasks_Click(object sender, EventArgs e)
        {
            // The local table is replaced by the terminal's rows before the list reloads, so these
            // two calls must stay in this order.
            await GetThresholds();
            loadThresholds();
        }

        /// <summary>
        /// Fetches tThresholds from the selected terminal and imports it over the local table. An
        /// answer that is not a JSON array of rows makes ImportFromJson show the error and leave
        /// the local table unchanged.
        /// </summary>
        private async Task GetThresholds()
        {
            string IP = GetAdress();
            if (IP == null) return;
            Dictionary<string, string> parameters = new Dictionary<string, string>
                            {
                                { "GetTableData", "tThresholds" }
                              
                            };
            if (checkBoxPreview.Checked) tbPreview.Text = DictionaryToString(parameters);

            string responce = await SendRequestAsync(IP, parameters);
            // The import result is not checked here, because failures have already been reported
            // by a message box.
            ImportFromJson(responce, "tThresholds");
        }

        // False, after a message, when the text is no table or its rows do not fit the table
        private bool ImportFromJson(string json, string Table)
        {
            // Deserialize the JSON string into a list of dictionaries
            List<Dictionary<string, object>> rows;
            // Every plus sign is removed from the text before deserializing, including any inside
            // string values. The expected shape is the array GetTableAsJson writes, for example
            // [{"Id":1,"Code":"A","Name":"x"}].
            try { rows = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(json.Replace("+","")); }
            catch (JsonException ex)
            {
                MessageBox.Show("Error importing data into " + Table + ": " + ex.Message);
                return false;
            }
            // All existing rows are deleted and the new rows inserted in one transaction, so an
            // error in any insert rolls the table back to its previous rows.
            string sqlDeleteData = "DELETE FROM " + Table;
            string tableInsertCode = GenerateInsertQuery(Table, rows);
            // When there are no rows, or a column name fails the check in GenerateInsertQuery, the
            // table is left untouched and true is still returned.
            if(tableInsertCode != "0")
            {
                using (var conn = new SQLiteConnection(Program.connectionString))
                {
                    conn.Open();

                    using (var trans = conn.BeginTransaction())
                    {
                        try
                        {
                            using (var cmd = new SQLiteCommand(sqlDeleteData, conn, trans))
                            {
                                cmd.ExecuteNonQuery();
                            }
                            // Iterate over the deserialized rows
                            foreach (var row in rows)
                            {
                                // One command is built per row: each key of the row becomes a
                                // parameter named @key, and a null value is bound as DBNull.
                                using (var cmd = new SQLiteCommand(tableInsertCode, conn, trans))
                                {
                                    foreach (var kvp in row)
                                    {
                                        cmd.Parameters.AddWithValue("@" + kvp.Key, kvp.Value ?? DBNull.Value);
                                    }
                                    cmd.ExecuteNonQuery();
                                }
                            }

                            // The commit runs only after every row has been inserted.
                            trans.Commit();
                        }
                        catch (Exception ex)
                        {
                            trans.Rollback();
                            MessageBox.Show("Error importing data into " + Table + ": " + ex.Message);
                            return false;
                        }
                    }
                }
            }
            return true;
                   
        }

        private string GenerateInsertQuery(string tableName, List<Dictionary<string, object>> records)
        {
            if (records == null || records.Count == 0)
                return "0";

            var columns = records[0].Keys;
            // Column names cannot be parameters, so each key must match the identifier pattern
            // before it is placed in the SQL text; a key such as Hp-10, or one containing a space,
            // returns 0.
            if (columns.Any(col => !Regex.IsMatch(col, "^[A-Za-z_][A-Za-z0-9_]*$")))
                return "0";
            var columnNames = string.Join(", ", columns);
            var parameterNames = string.Join(", ", columns.Select(col => "@" + col));

            return $"INSERT INTO {tableName} ({columnNames}) VALUES ({parameterNames})";
        }

        private void bConfigLaod_Click(object sender, EventArgs e)
        {
            string fileContent = LoadStringFromFile();
                     // As with tasks, the list reloads and the message shows only after a file was
                     // chosen and imported.
                     if(fileContent != null && ImportFromJson(fileContent, "tConfiguration"))
            {
                loadConfig();
                MessageBox.Show("Configuration restored");
            }
        }

        /// <summary>
        /// Asks the terminal to delete the named table's data and shows its answer text; no
        /// confirmation is asked first.
        /// </summary>
        private async void bDeleteData_Click(object sender, EventArgs e)
        {
            if (comboTableName.Text == string.Empty) return;
            string IP = GetAdress();
            if (IP == null) return;
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                {  "DeleteTableData", comboTableName.Text }
            };
            string toReturn = await SendRequestAsync(IP, parameters);
            tbData.Text = toReturn;
            if (checkBoxPreview.Checked) tbPreview.Text = DictionaryToString(parameters);
        }

        private void bGConfig_Click(object sender, EventArgs e)
        {
            GetConfig();            
        }

        //retrieve configuration variables from terminal
        private async void GetConfig()
        {
            string IP = GetAdress();
            if (IP == null) return;
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                {  "GetTableData", "tConfiguration" }
            };
     
            if (checkBoxPreview.Checked) tbPreview.Text = DictionaryToString(parameters);
            string toReturn = await SendRequestAsync(IP, parameters);
            List<Dictionary<string, object>> rows = null;
            // The same plus-sign removal as in ImportFromJson is applied before the answer is read
            // as a list of rows.
            try { rows = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(toReturn.Replace("+", "")); }
            catch (JsonException) { }
            if (rows == null) // the terminal's answer is an error text, not its table
            {
                // The raw answer is shown so the error text reaches the user, and the Terminal
                // column stays as it was.
                MessageBox.Show(toReturn);
                return;
            }


            // For each list row, the first terminal row with the same Name supplies the Terminal
            // column; rows with no match, or a match without a Value key, keep their previous
            // text. Example: a terminal row with Name Language and Value EN writes EN into the
            // Language row.
            foreach (ListViewItem item in lvConfig.Items)
            {
                // Only rows with a fourth sub-item have a Terminal cell to write, and loadConfig
                // gives every row four.
                if (item.SubItems.Count >= 4)
                {
                    var name = item.SubItems[1].Text;

                    foreach (var row in rows)
                    {
                        if (row.TryGetValue("Name", out var rowName) && rowName.ToString() == name)
                        {
                            if (row.TryGetValue("Value", out var rowValue))
                            {
                                item.SubItems[3].Text = rowValue?.ToString() ?? "";
                            }
                            break;
                        }
                    }
                }
            }
        }

        private void lvTerminals_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(lvTerminals.SelectedItems.Count > 0)
            {
                // The tabs start disabled in the designer and are enabled by the first selection;
                // the Command tab is brought to the front on each selection.
                tabControl1.Enabled= true;  
                tabControl1.SelectedIndex = 0;
                // The ID comes from the first-column text, which loadTerminals fills from
                // TerminalId.
                TerminalIDSelected = Convert.ToInt32(lvTerminals.SelectedItems[0].SubItems[0].Text);
            }
        }

        private async void bEnable_Click(object sender, EventArgs e)
        {
            string IP = GetAdress();
            if (IP == null) return;
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                { "Status", "Enable" }
                ,{ "Message", tbMessage.Text}
            };
            if (checkBoxPreview.Checked) tbPreview.Text = DictionaryToString(parameters);

            string answer= await SendRequestAsync(IP, parameters);
            lvCMD.Items.Add("Status- Enable: " + answer);
        }

        private async void bPCParameters_Click(object sender, EventArgs e)
        {
            string IP = GetAdress();
            if (IP == null) return;
            // Sends PCData with the table combo's current text as its value and shows the answer
            // on the Status tab.
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                {  "PCData", comboTableName.Text }
            };
            string toReturn = await SendRequestAsync(IP, parameters);
            tbStatus.Text = toReturn;
            if (checkBoxPreview.Checked) tbPreview.Text = DictionaryToString(parameters);
        }

        private void bDataSaveCSV_Click(object sender, EventArgs e)
        {
            // Only text that parses as JSON is converted; otherwise nothing happens.
            if(IsValidJson(tbData.Text))
            SaveStringToFile(ConvertJsonToCsv(tbData.Text));
        }

        private void bDataSaveJSON_Click(object sender, EventArgs e)
        {
            // Saves the data text as it stands, without checking that it is JSON.
            SaveStringToFile(tbData.Text);
        }
        /// <summary>
        /// Converts a JSON array of flat objects into CSV through a DataTable. The header row lists
        /// the column names unquoted and comma-separated, and every value is wrapped in double
        /// quotes with inner quotes doubled. Example: a row with Id 1 and Name a gives the lines
        /// Id,Name and "1","a"; a Name of x"y is written as "x""y", and a null value becomes "".
        /// </summary>
        public static string ConvertJsonToCsv(string json)
        {
            // Deserialize the JSON string into a DataTable
            var dataTable = JsonConvert.DeserializeObject<DataTable>(json);

            var csvString = new StringBuilder();

            // Add the column headers
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                csvString.Append(dataTable.Columns[i].ColumnName);
                if (i < dataTable.Columns.Count - 1)
                {
                    csvString.Append(",");
                }
            }
            csvString.AppendLine();

            // Add the rows
            foreach (DataRow row in dataTable.Rows)
            {
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    var value = row[i].ToString().Replace("\"", "\"\""); // Escape quotes
                    csvString.Append("\"" + value + "\"");
                    if (i < dataTable.Columns.Count - 1)
                    {
                        csvString.Append(",");
                    }
                }
                csvString.AppendLine();
            }

            return csvString.ToString();
        }

        private void lvIncommingData_MouseClick(object sender, MouseEventArgs e)
        {
            // Shows the third column of the clicked row, which holds the raw Data logged for that
            // request.
            tbIncommingData.Text = lvIncommingData.SelectedItems[0].SubItems[2].Text;
        }

        private async void bReboot_Click(object sender, EventArgs e)
        {
            string IP = GetAdress();
            if (IP == null) return;
            // Reboot and Shutdown use the same Shutdown field, with the values Restart and off;
            // the Shutdown button starts disabled in the designer.
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                { "Shutdown", "Restart" }
            };
            if (checkBoxPreview.Checked) tbPreview.Text = DictionaryToString(parameters);
            string answer = await SendRequestAsync(IP, parameters);
            lvCMD.Items.Add("Restart: " + answer);
        }

        private void bRefresh_Click(object sender, EventArgs e)
        {
            // Reloads tThresholds into the list; this button is hidden in the designer.
            loadThresholds();
        }

        private async void bRelayClose_Click(object sender, EventArgs e)
        {
            string IP = GetAdress();
            if (IP == null) return;
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                { "Relay","0" }
            };
            if (checkBoxPreview.Checked) tbPreview.Text = DictionaryToString(parameters);
            string answer = await SendRequestAsync(IP, parameters);
            lvCMD.Items.Add("Relay: " + answer);
        }

        private string DictionaryToString(Dictionary<string, string> parameters)
        {
            // Formats each pair as Key: Value on its own line for the Preview box; for example,
            // Relay with value 0 gives Relay: 0.
            StringBuilder sb = new StringBuilder();
        foreach (var pair in parameters)
            {
                sb.AppendLine($"{pair.Key}: {pair.Value}");
             }
            return sb.ToString();   
        }
       
        private async void bShutdown_Click(object sender, EventArgs e)
        {
            string IP = GetAdress();
            if (IP == null) return;
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                { "Shutdown", "off" }
            };
            if (checkBoxPreview.Checked) tbPreview.Text = DictionaryToString(parameters);
            string answer = await SendRequestAsync(IP, parameters);
            lvCMD.Items.Add("Shutdown: " + answer);
        }

        private void bTasksReset_Click(object sender, EventArgs e)
        {
            // Recreates tThresholds empty with its full column set: Id, Code and Name, Priority
            // and Type, sixteen REAL dose and rate alarm or warning limits, and StayTime.
            using (SQLiteConnection conn = new SQLiteConnection(Program.connectionString))
            {
                conn.Open();

                // Recreate the tThresholds table
                using (SQLiteCommand dropThresholdsTable = new SQLiteCommand(@"
                    DROP TABLE tThresholds", conn))
                {
                    try { dropThresholdsTable.ExecuteNonQuery(); }
                    catch (SQLiteException) { } // no table yet: it is created below
                }

                using (SQLiteCommand createThresholdsTable = new SQLiteCommand(@"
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
                    ", conn))
                {
                    createThresholdsTable.ExecuteNonQuery();
                }
              

            }
        }

        private void lvThresholds_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void bClear3_Click(object sender, EventArgs e)
        {
            // Clears the answer text on the Status tab.
            tbStatus.Text = string.Empty;
        }
    }
}
