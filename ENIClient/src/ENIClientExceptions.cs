/*
 * Defines the exceptions that the ENI client raises when a reply is malformed, has an unexpected
 * status, has no body, or fails the handshake check. The communication thread passes each of them
 * to the callback's error handler.
 */
using System;

namespace PELTELOR.ENI.ENIClient
{
	/// <summary>
	/// Invalid HTTP response format
	/// </summary>
	public class HttpProtocolException : ApplicationException
	{
		/// <summary>
		/// Holds the text the parser objected to. The parser itself passes an empty string here.
		/// </summary>
		private string _stReceivedHttpFragment;

		public HttpProtocolException(string stReceivedHttpFragment) :
			base("Invalid HTTP format")
		{
			_stReceivedHttpFragment = stReceivedHttpFragment;
		}
		/// <summary>
		/// Returns the faulty data
		/// </summary>
		public string ReceivedHttpFragment { get { return _stReceivedHttpFragment; } }
	}

	/// <summary>
	/// Non-success http status
	/// </summary>
    public class HttpStatusException : ApplicationException
	{
		private int _nStatusCode;

		/// <summary>
		/// No message is passed to the base class, because Message is overridden to build its text
		/// from the status code.
		/// </summary>
		public HttpStatusException(int nStatusCode)
		{
			_nStatusCode = nStatusCode;
		}
		/// <summary>
		/// Returns the status as an integer
		/// </summary>
		public int StatusCode { get { return _nStatusCode; } }
		/// <summary>
		/// Returns the exception message
		/// </summary>
		public override string Message
		{
			get
			{
				// Success codes such as 200 and 204 are listed because the receiver raises this
				// exception for any status other than 200. Codes without a case fall to the
				// default branch: for example, 418 gives "HTTP status error: 418".
				switch (_nStatusCode)
				{
					case 100 : return "HTTP status error: 100 Continue";
					case 101 : return "HTTP status error: 101 Switching Protocols";
					case 200 : return "HTTP status error: 200 OK";
					case 201 : return "HTTP status error: 201 Created";
					case 202 : return "HTTP status error: 202 Accepted";
					case 203 : return "HTTP status error: 203 Non-Authoritative Information";
					case 204 : return "HTTP status error: 204 No Content";
					case 205 : return "HTTP status error: 205 Reset Content";
					case 206 : return "HTTP status error: 206 Partial Content";
					case 300 : return "HTTP status error: 300 Multiple Choices";
					case 301 : return "HTTP status error: 301 Moved Permanently";
					case 302 : return "HTTP status error: 302 Found";
					case 303 : return "HTTP status error: 303 See Other";
					case 304 : return "HTTP status error: 304 Not Modified";
					case 305 : return "HTTP status error: 305 Use Proxy";
					case 307 : return "HTTP status error: 307 Temporary Redirect";
					case 400 : return "HTTP status error: 400 Bad Reqest";
					case 401 : return "HTTP status error: 401 Unauthorized";
					case 402 : return "HTTP status error: 402 Payment Required";
					case 403 : return "HTTP status error: 403 Forbidden";
					case 404 : return "HTTP status error: 404 Not Found";
					case 405 : return "HTTP status error: 405 Method Not Allowed";
					case 406 : return "HTTP status error: 406 Not Acceptable";
					case 407 : return "HTTP status error: 407 Proxy Authentication Required";
					case 408 : return "HTTP status error: 408 Request Time-out";
					case 409 : return "HTTP status error: 409 Conflict";
					case 410 : return "HTTP status error: 410 Gone";
					case 411 : return "HTTP status error: 411 Length Required";
					case 412 : return "HTTP status error: 412 Precondition Failed";
					case 413 : return "HTTP status error: 413 Request Entity Too Large";
					case 414 : return "HTTP status error: 414 Request-URI Too Large";
					case 415 : return "HTTP status error: 415 Unsupported Media Type";
					case 416 : return "HTTP status error: 416 Requested range not satisfiable";
					case 417 : return "HTTP status error: 417 Expectation Failed";
					case 500 : return "HTTP status error: 500 Internal Server Error";
					case 501 : return "HTTP status error: 501 Not Implemented";
					case 502 : return "HTTP status error: 502 Bad Gateway";
					case 503 : return "HTTP status error: 503 Service Unavailable";
					case 504 : return "HTTP status error: 504 Gateway Time-out";
					case 505 : return "HTTP status error: 505 HTTP Version not supported";
					default : return "HTTP status error: " + _nStatusCode;
				}
			}
		}
	}

	/// <summary>
	/// Response had no content
	/// </summary>
    public class ContentMissingException : ApplicationException
	{
		/// <summary>
		/// The constructor is internal, so only the client assembly raises this exception. The
		/// receiver raises it when a 200 reply has an empty first body chunk.
		/// </summary>
		internal ContentMissingException() :
			base("Content missing")
		{}
	}

	/// <summary>
	/// Handshake mismatch
	/// </summary>
    public class HandshakeException : ApplicationException
	{
		/// <summary>
		/// Raised when the handshake reply cannot be parsed, has the wrong root element, names
		/// another user, or lacks a fingerprint.
		/// </summary>
		internal HandshakeException() :
			base("Handshake failed")
		{}
	}
}
