/*
 * Represents one point of a cam curve: an X position plus the Y, V, A and J values there, each
 * with its own editable flag. A new point has every flag set except J's. Equality compares all ten
 * stored fields exactly, and Clone copies them all before running the base post-clone step.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CAMObject
{
	[TypeGuid("{33AF5B4B-B53E-4699-8A38-5B974F57F906}")]	
	[StorageVersion("3.3.0.0")]
	public class CAMPoint : GenericObject2, ICAMPoint2
	{	
		// Constructor
		public CAMPoint()
		{
			// J is the only value not editable by default. The five-value constructor keeps these
			// defaults, and only the full constructor sets the flags explicitly.
			this._XEditable = true;
			this._YEditable = true;
			this._VEditable = true;
			this._AEditable = true;
			this._JEditable = false;
		}
		
		/// <summary>
		/// Sets the five values and then the same editability defaults as the parameterless
		/// constructor.
		/// </summary>
		public CAMPoint(double X, double Y, double V, double A, double J)
		{
			this._X = X;
			this._Y = Y;
			this._V = V;
			this._A = A;
			this._J = J;
			this._XEditable = true;
			this._YEditable = true;
			this._VEditable = true;
			this._AEditable = true;
			this._JEditable = false;	
		}

		/// <summary>
		/// constructor with all properties
		/// </summary>
		public CAMPoint(double X, double Y, double V, double A, double J, bool XE, bool YE, bool VE, bool AE, bool JE)
		{
			// Takes every editability flag from the caller. Clone uses this form so that the flags
			// survive copying.
			this._X = X;
			this._Y = Y;
			this._V = V;
			this._A = A;
			this._J = J;
			this._XEditable = XE;
			this._YEditable = YE;
			this._VEditable = VE;
			this._AEditable = AE;
			this._JEditable = JE;	
		}

		#region CAMPoint properties
		

		
		public double X
		{
			get
			{
				return this._X;
			}
			set
			{
				this._X = value;
			}
		}
		
		public double Y
		{
			get
			{
				return this._Y;
			}
			set
			{
				this._Y = value;
			}
		}

		public double V
		{
			get
			{
				return this._V;
			}
			set
			{
				this._V = value;
			}
		}

		public double A
		{
			get
			{
				return this._A;
			}
			set
			{
				this._A = value;
			}
		}

		public double J
		{
			get
			{
				return this._J;
			}
			set
			{
				this._J = value;
			}
		}

		/// <summary>
		/// The editable flags are plain stored values. The value setters in this class never read
		/// them, so for example setting X changes it even when IsXEditable is false.
		/// </summary>
		public bool IsXEditable
		{
			get
			{
				return this._XEditable;
			}
			set
			{
				this._XEditable = value;
			}
		}

		public bool IsYEditable
		{
			get
			{
				return this._YEditable;
			}
			set
			{
				this._YEditable = value;
			}
		}

		public bool IsVEditable
		{
			get
			{
				return this._VEditable;
			}
			set
			{
				this._VEditable = value;
			}
		}

		public bool IsAEditable
		{
			get
			{
				return this._AEditable;
			}
			set
			{
				this._AEditable = value;
			}
		}

		public bool IsJEditable
		{
			get
			{
				return this._JEditable;
			}
			set
			{
				this._JEditable = value;
			}
		}

		#endregion

		//
		// standard methods
		//	
		/// <summary>
		/// Two points are euqual, of all properties are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			// An instance of a class derived from CAMPoint also passes this test. Null or an
			// object of any other type returns false.
			if (obj is CAMPoint)
			{
				CAMPoint o = (CAMPoint)obj;
				// Doubles are compared with exact ==, so a Y of 0.1+0.2 is unequal to a Y of 0.3.
				// A NaN in any value makes a point unequal even to itself.
				return
					this._X == o._X &&
					this._Y == o._Y &&
					this._V == o._V &&
					this._A == o._A &&
					this._J == o._J &&
					this._XEditable == o._XEditable &&
					this._YEditable == o._YEditable &&
					this._VEditable == o._VEditable &&
					this._AEditable == o._AEditable &&
					this._JEditable == o._JEditable;
			}

			return false;
		}

		/// <summary>
		/// dummy
		/// </summary>

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		/// <summary>
		/// Creates a copy of this point object.
		/// </summary>
		public override object Clone()
		{
			// Copies all ten fields through the full constructor, so the copy compares Equal to
			// this point.
			CAMPoint p = new CAMPoint(
				this._X, this._Y, this._V, this._A, this._J, 
				this._XEditable, this._YEditable, this._VEditable, this._AEditable, this._JEditable);
			((GenericObject)p).AfterClone();	// AfterClone method is only publicly available from the GenericObject class
			return p;
		}
		
		#region member
				
		/// <summary>
		/// Both the values and the editable flags are stored under their attribute keys and copied
		/// by value on duplication, so a point keeps its editability across saving and duplication.
		/// </summary>
		[DefaultSerialization("X")]
		[DefaultDuplication(DuplicationMethod.Copy)]
		[StorageVersion("3.3.0.0")]
		double _X;

		[DefaultSerialization("Y")]
		[DefaultDuplication(DuplicationMethod.Copy)]
		[StorageVersion("3.3.0.0")]
		double _Y;

		[DefaultSerialization("V")]
		[DefaultDuplication(DuplicationMethod.Copy)]
		[StorageVersion("3.3.0.0")]
		double _V;

		[DefaultSerialization("A")]
		[DefaultDuplication(DuplicationMethod.Copy)]
		[StorageVersion("3.3.0.0")]
		double _A;
		
		[DefaultSerialization("J")]
		[DefaultDuplication(DuplicationMethod.Copy)]
		[StorageVersion("3.3.0.0")]
		double _J;

		[DefaultSerialization("XEditable")]
		[DefaultDuplication(DuplicationMethod.Copy)]
		[StorageVersion("3.3.0.0")]
		bool _XEditable;

		[DefaultSerialization("YEditable")]
		[DefaultDuplication(DuplicationMethod.Copy)]
		[StorageVersion("3.3.0.0")]
		bool _YEditable;

		[DefaultSerialization("VEditable")]
		[DefaultDuplication(DuplicationMethod.Copy)]
		[StorageVersion("3.3.0.0")]
		bool _VEditable;

		[DefaultSerialization("AEditable")]
		[DefaultDuplication(DuplicationMethod.Copy)]
		[StorageVersion("3.3.0.0")]
		bool _AEditable;

		[DefaultSerialization("JEditable")]
		[DefaultDuplication(DuplicationMethod.Copy)]
		[StorageVersion("3.3.0.0")]
		bool _JEditable;

			
		#endregion
	}
}
