/*
 * Writes an HTTP request into a stream: the request line, one line per header field, a blank line,
 * then the body copied from MessageBodyStream. Header lines come out in Hashtable enumeration
 * order, which is not insertion order.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace PELTELOR.ENI.ENIClient
{
	class HttpRequest
	{
		public string	Method					= string.Empty;
		public string	RequestUri				= string.Empty;
		public int		MajorVersion			= -1;
		public int		MinorVersion			= -1;
		public Stream	MessageBodyStream;
		public Hashtable HeaderFields			= new Hashtable();


		public void Write(Stream stream)
		{
			if (stream == null)
				throw new ArgumentNullException("stream");

			// Write request line
			WriteString(stream, "{0} {1} HTTP/{2}.{3}\r\n",
				Method, RequestUri, MajorVersion, MinorVersion);

			// Write header fields
			foreach (DictionaryEntry de in HeaderFields)
			{
				string stKey = (string)de.Key;
				string stValue = (string)de.Value;

				// A field with an empty value is written as the key alone. Otherwise no space
				// follows the colon, for example "Content-Length:42".
				if (string.IsNullOrEmpty(stValue))
					WriteString(stream, "{0}\r\n",
						stKey);
				else
					WriteString(stream, "{0}:{1}\r\n", 
						stKey, stValue);
			}

			// End header
			WriteString(stream, "\r\n");

			// Write content
			byte[] buffer = new byte[32*1024];
			int nBytesRead;
			// The body is copied from MessageBodyStream's current position to its end, so the
			// caller must rewind it first.
			while ((nBytesRead = MessageBodyStream.Read(buffer, 0, buffer.Length)) > 0)
				stream.Write(buffer, 0, nBytesRead);
		}

		/// <summary>
		/// Write the given text into the stream - formatted as with String.Format() and using the ANSI encoding
		/// </summary>
		private static void WriteString(Stream stream, string stFormat, params object[] args)
		{
			byte[] aBytesStart = Encoding.Default.GetBytes(string.Format(stFormat, args));
			stream.Write(aBytesStart, 0, aBytesStart.Length);
		}
	}
}
