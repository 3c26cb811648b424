/*
 * Parses an HTTP response from a seekable stream holding all bytes received so far. It returns
 * null while the data is still incomplete, so the caller can receive more and retry, and throws
 * HttpProtocolException when bytes contradict the expected format. It reads the status line, then
 * header lines up to a blank line, taking Content-Length from them. Once that many body bytes are
 * present, it returns the body chunks and leaves the stream just past the body.
 */
using System;
using System.Text;
using System.IO;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ENI.ENIClient
{
	class HttpParser
	{
		private Stream _responseStream;

		public HttpParser(Stream responseStream)
		{
			if (responseStream == null)
				throw new ArgumentNullException("responseStream");

			_responseStream = responseStream;
		}


		public HttpResponse ParseResponse()
		{
			HttpResponse response = new HttpResponse();
			int nNumber;
			string stToken;
			int nContentLength = 0;

			// Each call parses from the start, because Run reparses the whole buffer after every
			// block.
			_responseStream.Seek(0, SeekOrigin.Begin);

			if (!Literal("HTTP/")) return null;
			if (!Number(out nNumber)) return null;
			if (!Literal(".")) return null;
			if (!Number(out nNumber)) return null;
			if (!Space()) return null;
			// Only the status code is kept; the version numbers are read and discarded.
			if (Number(out nNumber)) response.StatusCode = nNumber; else return null;
			if (!Space()) return null;
			if (!Token(true, out stToken)) return null; // Explanation
			if (!LineBreak()) return null;

			while (true)
			{
				if (FollowsLineBreak())
					break;

				if (!Token(false, out stToken)) return null; // Key
				if (FollowsLiteral(":"))
				{
					if (!Literal(":")) return null;
					string st;
					if (!Token(true, out st)) return null;
					// An empty value at the end of the data may be a line that was cut off, so the
					// parser waits for more data.
					if (st.Trim().Length == 0 && _responseStream.Position >= _responseStream.Length) return null;
					// Leading spaces are accepted, so "Content-Length: 12" gives 12. A non-numeric
					// value makes Int32.Parse throw a FormatException.
					if (String.Compare(stToken, "Content-Length", true) == 0)
						nContentLength = Int32.Parse(st);
				}
				if (!LineBreak()) return null;
			}

			if (!LineBreak()) return null;

			// Without a Content-Length header the length stays 0, so the body is empty and the
			// receiver raises ContentMissingException.
			if (MessageBody(nContentLength))
			{
				long lBodyStart = _responseStream.Position;
				ChunkedMemoryStream stream = new ChunkedMemoryStream(_responseStream);
				stream.SetLength(nContentLength);
				response.MessageBodyChunks = stream.GetDataChunks();
				// The stream is left right after this response, at the bytes of a next one.
				_responseStream.Seek(lBodyStart + nContentLength, SeekOrigin.Begin);
				return response;
			}

			return null;
		}

		// On exception the responseStream is at the position of the exception
		// I.e. the literal matches on the part of the responseStream until 
		// exception occured. Ensure not to throw undesired exceptions!
		private bool Literal(string stLiteral)
		{
			bool bException;
			bool bReturn = Literal(stLiteral, out bException);
			if (bException)
				throw new HttpProtocolException("");
			return bReturn;
		}
		// On unknown exception bException is set true
		// On exception the responseStream is at the position of the exception
		// I.e. Use FollowsLiteral() to ensure no exception occured.
		private bool Literal(string stLiteral, out bool bException)
		{
			// Matching ignores case. Reaching the end of the data returns false without setting
			// the flag, while a differing byte sets it: against "HTTP/", the data "HT" is
			// incomplete but "HTTX" is an error.
			bException = false;
			for (int i = 0; i<stLiteral.Length; ++i)
			{
				int n = _responseStream.ReadByte();
				if (n < 0)
					return false;
				if (char.ToLower(stLiteral[i]) != char.ToLower((char)n))
				{
					bException = true;
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Reads consecutive digits and steps back onto the first non-digit. A value too large for
		/// an int, such as 99999999999, raises HttpProtocolException.
		/// </summary>
		private bool Number(out int nNumber)
		{
			StringBuilder stb = new StringBuilder(); 
			while (_responseStream.Position < _responseStream.Length)
			{
				char ch = (char)_responseStream.ReadByte();
				if (char.IsDigit(ch))
					stb.Append(ch);
				else
				{
					_responseStream.Seek(-1, SeekOrigin.Current);
					break;
				}
			}
			if (stb.Length == 0)
			{
				nNumber = 0;
				return false;
			}
			try {nNumber = Int32.Parse(stb.ToString()); return true;}
			catch {throw new HttpProtocolException("");}
		}

		private bool Space()
		{
			return Literal(" ");
		}

		/// <summary>
		/// In text mode only CR or LF ends the token, so "Not Found" keeps its space. In key mode
		/// whitespace and ':' also end it.
		/// </summary>
		private bool Token(bool bText, out string stToken)
		{
			StringBuilder stb = new StringBuilder(); 
			while (_responseStream.Position < _responseStream.Length)
			{
				char ch = (char)_responseStream.ReadByte();
				if (bText)
				{
					if (ch == 13 || ch == 10)
					{
						_responseStream.Seek(-1, SeekOrigin.Current);
						break;
					}
				}
				else
				{
					if (char.IsWhiteSpace(ch) || ch == 13 || ch == 10 || ch == ':')
					{
						_responseStream.Seek(-1, SeekOrigin.Current);
						break;
					}
				}
				stb.Append(ch);
			}
			stToken = stb.ToString();
			return stToken.Length > 0;
		}

		private bool LineBreak()
		{
			return Literal("\r\n");
		}

		private bool FollowsLineBreak()
		{
			return FollowsLiteral("\r\n");
		}

		/// <summary>
		/// The position is restored whether or not the literal matched, so this only looks ahead.
		/// </summary>
		private bool FollowsLiteral(string st)
		{
			long l = _responseStream.Position;
			try
			{
				bool bException;
				return Literal(st, out bException) && !bException;
			}
			finally
			{
				_responseStream.Seek(l, SeekOrigin.Begin);
			}
		}

		/// <summary>
		/// True once at least nLength bytes remain after the headers.
		/// </summary>
		private bool MessageBody(int nLength)
		{
			return nLength <= _responseStream.Length - _responseStream.Position;
		}
	}
}
