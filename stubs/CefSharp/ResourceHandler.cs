// Stand-in for the embedded Chromium browser: an answer to a request made from memory.
using System.IO;
using System.Net;
using System.Text;

namespace CefSharp
{
    /// <summary>
    /// This stub only holds a MIME type, a stream and a status and serves nothing. CefSharp's
    /// ResourceHandler implements IResourceHandler and hands the stream to Chromium as the
    /// response.
    /// </summary>
    public class ResourceHandler
    {
        public const string DefaultMimeType = "text/html";

        public string MimeType { get; set; } = DefaultMimeType;
        public Stream Stream { get; set; }
        public int StatusCode { get; set; } = 200;

        public static ResourceHandler FromString(string text, string fileExtension)
        {
            return FromString(text, Encoding.UTF8, true, System.Web.MimeMapping.GetMimeMapping("file" + fileExtension));
        }

        public static ResourceHandler FromString(string text, Encoding encoding = null, bool includePreamble = true, string mimeType = DefaultMimeType)
        {
            encoding = encoding ?? Encoding.UTF8;
            MemoryStream stream = new MemoryStream();
            if (includePreamble)
            {
                byte[] preamble = encoding.GetPreamble();
                stream.Write(preamble, 0, preamble.Length);
            }
            byte[] bytes = encoding.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            stream.Position = 0;
            return new ResourceHandler { MimeType = mimeType, Stream = stream };
        }

        public static ResourceHandler FromByteArray(byte[] data, string mimeType = null)
        {
            return new ResourceHandler { MimeType = mimeType ?? DefaultMimeType, Stream = new MemoryStream(data) };
        }

        public static ResourceHandler ForErrorMessage(string errorMessage, HttpStatusCode statusCode)
        {
            ResourceHandler handler = FromString(errorMessage);
            handler.StatusCode = (int)statusCode;
            return handler;
        }
    }
}
