using System;
using System.Linq;
using System.Threading.Tasks;
using Drarirel.Internal.Notify.Integration;

namespace Drarirel.Internal.Notify.Example
{
    /// <summary>
    /// Sends one notification with HIGH precedence: to the listed users, or to everyone when none
    /// is listed, and prints the status text that the library returns.
    /// </summary>
    class Program
    {
        static async Task Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.WriteLine("Usage : example <serviceHost> <appId> <apiKey> <title> <message> [user ...]");
                return;
            }
            Notification notification = new Notification(args[1], args[2], args[0]);
            string[] users = args.Skip(5).ToArray();
            try
            {
                string status = users.Length > 0
                    ? await notification.Send(args[3], args[4], Procedence.HIGH, users)
                    : await notification.SendGlobal(args[3], args[4], Procedence.HIGH);
                Console.WriteLine(status);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
