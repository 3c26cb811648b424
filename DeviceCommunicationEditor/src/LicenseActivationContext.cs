/*
 * Carries the data for one license activation request: server URL, ticket ID, firm code and
 * activation ID, plus a license ID list and a context string. Equals and GetHashCode use only the
 * first four values, so two objects that differ only in LicenseIds or Context count as equal.
 */
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
	internal class LicenseActivationContext
	{
		internal string Url
		{
			get;
			set;
		}

		internal string TicketId
		{
			get;
			set;
		}

		internal uint FirmCode
		{
			get;
			set;
		}

		internal string CodeMeterActId
		{
			get;
			set;
		}

		internal IList<int> LicenseIds
		{
			get;
			set;
		}

		internal string Context
		{
			get;
			set;
		}

		/// <summary>
		/// Null activation and ticket IDs are stored as empty strings, while the URL is stored
		/// exactly as passed.
		/// </summary>
		internal LicenseActivationContext(string stUrl, string stTicketId, uint nFirmCode, string stCodeMeterActId)
			: this()
		{
			FirmCode = nFirmCode;
			CodeMeterActId = stCodeMeterActId;
			if (CodeMeterActId == null)
			{
				CodeMeterActId = string.Empty;
			}
			if (stTicketId == null)
			{
				TicketId = string.Empty;
			}
			else
			{
				TicketId = stTicketId;
			}
			Url = stUrl;
		}

		internal LicenseActivationContext()
		{

		}

		public override bool Equals(object obj)
		{
			LicenseActivationContext objAsLicActivationContext = obj as LicenseActivationContext;
			if (objAsLicActivationContext != null
				&& FirmCode.Equals(objAsLicActivationContext.FirmCode)
				&& TicketId.Equals(objAsLicActivationContext.TicketId)
				&& Url.Equals(objAsLicActivationContext.Url)
				&& CodeMeterActId.Equals(objAsLicActivationContext.CodeMeterActId))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Hashes the concatenated text of the same four values that Equals compares, so equal
		/// objects give equal hash codes.
		/// </summary>
		public override int GetHashCode()
		{
			string stHashCode = string.Format("{0}{1}{2}{3}", FirmCode, CodeMeterActId, TicketId, Url);
			return stHashCode.GetHashCode();
		}
	}
}
