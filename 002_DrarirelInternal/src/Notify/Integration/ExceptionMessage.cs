/*
 * Turns the status code of an HttpResponseMessage into a fixed English description. The
 * constructor copies the numeric status once into ResponseCode and does not keep the response.
 * StatusMessage later looks that number up in a switch. Success and redirect codes are mapped as
 * well as errors, and any code without a case returns "default message".
 */
using System.Net.Http;

namespace Drarirel.Internal.Notify.Integration
{
    /// <summary>
    /// Internal, so only code in the same assembly can create one.
    /// </summary>
    internal class ExceptionMessage
    {
        /// <summary>
        /// The only constructor always overwrites this initial 0 with the response's status number,
        /// and nothing changes it afterwards.
        /// </summary>
        int ResponseCode = 0;
        public ExceptionMessage(HttpResponseMessage response)
        {
            // Casting the HttpStatusCode enum yields its number even for values with no named
            // member, so an unlisted status like 429 still arrives as 429. A null response throws
            // NullReferenceException here.
            this.ResponseCode = (int)response.StatusCode;
        }

        /// <summary>
        /// Each call runs the switch on ResponseCode, so the result stays the same for the object's
        /// lifetime. For example, a 404 response yields the "could not be found" text.
        /// </summary>
        public string StatusMessage()
        {
            // Returned unchanged for any code without a case, such as 102, 207, 418, 429 or 599.
            string responseStatus = "default message";
            switch (ResponseCode)
            {

                // Informational codes; 102 has no case and gets the default text.
                case 100:
                    responseStatus = "The server has received the request headers, and the client should proceed to send the request body";
                    break;
                case 101:
                    responseStatus = "The requester has asked the server to switch protocols";
                    break;
                case 103:
                    responseStatus = "Used in the resumable requests proposal to resume aborted PUT or POST requests";
                    break;
                // Success codes run from 200 to 206 only; 207 and higher 2xx codes get the default
                // text.
                case 200:
                    responseStatus = "The request is OK (this is the standard response for successful HTTP requests)";
                    break;
                case 201:
                    responseStatus = "The request has been fulfilled, and a new resource is created ";
                    break;
                case 202:
                    responseStatus = "The request has been accepted for processing, but the processing has not been completed";
                    break;
                case 203:
                    responseStatus = "The request has been successfully processed, but is returning information that may be from another source";
                    break;
                case 204:
                    responseStatus = "The request has been successfully processed, but is not returning any content";
                    break;
                case 205:
                    responseStatus = "The request has been successfully processed, but is not returning any content, and requires that the requester reset the document view";
                    break;
                case 206:
                    responseStatus = "The server is delivering only part of the resource due to a range header sent by the client";
                    break;
                // Redirection codes; 305 has no case and gets the default text.
                case 300:
                    responseStatus = "A link list. The user can select a link and go to that location. Maximum five addresses  ";
                    break;
                case 301:
                    responseStatus = "The requested page has moved to a new URL ";
                    break;
                case 302:
                    responseStatus = "The requested page has moved temporarily to a new URL ";
                    break;
                case 303:
                    responseStatus = "The requested page can be found under a different URL";
                    break;
                case 304:
                    responseStatus = "Indicates the requested page has not been modified since last requested";
                    break;
                case 306:
                    responseStatus = "No longer used";
                    break;
                case 307:
                    responseStatus = "The requested page has moved temporarily to a new URL";
                    break;
                case 308:
                    responseStatus = "Used in the resumable requests proposal to resume aborted PUT or POST requests";
                    break;
                // Client errors run only from 400 to 417; every code from 418 to 499 gets the
                // default text.
                case 400:
                    responseStatus = "The request cannot be fulfilled due to bad syntax";
                    break;
                case 401:
                    responseStatus = "The request was a legal request, but the server is refusing to respond to it. For use when authentication is possible but has failed or not yet been provided";
                    break;
                case 402:
                    responseStatus = "Reserved for future use";
                    break;
                case 403:
                    responseStatus = "The request was a legal request, but the server is refusing to respond to it";
                    break;
                case 404:
                    responseStatus = "The requested page could not be found but may be available again in the future";
                    break;
                case 405:
                    responseStatus = "A request was made of a page using a request method not supported by that page";
                    break;
                case 406:
                    responseStatus = "The server can only generate a response that is not accepted by the client";
                    break;
                case 407:
                    responseStatus = "The client must first authenticate itself with the proxy";
                    break;
                case 408:
                    responseStatus = "The server timed out waiting for the request";
                    break;
                case 409:
                    responseStatus = "The request could not be completed because of a conflict in the request";
                    break;
                case 410:
                    responseStatus = "The requested page is no longer available";
                    break;
                case 411:
                    responseStatus = "The Content-Length is not defined. The server will not accept the request without it ";
                    break;
                case 412:
                    responseStatus = "The precondition given in the request evaluated to false by the server";
                    break;
                case 413:
                    responseStatus = "The server will not accept the request, because the request entity is too large";
                    break;
                case 414:
                    responseStatus = "The server will not accept the request, because the URL is too long. Occurs when you convert a POST request to a GET request with a long query information ";
                    break;
                case 415:
                    responseStatus = "The server will not accept the request, because the media type is not supported ";
                    break;
                case 416:
                    responseStatus = "The client has asked for a portion of the file, but the server cannot supply that portion";
                    break;
                case 417:
                    responseStatus = "The server cannot meet the requirements of the Expect request-header field";
                    break;
                // Server errors cover 500 to 505 and 511; codes 506 to 510 have no case.
                case 500:
                    responseStatus = "A generic error message, given when no more specific message is suitable";
                    break;
                case 501:
                    responseStatus = "The server either does not recognize the request method, or it lacks the ability to fulfill the request";
                    break;
                case 502:
                    responseStatus = "The server was acting as a gateway or proxy and received an invalid response from the upstream server";
                    break;
                case 503:
                    responseStatus = "The server is currently unavailable (overloaded or down)";
                    break;
                case 504:
                    responseStatus = "The server was acting as a gateway or proxy and did not receive a timely response from the upstream server";
                    break;
                case 505:
                    responseStatus = "The server does not support the HTTP protocol version used in the request";
                    break;
                case 511:
                    responseStatus = "The client needs to authenticate to gain network access";
                    break;

            }
            // Never null, since every path leaves either a case's text or the default in place.
            return responseStatus;
        }
    }
}
