using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace PELTELOR.ElreVia.LicenseManagement
{
    /// <summary>
    /// The licence server as a container's licences are activated and returned over it: the ticket's
    /// information, the update files for a container's context, the return of licences and its
    /// confirmation. Each is a form post to the server's gateway; a refusal is thrown with the server's text.
    /// </summary>
    public class CmCommunicationManager
    {
        private string _stUrl;

        public CmCommunicationManager(string stUrl)
        {
            SetUrls(stUrl);
        }

        public void SetUrls(string stUrl)
        {
            _stUrl = stUrl.EndsWith("/") ? stUrl : stUrl + "/";
        }

        public ITicketInformation GetTicketInformation(string stTicketId)
        {
            string stAnswer = Post("getTicketInformation.php", Form(stTicketId));
            using (var reader = new StringReader(stAnswer))
                return (TicketInformation)new XmlSerializer(typeof(TicketInformation)).Deserialize(reader);
        }

        /// <summary>The server's updates of the context for the ticket's licences, each in a temporary file.</summary>
        public void CreateContextUpdateFile(string stTicketId, IEnumerable<uint> firmCodes, IEnumerable<int> licenseIds, string stContext, out IList<string> updateFiles)
        {
            updateFiles = Files(Post("createContextUpdateFile.php", Form(stTicketId, firmCodes, licenseIds) + "&context=" + Uri.EscapeDataString(stContext)));
        }

        /// <summary>The same for all the ticket's licences of the firm codes.</summary>
        public void CreateContextUpdateFile(string stTicketId, HashSet<uint> firmCodes, string stContext, out IList<string> updateFiles)
        {
            updateFiles = Files(Post("createContextUpdateFile.php", Form(stTicketId, firmCodes, null) + "&context=" + Uri.EscapeDataString(stContext)));
        }

        /// <summary>Returns the licences; the server's update of the context, which takes them from the container, is written into a temporary file.</summary>
        public void ReturnLicense(string stTicketId, uint nFirmCode, IList<int> licenseIds, string stContext, out string stUpdateFile)
        {
            stUpdateFile = Files(Post("returnLicense.php", Form(stTicketId, new[] { nFirmCode }, licenseIds) + "&context=" + Uri.EscapeDataString(stContext))).Single();
        }

        /// <summary>Tells the server the container's context after the return.</summary>
        public void Confirm(string stTicketId, uint nFirmCode, IList<int> licenseIds, string stContext)
        {
            Post("confirm.php", Form(stTicketId, new[] { nFirmCode }, licenseIds) + "&context=" + Uri.EscapeDataString(stContext));
        }

        private string Post(string stPage, string stForm) => CodeMeterWebCommunicationManager.Post(_stUrl, stPage, stForm);

        private static string Form(string stTicketId, IEnumerable<uint> firmCodes = null, IEnumerable<int> licenseIds = null)
        {
            string stForm = "ticketidentification=" + Uri.EscapeDataString(stTicketId);
            if (firmCodes != null)
                stForm += "&firmcodes=" + string.Join(",", firmCodes);
            if (licenseIds != null)
                stForm += "&licenseids=" + string.Join(",", licenseIds);
            return stForm;
        }

        /// <summary>The update files of the answer: their texts are separated by empty lines.</summary>
        private static IList<string> Files(string stAnswer)
        {
            var files = new List<string>();
            foreach (string stUpdate in stAnswer.Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string stFile = LicenseHelper.GetTemporaryAbsoluteFilename("Update_" + Guid.NewGuid().ToString("N") + ".WibuCmRaU");
                File.WriteAllText(stFile, stUpdate);
                files.Add(stFile);
            }
            return files;
        }
    }
}
