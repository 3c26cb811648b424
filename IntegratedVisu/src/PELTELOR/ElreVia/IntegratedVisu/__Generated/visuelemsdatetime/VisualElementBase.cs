/*
 * Base element that holds client data and a BoolVariable binding and gives default behaviour that
 * subclasses override. The long path is empty here: ReadValueAsLong returns 0, WriteValue and
 * Refresh do nothing, and IsReady returns false. The boolean path runs through binding, and each
 * method that uses it first compares it with context.Visuelembase.Constants2.NullObject. Reset
 * calls __init, which sets both fields to null. __getDeepCopy builds a fresh instance and fills it
 * through __MOVE.
 */
#pragma warning disable 1591

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public class VisualElementBase
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable binding;

		public VisualElementBase(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Reset is virtual, so a subclass override and its __init run here before the subclass
			// constructor body.
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			clientData = null;
			binding = null;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			VisualElementBase CopyOf = new VisualElementBase(GlobalContext);
			// __MOVE copies references, so the copy shares clientData and binding with the
			// original.
			CopyOf.__MOVE(this, GlobalContext);
			return CopyOf;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			VisualElementBase source = (VisualElementBase)obj;
			clientData = source.clientData;
			binding = source.binding;
		}

		public virtual bool Reset(bool init, bool retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// init and retain are not used, and the result is always false.
			__init(GlobalContext);
			bool Reset = false;
			return Reset;
		}

		public virtual long ReadValueAsLong(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long ReadValueAsLong = 0L;
			return ReadValueAsLong;
		}

		public virtual void WriteBinding(bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// The write happens only when binding differs from context.Visuelembase.Constants2.NullObject.
			// Otherwise the call does nothing.
			if (!(binding == context.Visuelembase.Constants2.NullObject))
			{
				// clientData is whatever SetClientData last stored, and it is null after Reset.
				binding.ApplyValue(value, clientData, 14, GlobalContext);
			}
		}

		public virtual bool HasBinding(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool HasBinding = false;
			// This is the same comparison that WriteBinding and ReadValue use, so true means those
			// calls reach the binding.
			HasBinding = binding != context.Visuelembase.Constants2.NullObject;
			return HasBinding;
		}

		public virtual bool ReadValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool ReadValue = false;
			// Without a binding the result stays false, so a false result does not tell you
			// whether a binding exists.
			if (!(binding == context.Visuelembase.Constants2.NullObject))
			{
				ReadValue = binding.GetValue(GlobalContext);
			}
			return ReadValue;
		}

		public virtual void WriteValue(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public virtual void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public virtual bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 data, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool SetClientData = false;
			// Stores the reference as given and always returns false.
			clientData = data;
			return SetClientData;
		}

		public virtual bool IsReady(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool IsReady = false;
			return IsReady;
		}
	}
}
