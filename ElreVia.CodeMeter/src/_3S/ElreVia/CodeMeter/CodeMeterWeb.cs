/*
 * Posts a license update request to a web service as a form and returns the response body as the
 * update string. CodeMeterDongle.Update supplies the dongle's remote context and then passes the
 * result to ExecuteUpdate.
 */
using System.Net;
using System.IO;
using System.Text;

namespace PELTELOR.ElreVia.CodeMeter
{
    /// <summary>
    /// Static functions for accessing the CodeMeter WebService
    /// </summary>
    public static class CodeMeterWeb
    {

        /// <summary>
        /// Gets the license update from the Central License Server for a given firmcode.
        /// The update string must be then given to CmExecuteRemoteUpdate to activate it.
        /// </summary>
        /// <param name="stTicketId">Ticket ID to access the Central License Server</param>
        /// <param name="firmCode">Firmcode for which the update is requested</param>
        /// <param name="stRemoteContext">Update Context, as returned by CodeMeterDongle.GetContext</param>
        /// <param name="stUrl">URL of the license update service</param>
        public static string PerformUpdate(string stTicketId, uint firmCode, string stRemoteContext, string stUrl)
        {
            // The values are inserted as they are; only the characters replaced below get escaped.
            string stPost = string.Format("ticketidentification={0}&firmcode={1}&context={2}", stTicketId, firmCode, stRemoteContext);
			// These replacements escape ; / ? : @ and + anywhere in the body, including inside the
			// ticket and context values; the & and = separators are not touched, so the fields
			// stay intact.
			stPost = stPost.Replace (";", "%3B");
			stPost = stPost.Replace ("/", "%2F");
			stPost = stPost.Replace ("?", "%3F");
			stPost = stPost.Replace (":", "%3A");
			stPost = stPost.Replace ("@", "%40");
			stPost = stPost.Replace ("+", "%2B");
			var request = (HttpWebRequest)WebRequest.Create(stUrl);

			request.Method = "POST";
            // The character count can serve as the byte count because ASCII encoding writes one
            // byte per character.
            request.ContentLength = stPost.Length;
            request.ContentType = "application/x-www-form-urlencoded";
			using (var requestStream = request.GetRequestStream ())
				requestStream.Write (Encoding.ASCII.GetBytes (stPost), 0, stPost.Length);

			string result;
			// GetResponse throws a WebException for HTTP error statuses, and Update reads that
			// exception's response body as the error text.
			using (var responseReader = new StreamReader (request.GetResponse ().GetResponseStream ())) {
				result = responseReader.ReadToEnd ();
			}

			return result;
        }
    }
}
