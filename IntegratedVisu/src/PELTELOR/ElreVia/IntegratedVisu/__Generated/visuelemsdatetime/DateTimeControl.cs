/*
 * Groups a font setting, an element look, a filled colour scheme and a short alignment value for
 * one date-and-time control. The constructor runs Reset, which runs __init to give each part a
 * fresh object and set Alignment to zero. __getDeepCopy builds such a fresh instance and then lets
 * __MOVE replace every part with a deep copy of the source's part, so the copy shares no object
 * with the original.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
#pragma warning disable 162
#pragma warning disable 219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	/// <summary>
	/// Text, colour and alignment settings. Alignment starts at 0.
	/// </summary>
	public class DateTimeControl
	{
		public DateTimeControl(IGlobalContext GlobalContext) : base()
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			// Reset is virtual, so an override in a derived class runs here before that class's
			// own constructor body has run.
			this.Reset(initRetains: false, inCopyCode: false, GlobalContext: GlobalContext);
		}

		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings Base;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook Text;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme Animation;
		public short Alignment;
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			this.Base = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
			this.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			this.Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.Alignment = (short)0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext__ = (__GlobalContext)GlobalContext;
			DateTimeControl target = new DateTimeControl(GlobalContext);
			target.__MOVE(this, GlobalContext);
			return target;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			DateTimeControl source = (DateTimeControl)obj;
			// Each part of source must be non-null, because it is copied through its own
			// __getDeepCopy. Alignment is a value type and is copied directly.
			this.Base = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)source.Base.__getDeepCopy(GlobalContext);
			this.Text = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)source.Text.__getDeepCopy(GlobalContext);
			this.Animation = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)source.Animation.__getDeepCopy(GlobalContext);
			this.Alignment = source.Alignment;
		}

		/// <summary>
		/// initRetains and inCopyCode are not read. Each call rebuilds every part through __init
		/// and returns false.
		/// </summary>
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool armed = false;
			return armed;
		}
	}
}
