/*
 * Sends notifications to a remote HTTP notification service as signed JSON POST requests. Each
 * public Send or SendGlobal overload fills a PostNotification with title, message, precedence name
 * and whichever optional parts it takes (link, action links, reference id, tag text), then hands
 * it to PostData with a fixed route. Send also sets a recipient list and posts to
 * "api/notifications". SendGlobal sets no recipients and posts to "api/notifications/Global".
 * PostData serializes the object, builds an authentication header from a timestamp, the serialized
 * body, the API key and the application id, posts with a fresh HttpClient and turns the response
 * into a status string; the three constructor values are the only shared state and are never
 * modified after construction.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Drarirel.Internal.NotifyWeb.Contracts;

namespace Drarirel.Internal.Notify.Integration
{
    public class Notification
    {
        /// <summary>
        /// Sent in plain text as the middle part of the authentication header built in PostData.
        /// </summary>
        private string appId;
        /// <summary>
        /// Used only as an input to the hash key generator; in the shown code it never goes into
        /// the header or the body itself.
        /// </summary>
        private string apiKey;
        /// <summary>
        /// Routes are appended to this by plain string concatenation, so it needs a trailing slash:
        /// a base ending in "/" followed by "api/notifications" yields a path under that base,
        /// while without the slash the route text is fused onto the base's last segment.
        /// </summary>
        private string serviceHost;

        /// <summary>
        /// Stores the values as given, with no checks; a null or malformed serviceHost only fails
        /// later, when PostData builds the Uri and a UriFormatException escapes to the caller.
        /// </summary>
        public Notification(string appId, string apiKey, string serviceHost)
        {
            this.appId = appId;
            this.apiKey = apiKey;
            this.serviceHost = serviceHost;
        }

        /// <summary>             
        /// Sending a request to notify system.
        /// </summary>
        /// <returns>
        /// The status message built from the response.
        /// If the request fails, Notify Exception is thrown.
        /// </returns>
        private async Task<string> PostData(PostNotification postNotification, string route)
        {            

            string statusMessage = "";           
            try
            {
                // A new client per call means the authentication header below goes into a fresh
                // DefaultRequestHeaders collection, so headers never pile up across calls; the
                // using block disposes the client, and with it the handler it owns.
                using (HttpClient httpClient = CreateHttpClient())
                {
                    // With a null serviceHost the concatenation yields just the relative route,
                    // which the Uri constructor rejects; that exception is not an
                    // HttpRequestException, so the catch below does not wrap it.
                    Uri notifyApiUrl = new Uri(serviceHost + route);

                    // This one JSON string is used twice, as the request body and as an input to
                    // the hash key, so the text that is hashed is exactly the text that is sent.
                    var serializedData = JsonConvert.SerializeObject(postNotification);
                    var content = new StringContent(serializedData, Encoding.UTF8, "application/json");

                    Encryption encrypt = new Encryption();
                    // ToString() without a format follows the current thread culture, so the
                    // timestamp's layout depends on machine settings; the same string is fed to
                    // the hash and placed in the header, keeping the two consistent.
                    string utcTime = DateTime.UtcNow.ToString();
                    // The key is derived from the timestamp, the body and the API key, in that
                    // argument order; its value is only forwarded here, never inspected.
                    string headerKey = encrypt.GenerateEncryptedHashKey(utcTime, serializedData, this.apiKey);

                    // The header value is three parts joined by "|": key, application id,
                    // timestamp. For example, key "K", appId "A" and time "T" give "K|A|T";
                    // splitting on "|" recovers three parts only while appId itself contains no
                    // "|".
                    httpClient.DefaultRequestHeaders.Add("authentication", headerKey + "|" + this.appId + "|" + utcTime);

                    // PostAsync does not throw for non-success status codes; those responses reach
                    // ExceptionMessage. Connection failures surface as HttpRequestException, while
                    // a timeout surfaces as a TaskCanceledException that is not caught here.
                    var response = await httpClient.PostAsync(notifyApiUrl, content);

                    // The text returned to every Send and SendGlobal caller comes from
                    // ExceptionMessage; what it says for each status code is decided there.
                    ExceptionMessage responseMessage = new ExceptionMessage(response);

                    statusMessage = responseMessage.StatusMessage();
                }
            }
            catch (HttpRequestException ex)
            {
                // Only a message survives the wrap: the inner exception's message when there is
                // one, otherwise the outer one's. The original exception object and its stack
                // trace are not attached to the NotifyException.
                throw new NotifyException((ex.InnerException ?? ex).Message);
            }

            return statusMessage;
        }


        private HttpClient CreateHttpClient()
        {
            // With default credentials the handler answers server authentication challenges, such
            // as Windows integrated authentication, using the identity the process runs under, in
            // addition to the custom header set in PostData.
            HttpClientHandler httpClientHandler = new HttpClientHandler();
            httpClientHandler.UseDefaultCredentials = true;

            // The handler is passed without a dispose flag, so the client owns it and disposing
            // the client in PostData disposes it too.
            return new HttpClient(httpClientHandler);
        }


        /// <summary>
        /// Targeted notification with only the required parts; the link, action links, reference id
        /// and tag text are never assigned, so they keep whatever defaults PostNotification gives
        /// them.
        /// </summary>
        public async Task<string> Send(string title, string message, Procedence procedence, IList<string> userList)
        {            
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            // Enum ToString sends the member's name, e.g. a member named High is sent as "High"; a
            // numeric value with no defined member is sent as its digits.
            postNot.Precedence = procedence.ToString();
            postNot.UsersList = userList;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications");
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its stack trace, so callers see
                // exactly what PostData raised: NotifyException for transport failures, any other
                // exception unchanged.
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Passing a bare null as the fifth argument does not compile, because it fits the UriLink,
        /// action-link list and string overloads equally well; cast it, e.g. (UriLink)null, to pick
        /// this one.
        /// </summary>
        public async Task<string> Send(string title, string message, Procedence procedence, IList<string> userList, Drarirel.Internal.Notify.Contracts.UriLink link)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.UsersList = userList;
            postNot.Link = link;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Targeted notification carrying a list of action link headers and no single link.
        /// </summary>
        public async Task<string> Send(string title, string message, Procedence procedence, IList<string> usersList, IList<Drarirel.Internal.Notify.Contracts.ActionLinksHeader> actionLink)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.UsersList = usersList;
            postNot.ActionLinks = actionLink;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// ReferenceId is always assigned here, so a caller cannot express "no reference" through
        /// this overload; passing 0 sends 0. Use an overload without the parameter to leave it at
        /// its default.
        /// </summary>
        public async Task<string> Send(string title, string message, Procedence procedence, IList<string> usersList, int referanceID)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.UsersList = usersList;           
            postNot.ReferenceId = referanceID;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Targeted notification carrying tag text only; a null tag needs a cast to string to
        /// select this overload over the link and action-link ones.
        /// </summary>
        public async Task<string> Send(string title, string message, Procedence procedence, IList<string> usersList, string tagText)
        {
            
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.UsersList = usersList;
            postNot.TagText = tagText;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Sets both the single link and the action link list, leaving reference id and tag text
        /// unassigned.
        /// </summary>
        public async Task<string> Send(string title, string message, Procedence procedence, IList<string> usersList, Drarirel.Internal.Notify.Contracts.UriLink link, IList<Drarirel.Internal.Notify.Contracts.ActionLinksHeader> actionLink)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.UsersList = usersList;
            postNot.Link = link;
            postNot.ActionLinks = actionLink; 

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Link plus reference id; as in every overload with an int id, that id is always assigned.
        /// </summary>
        public async Task<string> Send(string title, string message, Procedence procedence, IList<string> userList, Drarirel.Internal.Notify.Contracts.UriLink link, int referanceID)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.UsersList = userList;
            postNot.Link = link;
            postNot.ReferenceId = referanceID;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Action links plus reference id, with no single link and no tag text.
        /// </summary>
        public async Task<string> Send(string title, string message, Procedence procedence, IList<string> usersList, IList<Drarirel.Internal.Notify.Contracts.ActionLinksHeader> actionLink, int referanceID)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.UsersList = usersList;
            postNot.ActionLinks = actionLink;
            postNot.ReferenceId = referanceID;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Link plus tag text; arguments are matched by type, so the fifth and sixth positions must
        /// be a UriLink and then a string.
        /// </summary>
        public async Task<string> Send(string title, string message, Procedence procedence, IList<string> userList, Drarirel.Internal.Notify.Contracts.UriLink link, string tagText)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.UsersList = userList;
            postNot.Link = link;
            postNot.TagText = tagText;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Action links then tag text; the overload at 397 takes tag text before action links, so
        /// the order of arguments decides which overload is chosen.
        /// </summary>
        public async Task<string> Send(string title, string message, Procedence procedence, IList<string> usersList, IList<Drarirel.Internal.Notify.Contracts.ActionLinksHeader> actionLink, string tagText)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.UsersList = usersList;
            postNot.ActionLinks = actionLink;
            postNot.TagText = tagText;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Reference id plus tag text, with no link of either kind.
        /// </summary>
        public async Task<string> Send(string title, string message, Procedence procedence, IList<string> userList, int referanceID, string tagText)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.UsersList = userList;            
            postNot.ReferenceId = referanceID;
            postNot.TagText = tagText;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Every optional part except tag text is assigned.
        /// </summary>
        public async Task<string> Send(string title, string message, Procedence procedence, IList<string> usersList, Drarirel.Internal.Notify.Contracts.UriLink link, IList<Drarirel.Internal.Notify.Contracts.ActionLinksHeader> actionLink, int referanceID)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.UsersList = usersList;
            postNot.Link = link;
            postNot.ActionLinks = actionLink;
            postNot.ReferenceId = referanceID;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Every optional part except the reference id is assigned, so ReferenceId keeps its
        /// PostNotification default.
        /// </summary>
        public async Task<string> Send(string title, string message, Procedence procedence, IList<string> usersList, Drarirel.Internal.Notify.Contracts.UriLink link, IList<Drarirel.Internal.Notify.Contracts.ActionLinksHeader> actionLink, string tagText)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.UsersList = usersList;
            postNot.Link = link;
            postNot.ActionLinks = actionLink;
            postNot.TagText = tagText;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Every optional part except the action link list is assigned.
        /// </summary>
        public async Task<string> Send(string title, string message, Procedence procedence, IList<string> userList, Drarirel.Internal.Notify.Contracts.UriLink link, int referanceID, string tagText)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.UsersList = userList;
            postNot.Link = link;
            postNot.ReferenceId = referanceID;
            postNot.TagText = tagText;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Reference id, tag text and action links in that order, leaving only the single link
        /// unassigned.
        /// </summary>
        public async Task<string> Send(string title, string message, Procedence procedence, IList<string> userList, int referanceID, string tagText, IList<Drarirel.Internal.Notify.Contracts.ActionLinksHeader> actionLink)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.UsersList = userList;            
            postNot.ReferenceId = referanceID;
            postNot.TagText = tagText;
            postNot.ActionLinks = actionLink;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// The only Send overload that assigns all four optional parts; its parameter order is
        /// reference id, tag text, action links, link.
        /// </summary>
        public async Task<string> Send(string title, string message, Procedence procedence, IList<string> userList, int referanceID, string tagText, IList<Drarirel.Internal.Notify.Contracts.ActionLinksHeader> actionLink, Drarirel.Internal.Notify.Contracts.UriLink link)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.UsersList = userList;
            postNot.ReferenceId = referanceID;
            postNot.TagText = tagText;
            postNot.ActionLinks = actionLink;
            postNot.Link = link;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Global notification: UsersList is never assigned here or in any SendGlobal overload, and
        /// the request goes to the Global route instead; which users the service then reaches is
        /// decided by the service.
        /// </summary>
        public async Task<string> SendGlobal(string title, string message, Procedence procedence)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            

            try
            {
                // The route differs from Send only by the "/Global" suffix, and it is appended to
                // serviceHost the same way, so the same trailing-slash rule applies.
                statusMessage = await this.PostData(postNot, "api/notifications/Global");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Passing a bare null as the fourth argument is ambiguous among the UriLink, action-link
        /// list and string overloads and does not compile; an int overload cannot take null.
        /// </summary>
        public async Task<string> SendGlobal(string title, string message, Procedence procedence, Drarirel.Internal.Notify.Contracts.UriLink link)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.Link = link;
            

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications/Global");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Global notification with action link headers only.
        /// </summary>
        public async Task<string> SendGlobal(string title, string message, Procedence procedence, IList<Drarirel.Internal.Notify.Contracts.ActionLinksHeader> actionLink)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.ActionLinks = actionLink; 

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications/Global");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// The reference id is always assigned, so 0 is sent as 0 rather than left unset.
        /// </summary>
        public async Task<string> SendGlobal(string title, string message, Procedence procedence, int referanceID)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();                        
            postNot.ReferenceId = referanceID;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications/Global");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Global notification with tag text only; a null tag needs a cast to string to reach this
        /// overload.
        /// </summary>
        public async Task<string> SendGlobal(string title, string message, Procedence procedence, string tagText)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.TagText = tagText;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications/Global");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Global notification with both the single link and the action link list.
        /// </summary>
        public async Task<string> SendGlobal(string title, string message, Procedence procedence, Drarirel.Internal.Notify.Contracts.UriLink link, IList<Drarirel.Internal.Notify.Contracts.ActionLinksHeader> actionLink)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.Link = link;
            postNot.ActionLinks = actionLink; 

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications/Global");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Link plus reference id, leaving the action links and tag text unassigned.
        /// </summary>
        public async Task<string> SendGlobal(string title, string message, Procedence procedence, Drarirel.Internal.Notify.Contracts.UriLink link, int referanceID)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.Link = link;                        
            postNot.ReferenceId = referanceID;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications/Global");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Action links plus reference id, leaving the single link and tag text unassigned.
        /// </summary>
        public async Task<string> SendGlobal(string title, string message, Procedence procedence, IList<Drarirel.Internal.Notify.Contracts.ActionLinksHeader> actionLink, int referanceID)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.ActionLinks = actionLink;            
            postNot.ReferenceId = referanceID;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications/Global");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Link plus tag text, leaving the action links and reference id unassigned.
        /// </summary>
        public async Task<string> SendGlobal(string title, string message, Procedence procedence, Drarirel.Internal.Notify.Contracts.UriLink link, string tagText)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.Link = link;
            postNot.TagText = tagText;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications/Global");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Action links then tag text; the overload at 756 takes tag text before action links and
        /// also needs a reference id.
        /// </summary>
        public async Task<string> SendGlobal(string title, string message, Procedence procedence, IList<Drarirel.Internal.Notify.Contracts.ActionLinksHeader> actionLink, string tagText)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.ActionLinks = actionLink;
            postNot.TagText = tagText;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications/Global");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Reference id plus tag text, with neither kind of link.
        /// </summary>
        public async Task<string> SendGlobal(string title, string message, Procedence procedence, int referanceID, string tagText)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();            
            postNot.ReferenceId = referanceID;
            postNot.TagText = tagText;


            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications/Global");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Every optional part except tag text is assigned.
        /// </summary>
        public async Task<string> SendGlobal(string title, string message, Procedence procedence, Drarirel.Internal.Notify.Contracts.UriLink link, IList<Drarirel.Internal.Notify.Contracts.ActionLinksHeader> actionLink, int referanceID)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.Link = link;
            postNot.ActionLinks = actionLink;         
            postNot.ReferenceId = referanceID;
            

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications/Global");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Every optional part except the reference id is assigned.
        /// </summary>
        public async Task<string> SendGlobal(string title, string message, Procedence procedence, Drarirel.Internal.Notify.Contracts.UriLink link, IList<Drarirel.Internal.Notify.Contracts.ActionLinksHeader> actionLink, string tagText)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.Link = link;
            postNot.ActionLinks = actionLink;
            postNot.TagText = tagText;


            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications/Global");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Every optional part except the action link list; the fields are assigned in a different
        /// order from the parameters, which has no effect because each field is set exactly once.
        /// </summary>
        public async Task<string> SendGlobal(string title, string message, Procedence procedence, Drarirel.Internal.Notify.Contracts.UriLink link, int referanceID, string tagText)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.ReferenceId = referanceID;
            postNot.TagText = tagText;
            postNot.Link = link;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications/Global");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// Reference id, tag text and action links, leaving only the single link unassigned.
        /// </summary>
        public async Task<string> SendGlobal(string title, string message, Procedence procedence, int referanceID, string tagText, IList<Drarirel.Internal.Notify.Contracts.ActionLinksHeader> actionLink)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.ReferenceId = referanceID;
            postNot.TagText = tagText;
            postNot.ActionLinks = actionLink;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications/Global");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

        /// <summary>
        /// The only SendGlobal overload that assigns all four optional parts, taking them in the
        /// same order as the full Send overload at 421.
        /// </summary>
        public async Task<string> SendGlobal(string title, string message, Procedence procedence, int referanceID, string tagText, IList<Drarirel.Internal.Notify.Contracts.ActionLinksHeader> actionLink, Drarirel.Internal.Notify.Contracts.UriLink link)
        {
            string statusMessage = "";

            PostNotification postNot = new PostNotification();
            postNot.Title = title;
            postNot.Message = message;
            postNot.Precedence = procedence.ToString();
            postNot.ReferenceId = referanceID;
            postNot.TagText = tagText;
            postNot.ActionLinks = actionLink;
            postNot.Link = link;

            try
            {
                statusMessage = await this.PostData(postNot, "api/notifications/Global");
            }
            catch (Exception)
            {
                throw;
            }
            return statusMessage;
        }

    }
}
