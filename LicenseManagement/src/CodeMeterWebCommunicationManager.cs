/*
 * Sends form posts to the licence server's gateway pages and returns the answer's text. Initialize
 * stores the base address and the one-argument Post overload uses it. The internal three-argument
 * Post takes the address explicitly, which is how CmCommunicationManager posts to its own server.
 * GetTicketInformation reads the answer as XML, while GetContextUpdateFileAgain returns the answer
 * unchanged. Initialize must run before either of them, or Post throws.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;

namespace PELTELOR.ElreVia.LicenseManagement
{
    /// <summary>
    /// The client of the licence server's gateway: form posts, answered with the ticket's
    /// information as XML; a refusal comes as the server's text.
    /// </summary>
    public static class CodeMeterWebCommunicationManager
    {
        private static string s_stUrl;

        /// <summary>Sets the gateway's address; temporary files would be named by getTemporaryFile.</summary>
        public static void Initialize(string stUrl, Func<string, string> getTemporaryFile)
        {
            // The trailing slash lets page names be appended directly, so a base ending in ":8090"
            // becomes ":8090/" and "getTicketInformation.php" follows as a path segment.
            s_stUrl = stUrl.EndsWith("/") ? stUrl : stUrl + "/";
        }

        public static TicketInformation GetTicketInformation(string stTicketId)
        {
            string stAnswer = Post("getTicketInformation.php", "ticketidentification=" + Uri.EscapeDataString(stTicketId));
            using (var reader = new StringReader(stAnswer))
                return (TicketInformation)new XmlSerializer(typeof(TicketInformation)).Deserialize(reader);
        }

        /// <summary>The licence update file of the ticket's activation on the container (account) once more.</summary>
        public static void GetContextUpdateFileAgain(string stTicketId, string stAccount, string stUrl, out string stContextUpdateFile)
        {
            stContextUpdateFile = Post("getContextUpdateFileAgain.php", "ticketidentification=" + Uri.EscapeDataString(stTicketId) + "&cmboxserial=" + Uri.EscapeDataString(stAccount));
        }

        private static string Post(string stPage, string stForm) => Post(s_stUrl, stPage, stForm);

        internal static string Post(string stUrl, string stPage, string stForm)
        {
            if (stUrl == null)
                throw new InvalidOperationException("No licence server is set.");
            var request = (HttpWebRequest)WebRequest.Create(stUrl + stPage);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // The form is sent as ASCII. Callers build it from percent-escaped values and digits.
            // ContentLength must be set before the request stream is opened.
            byte[] body = Encoding.ASCII.GetBytes(stForm);
            request.ContentLength = body.Length;
            try
            {
                using (var stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                    return reader.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // Only a failure that carries a response, such as an HTTP error status, reaches
                // this point. It is rethrown with the server's body as the message and the
                // original as inner exception. Failures without a response, such as a refused
                // connection, do not match the filter and propagate unchanged.
                using (var reader = new StreamReader(ex.Response.GetResponseStream()))
                    throw new WebException(reader.ReadToEnd(), ex, ex.Status, ex.Response);
            }
        }
    }
}
