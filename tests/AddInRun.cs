/*
 * Builds the fixture each test uses: a temporary timelines folder served by TwitterServer on a
 * free loopback port, that server as the default proxy for every WebRequest, and a MessengerClient
 * for the add-in to start against. Tests post lines, call Start, then read the client's properties
 * or Log. Test parallelization is off because the proxy, the settings and the log file are shared
 * by the whole process.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Microsoft.Messenger;
using TwitterStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Twessenger.Tests
{
    /// <summary>
    /// The Twitter stand-in on a temporary timelines folder, reached as the add-in's proxy, and the
    /// add-in started as its host starts it.
    /// </summary>
    public sealed class AddInRun : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly TwitterServer _server;
        private readonly long _logStart;

        public readonly MessengerClient Messenger = new MessengerClient();

        public AddInRun()
        {
            Directory.CreateDirectory(_folder);
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            _server = new TwitterServer(port, _folder);
            _server.Start();
            WebRequest.DefaultWebProxy = new WebProxy(string.Format("http://127.0.0.1:{0}/", port));
            // The add-in's update check reads the twessenger timeline, so each run starts with the
            // current version posted there.
            Post("twessenger", Twessenger.CurrentVersion);
            Logger.Log("Test run starts.");
            // Log seeks past this length, so lines from earlier runs don't count.
            _logStart = new FileInfo(LogPath).Length;
        }

        private static string LogPath
        {
            get { return Path.Combine(Path.Combine(Environment.GetEnvironmentVariable("APPDATA"), "Twessenger"), "Twessenger.log"); }
        }

        public void Post(string userName, params string[] posts)
        {
            File.AppendAllLines(Path.Combine(_folder, userName + ".txt"), posts);
        }

        public void Unpost(string userName)
        {
            File.Delete(Path.Combine(_folder, userName + ".txt"));
        }

        public void Start()
        {
            new Twessenger().Initialize(Messenger);
        }

        /// <summary>What the add-in logged since this run began.</summary>
        public string Log
        {
            get
            {
                // FileShare.ReadWrite lets the file open even while another handle is writing to
                // it.
                using (FileStream stream = new FileStream(LogPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    stream.Seek(_logStart, SeekOrigin.Begin);
                    return new StreamReader(stream).ReadToEnd();
                }
            }
        }

        public void Dispose()
        {
            _server.Stop();
            Directory.Delete(_folder, true);
        }
    }
}
