/*
 * Describes one SDO-accessed parameter range. Two instances count as equal when their range name,
 * data type, count and access type agree, and Clone produces an independent copy.
 */
using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
	public class SDOParameter:ICloneable
	{
		public SDOAccessType accessType;
		public string stRangeName;
		public int nCount;
		public string stDatatype;
		public UInt32 uiIndex;

		public SDOParameter()
		{
			nCount = 0;
			stRangeName = String.Empty;
			stDatatype = String.Empty;
		}

		/// <summary>
		/// uiIndex is left out, so two ranges that differ only in index compare as equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			SDOParameter other = obj as SDOParameter; 
			if (other != null)
			{
				return this.stRangeName == other.stRangeName &&
					this.stDatatype == other.stDatatype &&
					this.nCount == other.nCount &&
					this.accessType == other.accessType;
			}
			return false;
		}

		public override int GetHashCode()
		{
			// Only the name and data type are hashed, which keeps equal objects at equal hash
			// codes.
			return this.stRangeName.GetHashCode() ^ this.stDatatype.GetHashCode();
		}
		#region ICloneable Members

		public object Clone()
		{
			// The copy is shallow, but every field is a value type or an immutable string, so the
			// clone shares nothing that can change.
			return this.MemberwiseClone();
		}

		#endregion
	}
}
