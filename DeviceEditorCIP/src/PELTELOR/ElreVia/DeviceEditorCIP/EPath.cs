/*
 * Holds a CIP path as a list of segments, each keeping its header as a three-bit type and a
 * five-bit format plus the following bytes as hex text, and converts between that list and text.
 * SetEPath parses space-separated hex, quoted text, IEC arrays such as [16#20,16#04] or ANSI text
 * into segments, and accepts Param or ProxyParam placeholders among the bytes. ResolvePlaceholders
 * later replaces those placeholders with EDS parameter bytes. ToString and GetIECArray rebuild
 * text from the segments, and Equals and GetHashCode compare that text. GetCIPObjects reads class,
 * instance, connection-point and attribute values back out of the logical segments, and the padded
 * or packed mode decides where pad bytes are expected and written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Text;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
	[Serializable]
	public class EPath
	{
		/// <summary>
		/// Null until SetEPath succeeds or AppendLogicalSegment creates it; AppendEPath adds to it
		/// without creating it. Header bytes are not stored here but rebuilt from eType and
		/// byFormat.
		/// </summary>
		public List<CIPSegment> Segments;
	
		//returns number of bytes 
		public uint Length
		{
			get
			{
				uint length = 0;
				if(Segments == null || Segments.Count == 0)
					return 0;
				// Each segment adds one header byte plus one byte per stored entry; e.g. "20 04 24
				// 01" has two segments of one entry each, giving 4. A placeholder entry counts as
				// one byte.
				length = (uint)Segments.Count;	//add 1 byte per segment
				foreach(CIPSegment cipSegment in Segments)
				{
					length += (uint)cipSegment.astSegment.Count;
				}
				return length;
			}
		}
		
		public bool bIsPadded
		{
			get
			{
				if(ePathType == EPathType.PADDED)
					return true;
				else
					return false;
			}
		}
		
		/// <summary>
		/// SetEPath overwrites this from its bPacked argument before parsing, even when parsing
		/// then returns false.
		/// </summary>
		private EPathType ePathType = EPathType.PACKED;

		/// <summary>
		/// The values match the top three bits of a header byte, so (header &amp; 0xE0) &gt;&gt; 5
		/// maps straight onto this enum.
		/// </summary>
		public enum CIPSegmentType : byte
		{
			PORT_SEGMENT = 0,
			LOGICAL_SEGMENT = 1,
			NETWORK_SEGMENT = 2,
			SYMBOLIC_SEGMENT = 3,
			DATA_SEGMENT = 4,
			CONSTRUCTED_DATATYPE = 5,
			ELEMENTARY_DATATYPE = 6
		}
		
		/// <summary>
		/// Values are the logical type as kept in bits 2 to 4 of byFormat; shifted left by two,
		/// INSTANCE gives 0x04 and with segment type 1 the header 0x24.
		/// </summary>
		public enum LogicalSegmentType : byte
		{
			CLASS = 0,
			INSTANCE = 1,
			CONNECTIONPOINT = 3,
			ATTRIBUTE = 4
		}
		
		/// <summary>
		/// Size codes in bits 0 and 1 of a logical segment's byFormat: one, two or four value
		/// bytes.
		/// </summary>
		public enum LogicalFormatType : byte
		{
			BYTE = 0,
			WORD = 1,
			DWORD = 2
		}
		
		public enum EPathType
		{
			PADDED = 0,
			PACKED = 1
		}

		public EPath()
		{
		}
		
		public EPath(EPathType ePathType)
		{
			this.ePathType = ePathType;
		}


		#region Set EPath
		
		public bool SetEPath(string stLine, bool bPacked)
		{
			return SetEPath(stLine, bPacked, false);
		}

		/// <summary>
		/// Replaces Segments only on success; an unparsable token, undefined segment type,
		/// truncated segment, nonzero pad byte or any exception returns false and leaves Segments
		/// as it was, while ePathType and IsNullString are already updated. stLine must not be
		/// null.
		/// </summary>
		public bool SetEPath(string stLine, bool bPacked, bool isAnsiText)
		{
			IsNullString = false;
			int i = 0;
			List<CIPSegment> listSegments = new List<CIPSegment>();
			List<string> listValues = new List<string>();
			stLine = stLine.Trim();
			
			ePathType = bPacked ? EPathType.PACKED : EPathType.PADDED;
			
			try
			{
				// The keyword stands for an empty ANSI data segment: header 0x91 is segment type 4
				// with format 17, followed by length 0.
				if (stLine.Equals("SYMBOL_ANSI", StringComparison.InvariantCultureIgnoreCase))
				{
					stLine = "91 00";
				}

				// Text is lowercased and encoded with the default code page into a 91 header, a
				// length byte, the bytes and a 00 pad for an odd count; e.g. "Ab" gives "91 02 61
				// 62". Text over 255 bytes prints a three-digit length, which the byte reader
				// below rejects.
				if (isAnsiText)
				{
					if (string.IsNullOrEmpty(stLine))
					{
						return false;
					}
					stLine = stLine.ToLowerInvariant();
					var b = Encoding.Default.GetBytes(stLine);
					var sb = new StringBuilder(string.Format("91 {0}", b.Count().ToString("X2")));
					foreach (byte c in b)
					{
						sb.Append(" ");
						sb.Append(c.ToString("X2"));
					}
					if (b.Count() % 2 != 0)
					{
						sb.Append(" 00");
					}
					stLine = sb.ToString();
				}

				// IEC array form as GetIECArray writes it: 16#-prefixed entries keep their digits
				// as written, others are read as decimal and stored as lowercase hex without zero
				// fill (12 becomes "c"), and non-numeric ones become "0". A one-element list, such
				// as a lone "[Param1]", returns false.
				if(stLine.StartsWith("[") && stLine.EndsWith("]"))
				{
					stLine = stLine.TrimStart('[').TrimEnd(']');
					listValues = new List<string>(stLine.Split(','));
					if(listValues.Count > 1)
					{
						for (int j = 0; j < listValues.Count; j++)
						{
							listValues[j] = listValues[j].Trim();
							if (listValues[j].StartsWith("16#"))
								listValues[j] = listValues[j].Remove(0, 3).TrimStart();
							else
							{
								byte bDummy = 0;
								byte.TryParse(listValues[j], out bDummy);
								listValues[j] = bDummy.ToString("x");
							}
						}
						// The list holds the bytes: nothing is left to read byte by byte below.
						stLine = string.Empty;
					}
					else
						return false;
				}
				else
				{
					// A surrounding pair of quotes is removed and escapes inside are resolved.
					// Empty text then sets IsNullString, skips byte reading and fails at the
					// empty-list check, so the caller gets false with IsNullString true.
					string p2 = stLine;
					if(p2.StartsWith("\"") && p2.EndsWith("\""))
					{
						p2 = p2.Remove(0, 1);
						p2 = p2.Remove(p2.Length - 1, 1);
						p2 = Regex.Unescape(p2);
					}
					if (String.IsNullOrEmpty(p2))
					{
						IsNullString = true;
					}
					else
					{
						stLine = p2;
					}
				}

				// Each space-separated token must be a hex byte of one or two digits, a single
				// digit gaining a leading zero, or a placeholder kept as written; "0FF" parses but
				// is rejected by its length.
				if (!IsNullString)
				{
					//Einzelbytewerten einlesen
					foreach (string x in stLine.Split(' '))
					{
						byte b = 0;
						string s = string.Empty;
						bool g = false;
						if (x=="") continue;
						if (!byte.TryParse(x, NumberStyles.AllowHexSpecifier, null, out b))
						{
							if (!TryParsePlaceholder(x, out s, out g))
							{
								return false;
							}
							else
							{
								//x ist ein gültiger Platzhalter, füge ihn zur Liste der Segmente hinzu
								listValues.Add(x);
							}
						}
						else
						{
							//x ist ein Byte, überprüfe
							if (x.Length == 2)
								listValues.Add(x);
							else if (x.Length == 1)
								listValues.Add("0" + x);
							else
								return false;
						}
					}
				}
				
				//Car Tag	02	20	00	24	01	03	20	04	24	01	2C
				//	02	20	00	24	01	03	20	04	24	01	2C	66	65

				if (listValues.Count == 0)
                {
                    return false;
                }

				// Each case copies the tokens belonging to the segment that starts at k and leaves
				// k on its last token, so k++ reaches the next header. Running past the end or
				// parsing a placeholder as a header or length throws and ends in the catch.
				for(int k = 0; k < listValues.Count; k++)
                {
					byte bFirstByte = Byte.Parse(listValues[k], NumberStyles.AllowHexSpecifier);
					List<string> list = new List<string>();
					CIPSegment seg = new CIPSegment();
					byte byNumbOfBytes = 0;
					byte interpreteFirstByte = 0;

					// E.g. header 0x24 = 001 00100 gives type 1 (logical) and format 0x04; type 7
					// is not defined, so headers from 0xE0 up return false.
					interpreteFirstByte = (byte)((bFirstByte & 224) >> 5);		//1 1 0 1 0 0 0 0 & 11100000 /2^5= 1 1 0
					if (Enum.IsDefined(typeof(CIPSegmentType), interpreteFirstByte))
						seg.eType = (CIPSegmentType)interpreteFirstByte;		//CIP Segment Type bestimmen
					else
						return false;
					seg.byFormat = (byte)(bFirstByte & 31);			//bFirstByte & 00011111							Beispiel FirstByte = 1 1 0 1 0 0 0 0 & 00011111 = 0 0 0 0 0 0 0 0
					switch (seg.eType)
					{
						// Format bit 4 means a size byte follows, so the count is that size plus
						// the size byte itself; otherwise one address byte. All four low bits set
						// adds two bytes. An odd total needs a 00 pad even in packed paths: 12 05
						// plus five address bytes is 7 bytes and takes a pad, while 01 00 takes
						// none.
						case CIPSegmentType.PORT_SEGMENT:
							//interpret port segment
							if ((seg.byFormat & 16) != 0)                   //2 Bytes Byte-Length
							{
								byNumbOfBytes = Byte.Parse(listValues[k + 1], NumberStyles.AllowHexSpecifier);
								byNumbOfBytes += 1;

							}
							else
							{
								byNumbOfBytes = 1;

							}
							if ((seg.byFormat & 0x0F) == 0x0F) byNumbOfBytes += 2;      //Extended Link Address in Byte String!
							for (i = k + 1; i < (k + 1 + byNumbOfBytes); i++)
							{
								if (listValues.Count == 0 || i > (listValues.Count - 1))
								{
									return false;
								}
								else
								{
									list.Add(listValues[i]);
								}
							}
							k = i - 1;

							if (((byNumbOfBytes + 1) % 2) != 0)
							{
								if (Byte.Parse(listValues[++k], NumberStyles.AllowHexSpecifier) == 0)
								{
									list.Add("00");

								}
								else
								{
									return false;
								}
							}
							seg.astSegment = list;

							break;
						// Bits 2 to 4 of the format give the logical type and bits 0 and 1 the
						// size code; codes 0, 1 and 2 mean one, two and four bytes, and 3 returns
						// false. Type 5 with code 0 must be followed by 04 and takes nine tokens,
						// that 04 included; type 6 with code 0 takes one.
						case CIPSegmentType.LOGICAL_SEGMENT:
							//interpret logical segment
							//remember: only padded EPaths can contain 2 Byte logical values.
							byte bLogicalType = (byte)((seg.byFormat & 28) >> 2);
							byNumbOfBytes = (byte)((seg.byFormat) & 3);
							if(bLogicalType == 5)				//Special Symbolic Segment
                            {
								if(byNumbOfBytes == 0)
                                {
									if(Byte.Parse(listValues[k + 1], NumberStyles.AllowHexSpecifier) == 4)
                                    {
										byNumbOfBytes = 9;
                                    }
                                    else
                                    {
										return false;
                                    }
                                }
                                else
                                {
									return false;
                                }
                            }
                            else if(bLogicalType == 6)				//Special Electronic Key Segment
                            {
								if(byNumbOfBytes == 0)
                                {
									byNumbOfBytes = 1;
                                }
                                else
                                {
									return false;
                                }
                            }
							else
                            {
								switch (byNumbOfBytes)
								{
									case 0:
										byNumbOfBytes = 1;
										break;
									case 1:
										byNumbOfBytes = 2;
										break;
									case 2:
										byNumbOfBytes = 4;
										break;
									default:
										return false;
								}
                            }

							//Bei gepaddetem Pfad für 2-Byteparameter 1 Nullbyte einfügen, damit die folgenden Parameter an Bytegrenze starten
							if (bIsPadded && ((byNumbOfBytes + 1) % 2) != 0)
							{
								byte x = 0;
								string s = listValues[++k];
								if (Byte.TryParse(s, NumberStyles.AllowHexSpecifier, new NumberFormatInfo(), out x))
								{
									if (x == 0)
									{
										list.Add("00");
									}
									else
									{
										return false;
									}
								}
								else
								{
									string placeholderKey = string.Empty;
									bool b = false;
									if (TryParsePlaceholder(s, out placeholderKey, out b))
									{
										// A placeholder in the pad position becomes the whole
										// segment content, and the segment is added as it is.
										seg.astSegment = new List<string>() { s};
										// This leaves the switch, so the segment is still added at
										// the end of the loop body.
										break;
									}
									else
									{
										return false;
									}
								}
							}
							// A placeholder among the value bytes replaces what was collected if
							// at most one entry came before it. k then rests on the placeholder,
							// so tokens written after it are read as the next header.
							for (i = k + 1; i < (k + 1 + byNumbOfBytes); i++)
							{
								if (i > (listValues.Count - 1))
								{
									return false;
								}
								else
								{
									string placeholderKey = string.Empty;
									bool b = false;
									string x = listValues[i];
									if(TryParsePlaceholder(x, out placeholderKey, out b))
                                    {
                                        if (list.Count > 1) 
										{ 
											return false; 
										}
										list.Clear();
										list.Add(x);
										i += 1;	//because no other segments can follow in this parameter
										break;
                                    }
									list.Add(x);
								}
							}
							k = i - 1;
							seg.astSegment = list;
							break;
						// Without format bit 4 there is one data byte; with it the next byte
						// counts words, so 50 02 takes the count byte plus four data bytes, five
						// tokens.
						case CIPSegmentType.NETWORK_SEGMENT:
							//interpret network segment
							if ((seg.byFormat & 16) == 0)                   //2 Bytes Byte-Length
							{
								byNumbOfBytes = 1;
							}
							else
							{
								byNumbOfBytes = Byte.Parse(listValues[k + 1], NumberStyles.AllowHexSpecifier);
								byNumbOfBytes *= 2;
								byNumbOfBytes += 1;
							}

							for (i = k + 1; i < (k + 1 + byNumbOfBytes); i++)
							{
								if (listValues.Count == 0 || i > (listValues.Count - 1))
								{
									return false;
								}
								else
								{
									list.Add(listValues[i]);
								}
							}
							k = i - 1;
							seg.astSegment = list;
							break;

						// Format 0 is the extended form: the next byte's top bits choose double
						// (1) or triple (2) size for the count in its low five bits, or for 6 a
						// numeric code 6, 7 or 8 meaning one, two or four bytes; one more covers
						// that byte. Any other format is the length itself, so 63 61 62 63 takes
						// three tokens. No pad is read.
						case CIPSegmentType.SYMBOLIC_SEGMENT:
							//interpret symbolic segment with [ANSI] Extended Symbol
							if (seg.byFormat == 0)
							{
								byte b2 = Byte.Parse(listValues[k + 1], NumberStyles.AllowHexSpecifier);
								byte bSegmentType = (byte)((b2 & 224) >> 5);
								byNumbOfBytes = (byte)(b2 & 31);

								if(bSegmentType == 1)
                                {
									byNumbOfBytes *= 2;
                                }
                                else if(bSegmentType == 2)
                                {
									byNumbOfBytes *= 3;
                                }
								else if(bSegmentType == 6)	//Electronic Key Segment
                                {
									if (byNumbOfBytes == 6)
									{
										byNumbOfBytes = 1;
									}
									else if (byNumbOfBytes == 7)
									{
										byNumbOfBytes = 2;
									}
									else if (byNumbOfBytes == 8)	//Data left
									{
										byNumbOfBytes = 4;
									}
									else
									{
										return false;
									}
                                }
                                else
                                {
									return false;
                                }

								byNumbOfBytes += 1;	//include Symbolic segment header byte
							}
							else
							{
								byNumbOfBytes = seg.byFormat;						//number of bytes is in byte 1
							}

							for (i = (k + 1); i < (k + 1 + byNumbOfBytes); i++)
							{
								if (listValues.Count == 0 || i > (listValues.Count - 1))
								{
									return false;
								}
								else
								{
									list.Add(listValues[i]);
								}
							}
							k = i - 1;
							seg.astSegment = list;
							break;

						// The length token is stored as the first entry. Format 0 counts words, so
						// 80 02 takes four data bytes; format 17 (header 91) counts bytes and
						// requires a 00 pad after an odd count, as in 91 03 61 62 63 00.
						case CIPSegmentType.DATA_SEGMENT:
							bool padByte = false;
							byNumbOfBytes = Byte.Parse(listValues[++k], NumberStyles.AllowHexSpecifier);
							list.Add(listValues[k]);//Add number of data bytes
							if (seg.byFormat == 0)
							{
								//simple data segment interpretation
								byNumbOfBytes *= 2;//Datalength is espressed in WORDS
							}
							else if (seg.byFormat == 17)
							{
								//ANSI segment interpretation
								padByte = true;//ANSI data segment must be padded if number of bytes is odd
							}
							else
							{
								return false;
							}

							k++;//go to next byte
							for (i = k; i < (k + byNumbOfBytes); i++)
							{
								if (i > (listValues.Count - 1))
								{
									return false;
								}
								else
								{
									list.Add(listValues[i]);
								}
							}
							k = i - 1;
							if (padByte && (byNumbOfBytes % 2)!=0)
							{
								if (Byte.Parse(listValues[++k], NumberStyles.AllowHexSpecifier) != 0)
								{
									return false;//padding byte is not 0
								}
								else
								{
									list.Add("00");
								}
							}
							seg.astSegment = list;
							break;

						case CIPSegmentType.CONSTRUCTED_DATATYPE:
							//interpret constructed datatype segment
							return false;
						case CIPSegmentType.ELEMENTARY_DATATYPE:
							//interpret elemantary datatype segment
							return false;
						default:
							//invalid byte
							return false;
					}
					listSegments.Add(seg);
                }

			}
			catch
			{
				return false;
			}
			
			// Reached only when every segment parsed, so Segments is replaced as a whole.
			Segments = listSegments;
			this.ePathType = bIsPadded ? 0 : EPathType.PACKED;
			return true;

		}

		#region Try Parse Placeholder

		/// <summary>
		/// Accepts a token that, trimmed and stripped of surrounding brackets, begins with Param or
		/// ProxyParam in any case; brackets set global to false, otherwise true. placeholderKey is
		/// the text without brackets, e.g. "[param2]" gives "param2", and is empty on false. Only
		/// the prefix is checked, so "Parameter" also counts.
		/// </summary>
		public static bool TryParsePlaceholder(string segment, out string placeholderKey, out bool global)
		{
			bool bResult = false;

			segment = segment.Trim();
			if(segment.StartsWith("[", StringComparison.InvariantCultureIgnoreCase) && segment.EndsWith("]", StringComparison.InvariantCultureIgnoreCase))
			{
				global = false;
				segment = segment.TrimStart('[');
				segment = segment.TrimEnd(']');
			}
			else
			{
				global = true;
			}

			// ProxyParam needs its own test, since it does not begin with Param.
			if (segment.StartsWith("Param", StringComparison.InvariantCultureIgnoreCase) || segment.StartsWith("ProxyParam", StringComparison.InvariantCultureIgnoreCase))
			{
				placeholderKey = segment.Trim();
				bResult = true;
			}
			else
            {
				placeholderKey = string.Empty;
			}
			return bResult;
		}
		#endregion

		/// <summary>
		/// Rebuilds Segments from config, consuming and producing objects in that order, skipping
		/// null or zero ones. The second GetEPath argument is true for the first included object
		/// and for any whose class differs from the last class passed, so objects of one class
		/// share a single class segment. AppendEPath results are ignored and the method returns
		/// true.
		/// </summary>
		public bool SetEPath(CIPObject ConfigObj, CIPObject ConsumingObj, CIPObject ProducingObj)
		{
			IsNullString = false;
			Segments = new List<CIPSegment>();
			bool bClassSet = false;
			uint uiLastClass = 0;
			//Set Config
			if(ConfigObj != null && !ConfigObj.IsZero)
			{
				AppendEPath(ConfigObj.GetEPath(bIsPadded, true, false));//Class=true
				bClassSet = true;
				uiLastClass = ConfigObj.usClass;
			}
			//Set Consuming
			if(ConsumingObj != null && !ConsumingObj.IsZero)
			{
				if(bClassSet && uiLastClass == ConsumingObj.usClass)
				{
					AppendEPath(ConsumingObj.GetEPath(bIsPadded, false, false));//Class=false
				}
				else
				{
					AppendEPath(ConsumingObj.GetEPath(bIsPadded, true, false));//Class=true
					bClassSet = true;
					uiLastClass = ConsumingObj.usClass;
				}
						
						
			}
			//Set Producing
			if(ProducingObj != null && !ProducingObj.IsZero)
			{
				if(bClassSet && uiLastClass == ProducingObj.usClass)
				{
					AppendEPath(ProducingObj.GetEPath(bIsPadded, false, false));//Class=false
				}
				else
				{
					AppendEPath(ProducingObj.GetEPath(bIsPadded, true, false));//Class=true
				}
			}
			return true;
		}
		
		/// <summary>
		/// Uses the smallest size that fits: up to 255 one byte, up to 65535 two, larger four but
		/// only for INSTANCE and CONNECTIONPOINT, otherwise false with nothing added. Multi-byte
		/// values go low byte first after a 00 pad in padded paths: padded INSTANCE 0x1234 gives
		/// byFormat 0x05 (header 0x25) and entries 00 34 12.
		/// </summary>
		public bool AppendLogicalSegment(LogicalSegmentType eLogicalType, int iValue)
		{
			CIPSegment segment = new CIPSegment();
			string sTmp = string.Empty;
			
			if(Segments == null)
				Segments = new List<CIPSegment>();
			
			segment.eType = CIPSegmentType.LOGICAL_SEGMENT;
			
			List<string> list = new List<string>();
			if( iValue <= 255 )
			{
				segment.byFormat = 0;
				sTmp = System.Convert.ToString(iValue, 16).ToUpperInvariant();
				if(sTmp.Length == 1)
					sTmp = "0" + sTmp;
				list.Add(sTmp);
			}
			else if ( iValue <= 65535 )
			{
				sTmp = string.Empty;
				segment.byFormat = 1;
				if(bIsPadded) list.Add("00");
				for(int i = 0; i < 2; i++)
				{
					sTmp = System.Convert.ToString((byte)(iValue >> (i*8)),16).ToUpperInvariant();
					if(sTmp.Length == 1)
						sTmp = "0" + sTmp;
					list.Add(sTmp);
				}	
			}
			else if ( eLogicalType == LogicalSegmentType.INSTANCE || eLogicalType == LogicalSegmentType.CONNECTIONPOINT) //4 Byte INSTANCE/CONNECTION-POINT
			{
				segment.byFormat = 2;
				if(bIsPadded) list.Add("00");
				for(int i = 0; i < 4; i++)
				{
					sTmp = System.Convert.ToString((byte)(iValue >> (i*8)),16).ToUpperInvariant();
					if(sTmp.Length == 1)
						sTmp = "0" + sTmp;
					list.Add(sTmp);
				}	
			}
			else
				return false;

			segment.byFormat = (byte)(segment.byFormat | (byte)(((byte)eLogicalType) << 2));		//1 byte bits 3 to 5 for the logical type
			segment.astSegment = list;
			Segments.Add(segment);
			return true;
		}

		/// <summary>
		/// Path must not be null and Segments must already exist. CIPSegment is a struct holding a
		/// list reference, so the appended segments share their astSegment lists with Path.
		/// </summary>
		public bool AppendEPath(EPath Path)
		{
			if(bIsPadded != Path.bIsPadded)
				return false;
			
			Segments.AddRange(Path.Segments);
			return true;
		}

		/// <summary>
		/// True only for exactly one ANSI data segment (header 91), as built from ANSI text or
		/// SYMBOL_ANSI.
		/// </summary>
		public bool IsSymbolANSI
		{
			get
            {
				return this.Segments != null && (this.Segments.Count() == 1 && this.Segments[0].eType == CIPSegmentType.DATA_SEGMENT && this.Segments[0].byFormat == 17);
            }
		}
		#endregion

		/// <summary>
		/// An ANSI symbol is shown as text unless forceShowBytes is set: the first entry is the
		/// byte count and the following entries are decoded with the default code page, giving ""
		/// if the count exceeds the entries or parsing fails. Otherwise each segment prints its
		/// header as two uppercase hex digits followed by its entries exactly as stored,
		/// space-separated.
		/// </summary>
		public string ToString(bool forceShowBytes)
        {
			StringBuilder sb = new StringBuilder();
			if(Segments == null)
			{
				return "";
			}

			if (IsSymbolANSI && !forceShowBytes)
            {
				var s = string.Empty;
				if(Segments[0].astSegment.Count > 0)
                {
					try
					{
						byte len = byte.Parse(Segments[0].astSegment[0], NumberStyles.AllowHexSpecifier);
						if (len < Segments[0].astSegment.Count)
						{
							var ansiChars = new List<byte>();
							for (int i = 1; i <= len; i++)
							{
								ansiChars.Add(byte.Parse(Segments[0].astSegment[i], NumberStyles.AllowHexSpecifier));
							}
							s = Encoding.Default.GetString(ansiChars.ToArray());
						}
					}
					catch
					{

					}
				}
				return s;
			}

			foreach (CIPSegment seg in Segments)
			{
				// Header rebuilt as type << 5 | format, e.g. 1 << 5 | 0x04 = 0x24.
				StringBuilder sb2 = new StringBuilder(System.Convert.ToString((byte)seg.eType << 5 | seg.byFormat,16).ToUpperInvariant());
				
				if(sb2.Length == 1)
					sb2.Insert(0,"0");
				sb2.Append(" ");
				
				sb.Append(sb2.ToString());
				foreach(string s in seg.astSegment)
				{
					sb.Append(s);
					sb.Append(" ");
				}
			}
			return sb.ToString().Trim();

		}

		public override string ToString()
        {
			return ToString(false);
        }
		/// <summary>
		/// Equality needs the same byte count and the same ToString text, so ANSI symbols compare
		/// by decoded text and entries compare as written, "0C" differing from "0c".
		/// </summary>
		public override bool Equals(object obj)
		{
			EPath other = null;
			try
			{
				other = obj as EPath;
			}
			catch
			{
				return false;
			}
			if(other == null)
				return false;
			if(Length != other.Length)
				return false;
			
			return ToString().Equals(other.ToString());
		}

		/// <summary>
		/// Hashes the same text Equals compares, so equal paths hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		/// <summary>
		/// Writes each byte as a 16#-prefixed entry, comma-separated inside brackets, e.g.
		/// "[16#20,16#04,16#24,16#01]", returning the byte count through uiLength; an empty path
		/// gives "" and 0. SetEPath reads this form back; value only puts a comma before each
		/// segment after the first.
		/// </summary>
		public string GetIECArray(out uint uiLength)
		{
			StringBuilder sb = new StringBuilder();
			uiLength = Length;
			if(Length == 0)
				return sb.ToString();
			
			bool value = false;
			sb.Append("[");
			foreach( CIPSegment c in Segments )		//every element of the list contains an entire logical segment: first byte (type+format) plus optional additional bytes (i.e. logical values "0B","04")
			{
				if(value)
				{
					value = false;
					sb.Append(",");
				}
				
				string s = System.Convert.ToString((byte)c.eType << 5 | c.byFormat,16).ToUpperInvariant();
				if(s.Length == 1)
					s = "0" + s;
				
				sb.Append("16#");
				sb.Append(s);
				
				if(c.astSegment.Count != 0)
				{
					foreach( string logString in c.astSegment)
					{
						sb.Append(",");
						sb.Append("16#");
						sb.Append(logString);
					}
				}
				value = true;
			}
			sb.Append("]");
			return sb.ToString();
		}
		
		/// <summary>
		/// Takes over the same Segments list object, so later changes to either path's list show in
		/// both.
		/// </summary>
		public void Clone(EPath original)
		{
			this.ePathType = original.ePathType;
			this.Segments = original.Segments;
		}
		
		#region check EPath
		
		/// <summary>
		/// A class segment sets the current class; each following instance or connection-point
		/// segment adds an object of that class with attribute 3, and an attribute segment directly
		/// after it replaces that attribute. Non-logical segments or unreadable values clear the
		/// class. "20 04 24 01 30 05" gives class 4, instance 1, attribute 5; "20 04 24 01 24 02"
		/// gives two objects.
		/// </summary>
		public CIPObject[] GetCIPObjects()
		{
			//needed for DeviceScan.Check
			List<CIPObject> listObj = new List<CIPObject>();
			bool bClass = false;
			ushort usClass = 0;
			bool bEntryComplete = false;
			if(Segments == null) return listObj.ToArray();
			for(int i = 0; i < Segments.Count; i++)
			{
				CIPSegment segment = Segments[i];
				if(segment.eType != CIPSegmentType.LOGICAL_SEGMENT)
				{
					bClass = false;
					bEntryComplete = false;
					continue;
				}
				
				UInt32 uiValue = 0;
				// byFormat holds five bits, so the shift leaves the logical type 0 to 7.
				byte bytType = (byte)(segment.byFormat >> 2);
				byte bytFormat = (byte)(segment.byFormat & 3);
				CIPObject cipTmp;

				List<byte> listBytes = segment.astSegment.Select(item => byte.Parse(item, System.Globalization.NumberStyles.HexNumber)).ToList();
				// The first of several entries is the pad; dropping it and appending 0 puts the
				// value first with enough bytes, so 00 34 12 becomes 34 12 00 and reads as 0x1234
				// in little-endian byte order.
				if(bIsPadded && listBytes.Count() > 1) //check only needed for 16 bit values, but not the only place on data that is outside of logical
						//segments, e.g. ANSI-char-string!
				{
					listBytes.RemoveAt(0);	//truncate extra byte of gpadded ePath
					listBytes.Add(0);	//pad end of segment to 0 so ToUint works on 2+ Byte-Logical Segments
				}

				try
				{
					switch((LogicalFormatType)bytFormat)
					{
						case LogicalFormatType.BYTE:	//8 Bit
							uiValue = listBytes[0];
							break;
						case LogicalFormatType.WORD:	//16 Bit
							uiValue = BitConverter.ToUInt16(listBytes.ToArray(), 0);
							break;
						case LogicalFormatType.DWORD:	//32 Bit
							uiValue = BitConverter.ToUInt32(listBytes.ToArray(), 0);
							break;
						default:
							throw new Exception("Invalid segment format!");
					}
				}
				catch
				{
					bEntryComplete = false;
					bClass = false;
					continue;
				}
				if(bytType == 0)	//CLASS
				{
					usClass = (ushort)uiValue;
					bClass = true;
				}
				else
				{
					if(bClass)	//CLASS has been set!
					{
						if (bytType == 3)	//CONNECTION_POINT
						{
							uint uiInstance = uiValue;
							cipTmp = new CIPObject(CIPObject.CIPObjectType.CONNECTION_POINT);
							cipTmp.usClass = usClass;
							cipTmp.uiInstance = uiInstance;
							cipTmp.usAttribute = 3;
							bEntryComplete = true;
							listObj.Add(cipTmp);
							continue;
						}
						else if(bytType == 1)	//INSTANCE
						{
							uint uiInstance = uiValue;
							cipTmp = new CIPObject(CIPObject.CIPObjectType.GENERIC_OBJECT);
							cipTmp.usClass = usClass;
							cipTmp.uiInstance = uiInstance;
							cipTmp.usAttribute = 3;
							bEntryComplete = true;
							listObj.Add(cipTmp);
							continue;
						}
					}
					if((bytType == 4) && bEntryComplete)	//ATTRIBUTE
					{
						//Register ATTRIBUTE in last added object
						listObj.Last().usAttribute = (ushort)uiValue;
					}
				}
				// Class, attribute and unmatched logical segments end here, so at most one
				// attribute is applied per added object.
				bEntryComplete = false;
			}
			return listObj.ToArray();
		}
		
		/// <summary>
		/// Set by SetEPath when the text, after quote removal, is empty; both SetEPath bodies clear
		/// it first.
		/// </summary>
		public bool IsNullString
		{
			get;
			private set;
		}
		
		/// <summary>
		/// E.g. "SYMBOL_ANSI" parses to 91 00, whose decoded text is "", so that path counts as
		/// zero.
		/// </summary>
		public bool IsZero
		{
			get
			{
				if(this.Segments == null || this.Segments.Count == 0 || (IsSymbolANSI && string.IsNullOrEmpty(ToString())))
				{
					return true;
				}
				return false;
			}
		}
		#endregion

		/// <summary>
		/// A value type: changing eType or byFormat of an element of Segments needs copying it out
		/// and storing it back, while astSegment, the bytes after the header as hex text or a
		/// single placeholder, can be changed in place.
		/// </summary>
		[Serializable]
		public struct CIPSegment
		{
			public CIPSegmentType eType;
			public byte byFormat;
			public List<string> astSegment;
		}
		/// <summary>
		/// Replaces each segment whose first entry is a placeholder with the parameter's data from
		/// edsFile. For an even DataSize a 00 goes in front whatever the padding mode, and size
		/// bits become 00, 01 or 10 for one, two or four bytes; other sizes keep them. Header 0x24
		/// with a two-byte parameter becomes 0x25. A missing or empty parameter, or any exception,
		/// returns false with earlier segments already replaced.
		/// </summary>
		public bool ResolvePlaceholders(CIPEDSFile edsFile)
		{
			//iteriere über die Segmente des EPaths
			//prüfe, ob es sich um einen gültigen Platzhalter handelt.
			//resolve Platzhalter
			try
			{
				for(int i = 0; i < this.Segments.Count; i++)
				{
					var s = string.Empty;
					var g = false;
					if(TryParsePlaceholder(this.Segments[i].astSegment[0], out s, out g))
					{
						var p = edsFile.GetParam(s);
						if (p != null && (!string.IsNullOrEmpty(p.stValue)))
						{
							var data = p.GetData();
							if(p.DataSize%2==0)
							{
								data.Insert(0, 0);
							}
							// A BitArray built from a byte indexes its bits from the least
							// significant, so indexes 0 and 1 are the size code.
							var newFormat = new BitArray(new byte[] { this.Segments[i].byFormat });
							switch (p.DataSize)
							{
								case 1:
									newFormat.Set(0, false);
									newFormat.Set(1, false);
									break;
								case 2:
									newFormat.Set(0, true);
									newFormat.Set(1, false);
									break;
								case 4:
									newFormat.Set(0, false);
									newFormat.Set(1, true);
									break;
								default:
									break;
							}
							byte[] formatByte = new byte[1];
							newFormat.CopyTo(formatByte, 0);
							var tmp = this.Segments[i];
							tmp.byFormat = formatByte[0];
							this.Segments[i] = tmp;
							// Clearing in place also changes any path sharing this list through
							// AppendEPath or Clone.
							Segments[i].astSegment.Clear();
							for (int b = 0; b < data.Count(); b++)
                            {
								this.Segments[i].astSegment.Add(string.Format("{0:X02}", data[b]));
                            }
						}
						else
						{
							return false;
						}
					}
				}
			}
			catch
            {
				return false;
            }
			return true;
		}

		#region split by placeholder
		/// <summary>
		/// Drops empty parts and joins runs of ordinary tokens into single strings, each
		/// placeholder, brackets kept, becoming its own item; "20 04 24 Param1 30 03" gives "20 04
		/// 24", "Param1" and "30 03". Blank input gives an empty list.
		/// </summary>
		static public List<string> SplitByPlaceholder(string EPATH)
		{
			List<string> list = new List<string>();
			string[] splitEpath = EPATH.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

			StringBuilder newSegment = new StringBuilder();
			foreach (string segment in splitEpath)
            {
				string s = string.Empty;
				bool global = false;
				if (TryParsePlaceholder(segment, out s, out global))
                {
					if (newSegment.Length > 0)
					{
						list.Add(newSegment.ToString().Trim());
						newSegment.Clear();
					}
					list.Add(segment);
                }
                else
                {
					newSegment.Append(segment);
					newSegment.Append(" ");
                }
            }

			if (newSegment.Length > 0)
			{
				list.Add(newSegment.ToString().Trim());
				newSegment.Clear();
			}
			return list;
		}
		#endregion
	}
}
