/*
 * Holds Iec, a set of scroll values that callers can zero, copy and reduce to one number; Iis, a
 * record of a string and an Int64; and Kgi, two Int16 constants. Iec and Iis are always built
 * through arm, which calls __init, so a new object starts with zeroed fields or a fresh empty
 * string. A deep copy builds a new object and then pulls every field across with __MOVE. Iec's cs
 * and __checksum fold all nine fields into one Int64, so a caller can tell that something changed
 * by comparing it with a value taken earlier.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using System.Windows.Forms;
	


	using __GlobalContext = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext;

	/// <summary>
	/// Scroll state: cms/cmu form the horizontal range and cmt/cmv the vertical range. cmw/cmx are
	/// the unclamped positions and ied/iee the drag start point. crg records that the one-time
	/// reset has been done.
	/// </summary>
	public class Iec
	{
		public System.Boolean crg;
		
		public System.Int32 cms;
		public System.Int32 cmt;
		public System.Int32 cmu;
		public System.Int32 cmv;
		public System.Int32 cmw;
		public System.Int32 cmx;
		
		public System.Int16 ied;
		public System.Int16 iee;



		/// <summary>
		/// The cast throws InvalidCastException if the context is not a __GlobalContext. The arm
		/// call leaves every field at zero and crg false.
		/// </summary>
		public Iec(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			this.arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Resets all nine fields. arm also runs this, so calling arm on a live object wipes the
		/// scroll state and clears crg, and the one-time reset can then run again.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			this.crg = ((System.Boolean) false);
			this.cms = ((System.Int32) 0);
			this.cmt = ((System.Int32) 0);
			this.cmu = ((System.Int32) 0);
			this.cmv = ((System.Int32) 0);
			this.cmw = ((System.Int32) 0);
			this.cmx = ((System.Int32) 0);
			this.ied = ((System.Int16) 0);
			this.iee = ((System.Int16) 0);
		}

		#pragma warning restore

		
		/// <summary>
		/// The constructor zeroes the new object and __MOVE then overwrites every field. All fields
		/// are value types, so the copy shares nothing with the source.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iec TempItano = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iec(GlobalContext);
			
			TempItano.__MOVE(this, GlobalContext);
			
			return TempItano;
		}
		
		/// <summary>
		/// Throws InvalidCastException if obj is not an Iec and NullReferenceException if it is
		/// null. Fields are assigned one by one, so a throw part-way is not possible once the cast
		/// succeeds.
		/// </summary>
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iec _ResultObject = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iec) obj;
			
			this.crg = _ResultObject.crg;
			
			this.cms = ((System.Int32) (_ResultObject.cms));
			this.cmt = ((System.Int32) (_ResultObject.cmt));
			this.cmu = ((System.Int32) (_ResultObject.cmu));
			this.cmv = ((System.Int32) (_ResultObject.cmv));
			this.cmw = ((System.Int32) (_ResultObject.cmw));
			this.cmx = ((System.Int32) (_ResultObject.cmx));
			this.ied = (_ResultObject.ied);
			this.iee = (_ResultObject.iee);
		}

		
		/// <summary>
		/// Rolling checksum: each field is rotated right by 1 bit within 32 bits and added, then
		/// the running sum is rotated right by 3 bits. Because of this, field order matters, and a
		/// new field has to be added here or its changes will not trigger a repaint.
		/// </summary>
		public virtual System.Int64 __checksum()
		{
			// Starts at 0, so the result depends only on the field values and their order.
			System.Int64 _ResultObject = default(System.Int64);
			
			// The two constants keep the true and false states of crg from both adding 0.
			_ResultObject += __Rotate.ror( (System.Int64) (this.crg ? 65552 : 131840), 1, 32);
			// Worked case for crg false: ror(131840, 1) gives 65920, and rotating that by 3 gives
			// 8240. For crg true, 65552 gives 32776 and then 4097.
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			_ResultObject += __Rotate.ror( (System.Int64) this.cms, 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			_ResultObject += __Rotate.ror( (System.Int64) this.cmt, 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			_ResultObject += __Rotate.ror( (System.Int64) this.cmu, 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			_ResultObject += __Rotate.ror( (System.Int64) this.cmv, 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			_ResultObject += __Rotate.ror( (System.Int64) this.cmw, 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			_ResultObject += __Rotate.ror( (System.Int64) this.cmx, 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			_ResultObject += __Rotate.ror( (System.Int64) this.ied, 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			_ResultObject += __Rotate.ror( (System.Int64) this.iee, 1, 32);
			_ResultObject = __Rotate.ror( _ResultObject, 3, 32);
			// The last rotate follows iee, so every field, including the last one, is rotated at
			// least once before the value is returned.
			return _ResultObject;
			
		}
		
		
		/// <summary>
		/// Neither flag is read. The method reinitialises every field and always returns false.
		/// </summary>
		public virtual System.Boolean arm(System.Boolean initRetains, System.Boolean inCopyCode, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			
			System.Boolean _ResultObject = default(System.Boolean);
			
			return _ResultObject;
			
		}

		
		
		/// <summary>
		/// Has no body, so calling it changes nothing.
		/// </summary>
		public virtual void alb(IGlobalContext GlobalContext)
		{
		}

		
		/// <summary>
		/// Gives the same value as __checksum, so the two can be used interchangeably.
		/// </summary>
		public virtual System.Int64 cs(IGlobalContext GlobalContext)
		{
			return this.__checksum();
		}

		
	}


	public class Iis
	{
		/// <summary>
		/// __init always creates this string, so it is never null after construction, and __MOVE
		/// depends on that.
		/// </summary>
		public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString dmz;
		public System.Int64 dov;



		public Iis(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			this.dmz = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			this.dov = ((System.Int64) 0);
		}

		#pragma warning restore

		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext InternalContext = ((__GlobalContext) GlobalContext);
			
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iis TempItano = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iis(GlobalContext);
			
			TempItano.__MOVE(this, GlobalContext);
			
			return TempItano;
		}
		
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iis _ResultObject = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iis) obj;
			
			// Keeps this object's own dmz and passes the source's dmz to its __MOVE, rather than
			// taking over the source's reference.
			this.dmz.__MOVE(_ResultObject.dmz);
			this.dov = ((System.Int64) (_ResultObject.dov));
		}

		
		
		public virtual System.Boolean arm(System.Boolean initRetains, System.Boolean inCopyCode, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			
			System.Boolean _ResultObject = default(System.Boolean);
			
			return _ResultObject;
			
		}

		
	}

	/// <summary>
	/// Two Int16 constants with values 0 and 1. Nothing here reads them.
	/// </summary>
	public class Kgi
	{
        public const System.Int16 cmq = ((System.Int16) 0);

		public const System.Int16 Kgj = ((System.Int16) 1);
	}

}
