// Stand-in for the company's notification web service (NotifyWeb), which is not in this
// repository. It checks the signed "authentication" header of each POST to api/notifications or
// api/notifications/Global, keeps what it accepts in a list, and answers 201, 401 or 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Drarirel.Internal.Notify.Integration;
using Drarirel.Internal.NotifyWeb.Contracts;
using Newtonsoft.Json;

namespace NotifyService
{
    public class NotificationService
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string basePath;
        private readonly string appId;
        private readonly string apiKey;

        /// <summary>
        /// Every accepted notification with the route it came on, in arrival order.
        /// </summary>
        public List<(string Route, PostNotification Notification)> Received { get; } = new List<(string, PostNotification)>();

        public NotificationService(string prefix, string appId, string apiKey)
        {
            listener.Prefixes.Add(prefix);
            basePath = new Uri(prefix).AbsolutePath;
            this.appId = appId;
            this.apiKey = apiKey;
        }

        public void Start()
        {
            listener.Start();
            Task.Run(Listen);
        }

        public void Stop()
        {
            listener.Close();
        }

        private async Task Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                context.Response.StatusCode = Handle(context.Request);
                context.Response.Close();
            }
        }

        private int Handle(HttpListenerRequest request)
        {
            string route = request.Url.AbsolutePath.Substring(basePath.Length);
            if (request.HttpMethod != "POST"
                || !(route.Equals("api/notifications", StringComparison.OrdinalIgnoreCase)
                     || route.Equals("api/notifications/Global", StringComparison.OrdinalIgnoreCase)))
            {
                return 404;
            }

            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            // The header is "hash|appId|timestamp"; the hash covers timestamp, body and key.
            string[] authentication = (request.Headers["authentication"] ?? "").Split('|');
            if (authentication.Length != 3 || authentication[1] != appId
                || !new Encryption().ValidateEncryptedHashKey(authentication[0], authentication[2], body, apiKey))
            {
                return 401;
            }

            PostNotification notification = JsonConvert.DeserializeObject<PostNotification>(body);
            lock (Received)
            {
                Received.Add((route, notification));
            }
            string users = notification.UsersList == null ? "everyone" : string.Join(", ", notification.UsersList);
            Console.WriteLine(string.Format("{0}: {1} [{2}] to {3}", route, notification.Title, notification.Precedence, users));
            return 201;
        }
    }

    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.WriteLine("Usage : NotifyService <prefix> <appId> <apiKey>");
                return -1;
            }
            new NotificationService(args[0], args[1], args[2]).Start();
            Console.WriteLine(string.Format("Listening on {0}", args[0]));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
