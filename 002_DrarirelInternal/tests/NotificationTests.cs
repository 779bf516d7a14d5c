/*
 * Tests the notification client end to end against the NotificationService listener. Each test
 * starts that listener with app id "app1" and key "secret" on a loopback port nobody else holds,
 * and Dispose stops it. Send and SendGlobal are checked for the route they post to, for every
 * field of the JSON body and for the status text they return. A wrong key and a port with no
 * listener cover the failure paths. The hash helper that signs and checks requests is also tested
 * on its own.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Drarirel.Internal.Notify.Contracts;
using Drarirel.Internal.Notify.Integration;
using Drarirel.Internal.NotifyWeb.Contracts;
using Newtonsoft.Json;
using NotifyService;
using Xunit;

namespace Drarirel.Internal.Notify.Tests
{
    /// <summary>
    /// Each test gets the stand-in service on its own free loopback port and calls the library as a
    /// caller would.
    /// </summary>
    public class NotificationTests : IDisposable
    {
        /// <summary>
        /// The client returns these descriptive texts rather than numeric codes: the first for 201
        /// and the second for 401. They are compared exactly, including the trailing space.
        /// </summary>
        private const string Created = "The request has been fulfilled, and a new resource is created ";
        private const string Unauthorized = "The request was a legal request, but the server is refusing to respond to it. For use when authentication is possible but has failed or not yet been provided";

        /// <summary>
        /// Field initializers run before the constructor, so the port is chosen before the service
        /// is built on it.
        /// </summary>
        private readonly string host = string.Format("http://127.0.0.1:{0}/", FreePort());
        private readonly NotificationService service;

        public NotificationTests()
        {
            // These credentials must match the ones each Notification below is built with, except
            // where a mismatch is the point of the test.
            service = new NotificationService(host, "app1", "secret");
            service.Start();
        }

        public void Dispose() => service.Stop();

        /// <summary>
        /// Binding port 0 lets the operating system pick an unused port. The listener is stopped at
        /// once so that the port can be bound again by the service, or left unused.
        /// </summary>
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public async Task SendPostsEveryFieldToTheUserRoute()
        {
            UriLink link = new UriLink { Text = "Open", Link = "http://localhost/issue/7" };
            ActionLinksHeader header = new ActionLinksHeader
            {
                ActionText = "Approve",
                ActionLink = "http://localhost/approve",
                ActionLinksDetails = new List<ActionLinksDetail>
                {
                    new ActionLinksDetail { DisplayName = "Date", PropertyName = "date", ControlType = nameof(ActionLinksControlType.DatePicker), SortId = 1 }
                }
            };
            List<string> users = new List<string> { "ann", "bob" };

            // The arguments, in order, are title, message, precedence, users, reference id 7, tag
            // text, action links and the single link.
            string status = await new Notification("app1", "secret", host).Send("Title", "Message", Procedence.LOW, users, 7, "tag", new List<ActionLinksHeader> { header }, link);

            Assert.Equal(Created, status);
            // Assert.Single both proves that exactly one post was accepted and returns it for
            // deconstruction into route and body.
            var (route, received) = Assert.Single(service.Received);
            Assert.Equal("api/notifications", route);
            PostNotification expected = new PostNotification
            {
                Title = "Title", Message = "Message", Precedence = "LOW", UsersList = users, Link = link,
                ActionLinks = new List<ActionLinksHeader> { header }, ReferenceId = 7, TagText = "tag"
            };
            // Serializing both objects compares every field without needing equality on
            // PostNotification. The precedence must arrive as the text "LOW" and the nested action
            // links must survive the round trip.
            Assert.Equal(JsonConvert.SerializeObject(expected), JsonConvert.SerializeObject(received));
        }

        [Fact]
        public async Task SendGlobalPostsToTheGlobalRouteWithNoUsers()
        {
            string status = await new Notification("app1", "secret", host).SendGlobal("Title", "Message", Procedence.HIGH, "tag");

            Assert.Equal(Created, status);
            var (route, received) = Assert.Single(service.Received);
            Assert.Equal("api/notifications/Global", route);
            // The global route carries no user list at all, so it is null rather than empty.
            Assert.Null(received.UsersList);
            Assert.Equal("tag", received.TagText);
            Assert.Equal("HIGH", received.Precedence);
        }

        [Fact]
        public async Task WrongKeyIsRefused()
        {
            // The hash is made with "wrong" while the service checks with "secret". The service
            // answers 401, and the client returns that status text instead of throwing.
            string status = await new Notification("app1", "wrong", host).Send("Title", "Message", Procedence.HIGH, new List<string> { "ann" });

            Assert.Equal(Unauthorized, status);
            // A refused request is never recorded.
            Assert.Empty(service.Received);
        }

        [Fact]
        public async Task NothingListeningThrowsNotifyException()
        {
            // A second free port that nothing listens on, so the connection attempt is refused.
            string deadHost = string.Format("http://127.0.0.1:{0}/", FreePort());

            Exception ex = await Assert.ThrowsAnyAsync<Exception>(() => new Notification("app1", "secret", deadHost).SendGlobal("Title", "Message", Procedence.HIGH));

            // The exception is matched by its type name only. Its message is the operating
            // system's text for a refused connection, passed through unchanged.
            Assert.Equal("NotifyException", ex.GetType().Name);
            Assert.Equal(new SocketException((int)SocketError.ConnectionRefused).Message, ex.Message);
        }

        [Fact]
        public void OnlyTheHashOfTheSameTimestampBodyAndKeyValidates()
        {
            Encryption encryption = new Encryption();
            // The hash covers the timestamp, the body and the key together. Changing any one of
            // them below must make validation fail.
            string hash = encryption.GenerateEncryptedHashKey("T", "{\"a\":1}", "secret");

            Assert.True(encryption.ValidateEncryptedHashKey(hash, "T", "{\"a\":1}", "secret"));
            Assert.False(encryption.ValidateEncryptedHashKey(hash, "T", "{\"a\":2}", "secret"));
            Assert.False(encryption.ValidateEncryptedHashKey(hash, "U", "{\"a\":1}", "secret"));
            Assert.False(encryption.ValidateEncryptedHashKey(hash, "T", "{\"a\":1}", "other"));
            // A hash shortened by one character fails, and a null hash gives false rather than an
            // exception.
            Assert.False(encryption.ValidateEncryptedHashKey(hash.Substring(0, hash.Length - 1), "T", "{\"a\":1}", "secret"));
            Assert.False(encryption.ValidateEncryptedHashKey(null, "T", "{\"a\":1}", "secret"));
        }
    }
}
