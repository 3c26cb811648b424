/*
 * Holds a cam's working range as two intervals, one on the master axis and one on the slave axis,
 * each with a start and an end value, stored as four serializable doubles. The parameterless
 * constructor sets both intervals to 0 through 360. The four-value constructor and Clone assign
 * the values directly.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;


namespace PELTELOR.ElreVia.CAMObject
{	
	[TypeGuid("{D33A766F-2682-46e4-9246-C08C4C59ED7E}")]	
	[StorageVersion("3.3.0.0")]
	public class CAMArea : GenericObject2, ICAMArea
	{
		// Constructor		
		/// <summary>
		/// default constructor 
		/// </summary>
		public CAMArea()
		{
			//
			// defaults
			//
			this._dMasterStart = 0.0;
			this._dMasterEnd = 360.0;
			this._dSlaveStart = 0.0;
			this._dSlaveEnd = 360.0;
		}

		/// <summary>
		/// Constructor with start and end values.
		/// </summary>
		public CAMArea(double dMasterStart, double dSlaveStart, double dMasterEnd, double dSlaveEnd)
		{
			// The parameters arrive as master start, slave start, master end, slave end, which is
			// not the order of the fields. Clone depends on this same argument order.
			this._dMasterStart = dMasterStart;
			this._dMasterEnd = dMasterEnd;
			this._dSlaveStart = dSlaveStart;
			this._dSlaveEnd = dSlaveEnd;
		}

		// Properties
		public double dMasterStart
		{
			get
			{
				return this._dMasterStart;
			}
			set
			{
				this._dMasterStart = value;
			}
		}

		public double dMasterEnd
		{
			get
			{
				return this._dMasterEnd;
			}
			set
			{
				this._dMasterEnd = value;
			}
		}

		public double dSlaveStart
		{
			get
			{
				return this._dSlaveStart;
			}
			set
			{
				this._dSlaveStart = value;
			}
		}

		public double dSlaveEnd
		{
			get
			{
				return this._dSlaveEnd;
			}
			set
			{
				this._dSlaveEnd = value;
			}
		}
		
		/// <summary>
		/// Create copy of this object.
		/// </summary>
		public override object Clone()
		{
			// Passes the properties in the constructor's start, start, end, end order. Swapping
			// two arguments would exchange slave start and master end in the copy.
			return new CAMArea(dMasterStart, dSlaveStart, dMasterEnd, dSlaveEnd);
		}

		
		#region member
		/// <summary>
		/// Each of the four fields is stored under the key string in its serialization attribute
		/// and is copied by value when the object is duplicated.
		/// </summary>
		[DefaultSerialization("dMasterStart")]
		[DefaultDuplication(DuplicationMethod.Copy)]
		[StorageVersion("3.3.0.0")]
		double _dMasterStart;

		[DefaultSerialization("dMasterEnd")]
		[DefaultDuplication(DuplicationMethod.Copy)]
		[StorageVersion("3.3.0.0")]
		double _dMasterEnd;

		[DefaultSerialization("dSlaveStart")]
		[DefaultDuplication(DuplicationMethod.Copy)]
		[StorageVersion("3.3.0.0")]
		double _dSlaveStart;

		[DefaultSerialization("dSlaveEnd")]
		[DefaultDuplication(DuplicationMethod.Copy)]
		[StorageVersion("3.3.0.0")]
		double _dSlaveEnd;

		#endregion
	}
}
