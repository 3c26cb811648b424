/*
 * A WebClient whose FTP requests use active mode and a configurable timeout.
 */
namespace PELTELOR.ElreVia.PackageManagementUI
{
    using System.Net;

    public class FTPWebclient : WebClient
    {
        public FTPWebclient(int timeOut)
        {
            this.TimeOut = timeOut;

        }

        public int TimeOut { get; set; }
        protected override WebRequest GetWebRequest(System.Uri address)
        {
            // The address must be ftp, or this cast throws InvalidCastException.
            FtpWebRequest request = (FtpWebRequest)base.GetWebRequest(address);
            // Active mode: the server opens the data connection back to this client.
            request.UsePassive = false;
            // Milliseconds, applied to every request this client creates.
            request.Timeout = TimeOut;
            return request;
        }


    }
}
