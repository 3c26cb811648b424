/*
 * Adds readable text to log entries from one component ID, based on numeric fault codes found in
 * their message. The handler first checks the component ID, then lowercases the message and looks
 * for two kinds of report: an emergency from a device and an SDO write error. For each kind, it
 * takes the token after a fixed label, converts it with the IEC converter from the language model
 * manager, and looks the number up in a fixed table. When the table has a text for that number, it
 * appends a line to the entry's Info. The return value tells the caller whether the entry was
 * claimed by this handler.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;
using System;

namespace PELTELOR.ElreVia.Ethercat
{
	/// <summary>
	/// Marked with a TypeGuid attribute and holds no fields, so all work happens per call in
	/// HandleLoggerEntry.
	/// </summary>
	[TypeGuid("{B1C7EC54-4DC3-4522-9209-ECE98653BC31}")]
	public class LoggerEntryHandler : ILoggerEntriesHandler
	{
		/// <summary>
		/// Returns true for every entry whose component ID is 4101, whether or not any text was
		/// appended. It returns false for all other entries and leaves them untouched.
		/// </summary>
		public bool HandleLoggerEntry(ILoggerEntries2 loggerEntry)
		{
			// CmpID is read through the ILoggerEntries interface by way of the cast.
			if (((ILoggerEntries)loggerEntry).CmpID == 4101u)
			{
				// Matching runs on a lowercased copy, so labels and phrases are compared in
				// lowercase. The copy is taken once, here, so text appended by the emergency block
				// is not seen by the SDO check further down.
				var idleInfo = loggerEntry.Info.ToLowerInvariant();

				if (idleInfo.Contains("emergency from device"))
				{
					string error = string.Empty;
					// The message is split on single spaces only, so the label must stand as its
					// own word, as in "... code: 16#8130 ...", with the value as the next word.
					string[] splitmsg = idleInfo.Split(' ');
					uint errCode = 0;
					for (int i = 0; i < splitmsg.Length; i++)
					{
						if (splitmsg[i] == "code:")
						{
							// If the label occurs more than once, each match converts again and
							// the last one wins. If there is no match, errCode keeps its starting
							// value of 0.
							ConvertHelper.ConvertToUInt32(APEnvironment.LanguageModelMgr.GetConverterFromIEC(), splitmsg[i + 1], out errCode);
						}
					}

					// An errCode of 0 maps to the first case, and that includes the case where no
					// "code:" label was found, so a line is still appended. Codes not listed leave
					// error empty.
					switch (errCode)
					{
						case 0x0000:
							error = "Error reset or no error";
							break;
						case 0x1000:
							error = "Generic error";
							break;
						case 0x2000:
							error = "Current – generic error";
							break;
						case 0x2100:
							error = "Current, device input side – generic";
							break;
						case 0x2200:
							error = "Current inside the device – generic";
							break;
						case 0x2300:
							error = "Current, device output side – generic";
							break;
						case 0x3000:
							error = "Voltage – generic error";
							break;
						case 0x3100:
							error = "Mains voltage – generic";
							break;
						case 0x3200:
							error = "Voltage inside the device – generic";
							break;
						case 0x3300:
							error = "Output voltage – generic";
							break;
						case 0x4000:
							error = "Temperature – generic error";
							break;
						case 0x4100:
							error = "Ambient temperature – generic";
							break;
						case 0x4200:
							error = "Device temperature – generic";
							break;
						case 0x5000:
							error = "Device hardware – generic error";
							break;
						case 0x6000:
							error = "Device software – generic error";
							break;
						case 0x6100:
							error = "Internal software – generic";
							break;
						case 0x6200:
							error = "User software – generic";
							break;
						case 0x6300:
							error = "Data set – generic";
							break;
						case 0x7000:
							error = "Additional modules – generic error";
							break;
						case 0x8000:
							error = "Monitoring – generic error";
							break;
						case 0x8100:
							error = "Communication – generic";
							break;
						case 0x8110:
							error = "Overrun(objects lost)";
							break;
						case 0x8120:
							error = "Error passive mode";
							break;
						case 0x8130:
							error = "Life guard error or heartbeat error";
							break;
						case 0x8140:
							error = "Recovered from bus off";
							break;
						case 0x8150:
							error = "CAN-ID collision";
							break;
						case 0x8200:
							error = "Protocol error - generic";
							break;
						case 0x8210:
							error = "PDO not processed due to length error";
							break;
						case 0x8220:
							error = "PDO length exceeded";
							break;
						case 0x8230:
							error = "DAM MPDO not processed, destination object not available";
							break;
						case 0x8240:
							error = "Unexpected SYNC data length";
							break;
						case 0x8250:
							error = "RPDO timeout";
							break;
						case 0x9000:
							error = "External error – generic error";
							break;
						case 0xF000:
							error = "Additional functions – generic error";
							break;
						case 0xFF00:
							error = "Device specific – generic error";
							break;
					}

					// Only codes that have a text in the table add a line.
					if (!string.IsNullOrEmpty(error))
					{
						// The hex value is padded to four digits: 0x8130 gives "16#8130", and 0
						// gives "16#0000". The appended line goes to the entry's own Info, not to
						// the lowercased copy.
						loggerEntry.Info += "\nError code: 16#" + errCode.ToString("X").PadLeft(4, '0') + " = " + error;
					}

				}

				// This check is independent of the emergency case, so one message can receive both
				// appended lines.
				if (idleInfo.Contains("sdo write error"))
				{
					string abortCode = string.Empty;
					string[] splitmsg = idleInfo.Split(' ');
					uint code = 0;
					for (int i = 0; i < splitmsg.Length; i++)
					{
						if (splitmsg[i] == "result:")
						{
							// This is the same lookup as above but with the "result:" label. If
							// the label is missing, code stays 0, and 0 has no case in this table.
							ConvertHelper.ConvertToUInt32(APEnvironment.LanguageModelMgr.GetConverterFromIEC(), splitmsg[i + 1], out code);
						}
					}

					switch (code)
					{
						case 0x05030000:
							abortCode = "Toggle bit not alternated";
							break;
						case 0x05040000:
							abortCode = "SDO protocol timed out";
							break;
						case 0x05040001:
							abortCode = "Client/server command specifier not valid or unknown";
							break;
						case 0x05040002:
							abortCode = "Invalid block size (block mode only)";
							break;
						case 0x05040003:
							abortCode = "Invalid sequence number (block mode only)";
							break;
						case 0x05040004:
							abortCode = "CRC error (block mode only)";
							break;
						case 0x05040005:
							abortCode = "Out of memory";
							break;
						case 0x06010000:
							abortCode = "Unsupported access to an object";
							break;
						case 0x06010001:
							abortCode = "Attempt to read a write only object";
							break;
						case 0x06010002:
							abortCode = "Attempt to write a read only object";
							break;
						case 0x06020000:
							abortCode = "Object does not exist in the object dictionary";
							break;
						case 0x06040041:
							abortCode = "Object cannot be mapped to the PDO";
							break;
						case 0x06040042:
							abortCode = "The number and length of the objects to be mapped would exceed PDO length";
							break;
						case 0x06040043:
							abortCode = "General parameter incompatibility reason";
							break;
						case 0x06040047:
							abortCode = "General internal incompatibility in the device";
							break;
						case 0x06060000:
							abortCode = "Access failed due to an hardware error";
							break;
						case 0x06070010:
							abortCode = "Data type does not match, length of service parameter does not match";
							break;
						case 0x06070012:
							abortCode = "Data type does not match, length of service parameter too high";
							break;
						case 0x06070013:
							abortCode = "Data type does not match, length of service parameter too low";
							break;
						case 0x06090011:
							abortCode = "Sub-index does not exist";
							break;
						case 0x06090030:
							abortCode = "Invalid value for parameter (download only)";
							break;
						case 0x06090031:
							abortCode = "Value of parameter written too high (download only)";
							break;
						case 0x06090032:
							abortCode = "Value of parameter written too low (download only)";
							break;
						case 0x06090036:
							abortCode = "Maximum value is less than minimum value";
							break;
						case 0x060A0023:
							abortCode = "Resource not available: SDO connection";
							break;
						case 0x08000000:
							abortCode = "General error";
							break;
						case 0x08000020:
							abortCode = "Data cannot be transferred or stored to the application";
							break;
						case 0x08000021:
							abortCode = "Data cannot be transferred or stored to the application because of local control";
							break;
						case 0x08000022:
							abortCode = "Data cannot be transferred or stored to the application because of the present device state";
							break;
						case 0x08000023:
							abortCode = "Object dictionary dynamic generation fails or no object dictionary is present\n(e.g. object dictionary is generated from file and generation fails because of an file error)";
							break;
						case 0x08000024:
							abortCode = "No data available";
							break;
					}

					// Any value outside the table, including 0, leaves the entry's text unchanged.
					if (!string.IsNullOrEmpty(abortCode))
					{
						// The value is padded to eight hex digits: 0x05040000 formats as "5040000"
						// and becomes "16#05040000".
						loggerEntry.Info += "\nAbort code: 16#" + code.ToString("X").PadLeft(8, '0') + " = " + abortCode;
					}

				}

				// The entry counts as handled even when neither phrase matched or no code was
				// recognised.
				return true;
			}
			// Entries from other components are passed back unclaimed.
			return false;
		}
	}
}
