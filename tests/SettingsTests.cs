/*
 * Starts a local update server process, points UPDATE_URL at it, and checks the settings form's
 * update results against versions written to that server. xUnit builds one UpdateServer for the
 * whole SettingsTests class, so each test writes Latest before it builds a form. Showing the form
 * runs the update check, which reads whatever Latest last wrote.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace OfficialVelneLixSoundboard.Tests
{
    /// <summary>
    /// Runs stubs/update-server on a free port, serving a folder of its own, and points UPDATE_URL
    /// at its latest-version file.
    /// </summary>
    public sealed class UpdateServer : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Process server;

        public UpdateServer()
        {
            // checkupdates never disposes its response, so each check holds one of the two
            // connections a host gets by default: the program checks once, these tests four times.
            ServicePointManager.DefaultConnectionLimit = 10;
            // The folder has to exist before the server serves from it and before Latest writes
            // into it.
            Directory.CreateDirectory(folder);
            // Port 0 lets the OS choose a free port. The listener is stopped straight away so the
            // server process can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The server takes the port and the folder to serve as its two arguments.
            server = Process.Start(Path.Combine(Root(), "stubs", "update-server"), port + " " + folder);
            Environment.SetEnvironmentVariable("UPDATE_URL", "http://127.0.0.1:" + port + "/latest-version");
            // Polls until the server accepts connections, sleeping 100 ms between tries. On try 50
            // the filter is false, so that failure is thrown after about five seconds.
            for (int tries = 0; ; tries++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) break;
                }
                catch (SocketException) when (tries < 50)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public string Latest
        {
            // Each write replaces the whole file, so the next check sees only this value.
            set { File.WriteAllText(Path.Combine(folder, "latest-version"), value); }
        }

        public void Dispose()
        {
            server.Kill();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// CallerFilePath fills in this source file's path. Two GetDirectoryName calls climb from
        /// /repo/tests/SettingsTests.cs to /repo.
        /// </summary>
        internal static string Root([CallerFilePath] string path = "") => Path.GetDirectoryName(Path.GetDirectoryName(path));
    }

    public class SettingsTests : IClassFixture<UpdateServer>
    {
        private readonly UpdateServer server;

        public SettingsTests(UpdateServer server)
        {
            this.server = server;
        }

        [Fact]
        public void AboutTabShowsTheVersionOnceLoaded()
        {
            // The server gets a value before Show, because Show runs the update check.
            server.Latest = Application.ProductVersion;
            using (var form = new settings())
            {
                form.Show();
                Assert.Equal(Application.ProductVersion, form.Label6.Text);
            }
        }

        [Fact]
        public void UpdateCheckComparesTheLatestVersionWithThisOne()
        {
            string current = Application.ProductVersion;
            // Equal versions give no update and a disabled Button1. A higher latest version
            // enables the download, and a lower one shows the error. Label10 and Label11 always
            // echo both versions.
            foreach (var (latest, message, download) in new[] {
                (current, "No updates ready.", false), ("11.0.0", "Update ready!", true), ("0.0.1", "Error: Higher Version Number", false) })
            {
                server.Latest = latest;
                using (var form = new settings())
                {
                    form.Show();
                    Assert.Equal(message, form.Label12.Text);
                    Assert.Equal(download, form.Button1.Enabled);
                    Assert.Equal(current, form.Label10.Text);
                    Assert.Equal(latest, form.Label11.Text);
                }
            }
        }
    }
}
