/*
 * Holds a parsed reply: its status code and body byte chunks.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ENI.ENIClient
{
	class HttpResponse
	{
		public int		StatusCode;
		public List<byte[]>	MessageBodyChunks;
	}
}
