using System;
using System.Linq;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary>
	/// This is a value record for one client's state. __init sets the defaults, and __MOVE copies
	/// every field.
	/// </summary>
	public class ClientState
	{
		public short TypeCode;
		public short SizeCode;
		public short StateFlags;
		public short ExtraFlags;
		public long PrimaryValue;
		public long SecondaryValue;
		public long TertiaryValue;
		public byte[] Payload;
		/// <summary>
		/// Creates a new initialized instance of the structure in the specified context.
		/// Members of base-structs or blocks are enumerated at the beginning
		/// </summary>
		/// <param name="GlobalContext"> instance specific context </param>
		public ClientState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			// Calling ResetState here, with both keep flags false, routes construction through
			// __init so the defaults live in one place.
			ResetState(false, false, GlobalContext);
		}
		/// <summary>
		/// Initialize all members to default values.
		/// Members of base-structs or blocks are enumerated at the beginning
		/// </summary>
		/// <param name="GlobalContext"> instance specific context </param>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			// These defaults are 18, which matches the Time code in ScalarTypes, and 189 for the
			// size.
			TypeCode = ((short)(18));
			SizeCode = ((short)(189));
			StateFlags = ((short)(0));
			ExtraFlags = ((short)(0));
			PrimaryValue = ((long)(0));
			SecondaryValue = ((long)(0));
			TertiaryValue = ((long)(0));
			Payload = default(byte[]);
		}
		/// <summary>
		/// Creates a deep-copy of this instance.
		/// </summary>
		/// <param name="GlobalContext"> Instance specific context </param>		
		/// <returns>
		/// Returns	a deep copy of this instance. Every member is copied hard
		/// </returns>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ClientState __result = new ClientState(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			if (this.Payload != null)
			{
				__result.Payload = (byte[])this.Payload.Clone();
			}
			return __result;
		}
		/// <summary>
		/// Copies all members of the structure from 'obj' to 'this'.
		/// </summary>
		/// <param name="obj"> Original instance </param>
		/// <param name="GlobalContext"> Instance specific context </param>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ClientState __targetStruc = ((ClientState)(obj));
			this.TypeCode = __targetStruc.TypeCode;
			this.SizeCode = __targetStruc.SizeCode;
			this.StateFlags = __targetStruc.StateFlags;
			this.ExtraFlags = __targetStruc.ExtraFlags;
			this.PrimaryValue = __targetStruc.PrimaryValue;
			this.SecondaryValue = __targetStruc.SecondaryValue;
			this.TertiaryValue = __targetStruc.TertiaryValue;
			// Payload is copied by reference, so the copy and the original share one byte array. A
			// deep copy duplicates it separately.
			this.Payload = __targetStruc.Payload;
		}
		/// <summary>
		/// Resets all members of the structure to default values.
		/// </summary>
		/// <param name="bKeepRetains">If true, members and its childs with RETAIN flag are not reset.</param>
		/// <param name="bKeepConstants"> If true, members and its childs with CONSTANT flag are not reset. </param>
		/// <param name="GlobalContext"> Instance specific context </param>
		public virtual bool ResetState(bool bKeepRetains, bool bKeepConstants, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = false;
			// The keep flags are ignored, and every field is reset. The result is always false.
			return result;
		}
	}
}
