/*
 * Checks one full start and stop: the database gets its three tables and 15 default configuration
 * rows, and the list shows them. The listener runs on loopback and refuses callers until a
 * terminal is added. After Close no form stays open and the listener's port accepts no connection.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Windows.Forms;
using DosiTermService;
using Xunit;

namespace DosiTermService.Tests
{
    [Collection("window")]
    public class StartTests
    {
        [Fact]
        public void Start_creates_the_database_lists_the_configuration_and_refuses_strangers_until_Close()
        {
            using (var app = new App())
            {
                // The count is 3 only if all three named tables exist in sqlite_master.
                Assert.Equal(3L, app.Scalar("select count(*) from sqlite_master where type='table' and name in ('tTerminals','tThresholds','tConfiguration')"));
                Assert.Equal(15L, app.Scalar("select count(*) from tConfiguration"));
                var config = app.Rows("lvConfig");
                Assert.Equal(15, config.Length);
                // The third listed row is RefID 13, with its default of 10.
                Assert.Equal(new[] { "13", "ConnectionTimeout", "10" }, config[2].Take(3));

                Assert.StartsWith("http://127.0.0.1:", Program.HttpListenerAddress);
                using (var client = new HttpClient()) // no terminal is added yet, so this caller is refused
                    Assert.Equal(HttpStatusCode.Forbidden, client.GetAsync(Program.HttpListenerAddress + "?CMD=ISSUE1&Data=%7B%7D").Result.StatusCode);

                app.Call("bClose_Click");
                // The forms close after the handler returns, so the test waits for them.
                Assert.True(App.Wait(() => !Application.OpenForms.Cast<Form>().Any()));
                // Once the window is closed, nothing listens on the port any more, so Connect
                // throws.
                var port = new Uri(Program.HttpListenerAddress).Port;
                using (var c = new TcpClient())
                    Assert.ThrowsAny<SocketException>(() => c.Connect("127.0.0.1", port));
            }
        }
    }
}
