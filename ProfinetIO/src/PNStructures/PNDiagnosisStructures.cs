/*
 * Holds PROFINET diagnosis entries as a common header (slot, sublsot, channel number, channel
 * properties and usi) plus a payload whose kind depends on the subclass. The channel, extended and
 * qualified variants each carry a list of data records, and the manufacturer specific variant
 * carries raw bytes. Each constructor only stores the header values, so the payload must be filled
 * in afterwards.
 */
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ProfinetIO.PNStructures
{
	/// <summary>
	/// Base class for diagnosis data.
	/// </summary>
	internal class Diagnosis
	{
		internal ushort slot;
		internal ushort sublsot;
		internal ushort channelNumber;
		internal ushort channelProperties;
		internal ushort usi;

		internal Diagnosis(ushort slot, ushort sublsot, ushort channelNumber, ushort channelProperties, ushort usi)
		{
			this.slot = slot;
			this.sublsot = sublsot;
			this.channelNumber = channelNumber;
			this.channelProperties = channelProperties;
			this.usi = usi;
		}

	}

	/// <summary>
	/// Class for channel diagnosis data.
	/// </summary>
	internal class ChannelDiagnosis : Diagnosis
	{
		/// <summary>
		/// Starts empty, and the constructor adds nothing, so records are appended after
		/// construction.
		/// </summary>
		internal List<ChannelDiagnosisData> diagData = new List<ChannelDiagnosisData>();

		internal ChannelDiagnosis(ushort slot, ushort sublsot, ushort channelNumber, ushort channelProperties, ushort usi) :
			base(slot, sublsot, channelNumber, channelProperties, usi)
		{
		}

	}

	/// <summary>
	/// Class for extended channel diagnosis data.
	/// </summary>
	internal class ExtChannelDiagnosis : Diagnosis
	{
		/// <summary>
		/// Starts empty, and entries are added after construction, as with the channel variant.
		/// </summary>
		internal List<ExtChannelDiagnosisData> diagData = new List<ExtChannelDiagnosisData>();

		internal ExtChannelDiagnosis(ushort slot, ushort sublsot, ushort channelNumber, ushort channelProperties, ushort usi) :
			base(slot, sublsot, channelNumber, channelProperties, usi)
		{
		}

	}

	/// <summary>
	/// Class for qualified channel diagnosis data.
	/// </summary>
	internal class QualifiedChannelDiagnosis : Diagnosis
	{
		/// <summary>
		/// Starts empty, and entries are added after construction, as with the channel variant.
		/// </summary>
		internal List<QualifiedChannelDiagnosisData> diagData = new List<QualifiedChannelDiagnosisData>();

		internal QualifiedChannelDiagnosis(ushort slot, ushort sublsot, ushort channelNumber, ushort channelProperties, ushort usi) :
			base(slot, sublsot, channelNumber, channelProperties, usi)
		{
		}

	}

	/// <summary>
	/// Class for manufacturer specific diagnosis data.
	/// </summary>
	internal class ManufacturerSpecificDiagnosis : Diagnosis
	{
		/// <summary>
		/// Stays null until ReadData is called.
		/// </summary>
		internal byte[] data;

		internal ManufacturerSpecificDiagnosis(ushort slot, ushort sublsot, ushort channelNumber, ushort channelProperties, ushort usi) :
			base(slot, sublsot, channelNumber, channelProperties, usi)
		{
		}

		internal void ReadData(ByteData byteData)
		{
			// Takes every byte from the current position to the end of the buffer. For example,
			// with Bytes.Length 20 and Pos 12 it reads 8 bytes, and with Pos equal to the length
			// it requests 0 bytes.
			data = byteData.ReadBytes((uint)(byteData.Bytes.Length - byteData.Pos));
		}

	}


}
