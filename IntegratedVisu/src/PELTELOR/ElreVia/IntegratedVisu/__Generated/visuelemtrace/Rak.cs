/*
 * Rak owns a FilledColorScheme in ral and an ElementLook in ram. arm and __init create both
 * objects, and Initialize then writes fixed values into them. GetFillColors and GetLineLook return
 * deep copies of them. __MOVE also deep-copies both, so a Rak made by __getDeepCopy shares neither
 * object with its source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;

	public class Rak
	{

		public Rak(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Both objects are replaced whenever arm or __init runs, which discards any values
			// Initialize wrote earlier. Call Initialize again after a reset.
			this.ral = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.ram = new __Generated.visuelembase.ElementLook(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Rak structInstance = new Rak(GlobalContext);
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Rak s = (Rak)obj;
			// s.ral and s.ram must be set, because both are deep-copied. The copies keep the new
			// Rak independent of s.
			this.ral = (__Generated.visuelembase.FilledColorScheme)s.ral.__getDeepCopy(GlobalContext);
			this.ram = (__Generated.visuelembase.ElementLook)s.ram.__getDeepCopy(GlobalContext);
		}

		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}

		public virtual void alb(IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Sets fixed values: PrimaryColor from the shared ColorArgbRed constant, Version 1, ValueA
		/// 1 and ValueB 0. Construction does not call it, so until it runs, ral and ram hold only
		/// what their own constructors gave them.
		/// </summary>
		public virtual void Initialize(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Masking with 0xFFFFFFFF keeps the lower 32 bits of apv, so the uint value stays
			// unchanged.
			this.ral.PrimaryColor = (context.Visuelembase.Constants2.ColorArgbRed & unchecked((uint)(4294967295L)));
			this.ram.Version = 1;
			this.ram.ValueA = 1L;
			this.ram.ValueB = 0L;
		}

		/// <summary>
		/// Returns a copy of ral, so callers cannot change the stored value. It is copied twice;
		/// one copy would give the same result.
		/// </summary>
		public virtual __Generated.visuelembase.FilledColorScheme GetFillColors(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.FilledColorScheme Result = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			__Generated.visuelembase.FilledColorScheme __retVar = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			
			__retVar = (__Generated.visuelembase.FilledColorScheme)this.ral.__getDeepCopy(GlobalContext);
			Result = (visuelembase.FilledColorScheme)__retVar.__getDeepCopy(GlobalContext);
			return Result;
		}

		/// <summary>
		/// Returns a copy of ram, made the same way as in GetFillColors.
		/// </summary>
		public virtual __Generated.visuelembase.ElementLook GetLineLook(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.ElementLook Result = new __Generated.visuelembase.ElementLook(GlobalContext);
			__Generated.visuelembase.ElementLook __retVar = new __Generated.visuelembase.ElementLook(GlobalContext);
			
			__retVar = (__Generated.visuelembase.ElementLook)this.ram.__getDeepCopy(GlobalContext);
			Result = (visuelembase.ElementLook)__retVar.__getDeepCopy(GlobalContext);
			return Result;
		}


		/// <summary>
		/// These fields are public and can be reassigned. __MOVE and the getters read them, so they
		/// must not be null when those methods run.
		/// </summary>
		public visuelembase.FilledColorScheme ral;
		public visuelembase.ElementLook ram;








	}
}
