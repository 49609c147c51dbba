// Stand-in for Twitter's old XML API, which can't be had here. It serves
// GET /statuses/user_timeline/NAME.xml?count=N from a folder holding NAME.txt per user, one post per
// line, oldest first. The file is read at each request, so appending a line is posting.
// Usage: mono TwitterStandIn.exe PORT FOLDER
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace TwitterStandIn
{
    public class TwitterServer
    {
        private const string TimelinePath = "/statuses/user_timeline/";

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _folder;

        public TwitterServer(int port, string folder)
        {
            _folder = folder;
            // A '*' host also takes the requests that reach this port through it as a proxy.
            _listener.Prefixes.Add(string.Format("http://*:{0}/", port));
        }

        public void Start()
        {
            _listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e.Message);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            string name = path.StartsWith(TimelinePath) && path.EndsWith(".xml")
                ? path.Substring(TimelinePath.Length, path.Length - TimelinePath.Length - ".xml".Length)
                : string.Empty;
            string file = Path.Combine(_folder, name + ".txt");
            if (name.Length == 0 || !File.Exists(file))
            {
                context.Response.StatusCode = 404;
                return;
            }
            int count;
            if (!int.TryParse(context.Request.QueryString["count"], out count))
            {
                count = 20;
            }
            string[] posts = File.ReadAllLines(file);
            context.Response.ContentType = "application/xml";
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(context.Response.OutputStream, settings))
            {
                writer.WriteStartElement("statuses");
                for (int line = posts.Length; line > 0 && line > posts.Length - count; line--)
                {
                    writer.WriteStartElement("status");
                    // Twitter's ids are unique across users; the name keeps these so too.
                    writer.WriteElementString("id", string.Format("{0}-{1}", name, line));
                    writer.WriteElementString("text", posts[line - 1]);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        public static void Main(string[] args)
        {
            TwitterServer server = new TwitterServer(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine("Serving {0} on port {1}", args[1], args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
