using System;
using System.Text.RegularExpressions;
using System.Globalization;

using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EDS_Check
{
	/// <summary>
	/// A message produced by the EDS check.
	/// </summary>
	internal class EDSCheckMessage :  IMessage
	{
		#region member
		private int _nProjectHandle;
		private Guid _ObjectGuid;

		private int _iIndex = -1;
		private int _iSubIndex = -1;

		private string _stText;
		private Severity _severity;
		#endregion

		/// <summary>
		/// Creates the message and extracts the referenced object index and subindex from its text. 
		/// </summary>
		/// <param name="severity">the severity of the message</param>
		/// <param name="nProjectHandle">the project where the message was found</param>
		/// <param name="DeviceGuid">the device, which has been associated with the message</param>
		/// <param name="stText">the message text</param>
		public EDSCheckMessage(Severity severity, int nProjectHandle, Guid DeviceGuid, string stText)
		{
			_severity = severity;
			_stText = stText;
			_ObjectGuid = DeviceGuid;
			_nProjectHandle = nProjectHandle;

			// Only the first bracketed reference is used. "[1A00sub2]" gives index 0x1A00 and
			// subindex 2, and "[1018]" gives subindex -1. Without a match both stay -1.
			Regex rx = new Regex(@"\[[0-9A-F]{1,4}(sub[0-9A-F]{1,2})?\]", RegexOptions.IgnoreCase );
			Match match = rx.Match( _stText );

			if( match != null && match.Success )
			{
				string[] parts = match.Value.Substring( 1, match.Value.Length - 2 ).Split( new string[] { "sub" }, StringSplitOptions.RemoveEmptyEntries );
				_iIndex = int.Parse( parts[0], NumberStyles.AllowHexSpecifier  );
				_iSubIndex = -1;
				if( parts.Length == 2 )
				{
					_iSubIndex = int.Parse( parts[1], NumberStyles.AllowHexSpecifier  );
				}
			}
		}

		public int ProjectHandle
		{
			get { return _nProjectHandle; }
		}

		public Guid ObjectGuid
		{
			get { return _ObjectGuid; }
		}

		public static long EncodePosition(int iIndex, int iSubIndex)
		{
			// The index sits in bits 12 and up and the subindex in the low 12 bits. Index 0x1A00
			// with subindex 2 gives 0x1A00002, and subindex -1 becomes 0xFFF.
			return ((iIndex & 0xFFFFF) <<  12) + (iSubIndex & 0xFFF);
		}

		public static bool DecodePosition(long lPosition, out int iIndex, out int iSubIndex)
		{
			iSubIndex = -1;
			// Position -1 decodes to index 0xFFFFF and returns false, so a message without a
			// reference selects nothing.
			iIndex = ((int)(lPosition >> 12)) & 0xFFFFF;
			if(iIndex == 0xFFFFF)
			{
				return false;
			}
			iSubIndex = ((int)lPosition) & 0xFFF;
			// 0xFFF is the encoded form of subindex -1.
			if(iSubIndex == 0xFFF)
			{
				iSubIndex = -1;
			}
			return true;
		}

		public long Position
		{
			get
			{
				if( _iIndex != -1 )
				{
					return EncodePosition( _iIndex, _iSubIndex );
				}
				return -1;
			}
		}

		public short PositionOffset
		{
			get { return 0; }
		}

		public short Length
		{
			get { return 0; }
		}

        public string Text
		{
			get { return _stText; }
			set { _stText = value; }
		}

		public Severity Severity
		{
			get { return _severity; }
			set { _severity = value; }
		}
	}
}
