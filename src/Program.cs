/*
 * Reads a username and password from the console, opens a reader service with them, and prints the
 * author and title of each item it returns for one feed when asked for five.
 */
#:include ReaderService.cs
using System;
using System.Linq;
using Bridezo.Google.Reader;

namespace Bridezo.Google.App
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("");
            Console.Write(" Enter your Google username: ");
            var username = Console.ReadLine();
            Console.Write(" Enter your password: ");
            var password = Console.ReadLine();

            // The using block disposes the service when printing ends, even if a call throws.
            using (ReaderService service = new ReaderService(username, password, "Bridezo.Google.App"))
            {
                Console.WriteLine("");
                Console.WriteLine(" Last 5 articles from the Example Blog: ");
                foreach (ReaderItem item in service.GetFeedContent("http://blog.example/syndication.axd?format=rss", 5))
                    Console.WriteLine("  - " + item.Author + ": " + item.Title);
            }

            // Holds the console open until Enter is pressed.
            Console.ReadLine();
        }
    }
}
