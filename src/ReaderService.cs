/*
 * Signs in once at construction, then fetches feed items as author and title pairs using the
 * stored auth header.
 */
using System.Net;
using System.Text.Json.Nodes;

namespace Bridezo.Google.Reader
{
    record ReaderItem(string Author, string Title);

    class ReaderService : WebClient
    {
        public ReaderService(string username, string password, string source)
        {
            BaseAddress = Environment.GetEnvironmentVariable("GOOGLE_URL") ?? "https://www.google.com";
            var reply = UploadValues("/accounts/ClientLogin", new() { { "Email", username }, { "Passwd", password }, { "service", "reader" }, { "source", source } });
            // Keeps the text after the first "Auth=" in the reply; a reply without it throws
            // IndexOutOfRangeException.
            Headers["Authorization"] = "GoogleLogin auth=" + Encoding.GetString(reply).Split("Auth=")[1].Trim();
        }

        public IEnumerable<ReaderItem> GetFeedContent(string url, int count)
        {
            // The feed URL is escaped so it fits in one path segment, and count becomes the n
            // query value.
            return JsonNode.Parse(DownloadString("/reader/api/0/stream/contents/feed/" + Uri.EscapeDataString(url) + "?n=" + count))["items"].AsArray().Select(item => new ReaderItem((string)item["author"], (string)item["title"]));
        }
    }
}
