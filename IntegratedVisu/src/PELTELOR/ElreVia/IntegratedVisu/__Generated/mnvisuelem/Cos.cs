/*
 * Implements a positioned visual element that paints a red-and-white region outline and tracks
 * mouse presses inside its rectangle. The constructor calls Activate, which runs __init to reset
 * the fields to their defaults. CreateAnimationInstances must then create the lazily built
 * variable objects before SetValuesGeneric writes names and values into them, because __init
 * leaves those references null. HandleInput first syncs the flags through bxl. A press inside the
 * Position rectangle writes 1 to cqz, a release writes 0, and a press or drag inside writes X/Y
 * percentages to cra[0]. PaintContent derives its drawn area from Position through byk, and
 * ApplyBounds reports a rectangle built from Position to an element batch.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
	/// <summary>
	/// Also implements the generic access interface, so values can be set by numeric id through
	/// SetValuesGeneric rather than by field name.
	/// </summary>
	public class Cos : __Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess
	{
        // The fields: each is typed by what __init, __MOVE,
        // the generic setters and CreateAnimationInstances assign to it.
        public long bxp;
        /// <summary>
        /// Error text written by SetErrorText; starts as "???" and, like bxp, survives Activate and
        /// is not copied by __MOVE.
        /// </summary>
        public string bxq;
        public short cou;
        public short cov;
        /// <summary>
        /// Pressed flag: set true by a MouseDown inside the rectangle and false by any MouseUp;
        /// while true, non-release events inside write positions to cra[0].
        /// </summary>
        public bool bwc;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cox cow;
        public short cqx;
        public short cqy;
        /// <summary>
        /// Null after __init; created by CreateAnimationInstances, named by SetValuesGeneric, and
        /// set to 1 on press and 0 on release in HandleInput.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue cqz;
        /// <summary>
        /// Five slots built in __init; HandleInput writes percentages into cra[0].cro and
        /// cra[0].crp, and SetValuesGeneric can replace the whole array.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Crn[] cra;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Crc crb;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cri crh;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Crm crl;
        /// <summary>
        /// Null after __init and created only by CreateAnimationInstances; HandleInput commits bxm
        /// through it before reading the flags.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement bxl;
        /// <summary>
        /// Mouse handler that HandleInput dispatches to; null until SetValuesGeneric assigns it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase bxk;
        /// <summary>
        /// Flags read by HandleInput; if IsEnabled or IsFocused is true after the sync through bxl,
        /// input is ignored.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 bxm;
		/// <summary>
		/// bxp and bxq are set here rather than in __init, so a later Activate keeps the last error
		/// code and text while every other field returns to its default.
		/// </summary>
		public Cos(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			this.bxp = 0;
			this.bxq = (string)"???";
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			
			// Activate runs __init, so the object is fully initialised when the constructor
			// returns; its false result is discarded.
			this.Activate( false, false, GlobalContext);
		}
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Base state is reset first, then this element's own fields.
			base.__init(GlobalContext);
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			
			this.cou = 100;
			this.cov = 100;
			this.bwc = false;
			this.cow = new __Generated.mnvisuelem.Cox(GlobalContext);
			this.cqx = 0;
			this.cqy = 4;
			// cqz, bxl and bxk start null; calling Activate again sets them back to null and
			// discards any instances or handler assigned since.
			this.cqz = null;
			// Creates a five-element array and fills every slot, so cra[0] through cra[4] are
			// never null right after __init.
			this.cra = __Generated.__Predefined.__ArrayCopyMnVisuElements.__CREATE_3(new int[1]{5}, GlobalContext);
			this.cra[0] = new __Generated.mnvisuelem.Crn(GlobalContext);
			this.cra[1] = new __Generated.mnvisuelem.Crn(GlobalContext);
			this.cra[2] = new __Generated.mnvisuelem.Crn(GlobalContext);
			this.cra[3] = new __Generated.mnvisuelem.Crn(GlobalContext);
			this.cra[4] = new __Generated.mnvisuelem.Crn(GlobalContext);
			this.crb = new __Generated.mnvisuelem.Crc(GlobalContext);
			this.crh = new __Generated.mnvisuelem.Cri(GlobalContext);
			this.crl = new __Generated.mnvisuelem.Crm(GlobalContext);
			this.bxl = null;
			this.bxk = null;
			this.bxm = new __Generated.visuelembase.ElementFlags2(GlobalContext);
		}
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			
			// The new instance is already initialised by its constructor, so __MOVE can copy cra
			// element-wise into its existing five-slot array.
			__Generated.mnvisuelem.Cos __getDeepCopyvar = (__Generated.mnvisuelem.Cos)new __Generated.mnvisuelem.Cos(GlobalContext);
			// The copy keeps bxp = 0 and bxq = "???" because __MOVE does not transfer them.
			__getDeepCopyvar.__MOVE(this, GlobalContext);
			return __getDeepCopyvar;
		}
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Throws InvalidCastException if obj is not a Cos.
			__Generated.mnvisuelem.Cos __obj = (__Generated.mnvisuelem.Cos)obj;
			// Base members such as Data, Visualisation and Owner are copied by reference and are
			// shared with the source.
			this.Data = __obj.Data;
			this.StaticStateSet = __obj.StaticStateSet;
			this.IsEnabled = __obj.IsEnabled;
			this.LineWidth = __obj.LineWidth;
			this.Visualisation = __obj.Visualisation;
			this.LastIndex = __obj.LastIndex;
			this.Owner = __obj.Owner;
			// Position and Bounds are deep-copied, so moving or resizing the copy leaves the
			// source unchanged.
			this.Position = (__Generated.visuelembase.ShapePoint)__obj.Position.__getDeepCopy(GlobalContext);
			this.Bounds = (__Generated.visuelembase.ChildSlots)__obj.Bounds.__getDeepCopy(GlobalContext);
			this.cou = __obj.cou;
			this.cov = __obj.cov;
			this.bwc = __obj.bwc;
			// cow, crb, crh, crl and bxm get their own deep copies, while cqz, bxl and bxk below
			// stay shared references, so both elements write the same online variables and use the
			// same input handler.
			this.cow = (__Generated.mnvisuelem.Cox)__obj.cow.__getDeepCopy(GlobalContext);
			this.cqx = __obj.cqx;
			this.cqy = __obj.cqy;
			this.cqz = __obj.cqz;
			// Copies the source's slots into this element's existing array instead of replacing
			// the array reference.
			__Generated.__Predefined.__ArrayCopyMnVisuElements.__MOVE(__obj.cra, this.cra, GlobalContext);
			this.crb = (__Generated.mnvisuelem.Crc)__obj.crb.__getDeepCopy(GlobalContext);
			this.crh = (__Generated.mnvisuelem.Cri)__obj.crh.__getDeepCopy(GlobalContext);
			this.crl = (__Generated.mnvisuelem.Crm)__obj.crl.__getDeepCopy(GlobalContext);
			this.bxl = __obj.bxl;
			this.bxk = __obj.bxk;
			this.bxm = (__Generated.visuelembase.ElementFlags2)__obj.bxm.__getDeepCopy(GlobalContext);
		}
		public virtual void SetValuesGeneric(System.Collections.Hashtable values)
		{
            object id = null;
            object value = null;
            // One try block covers every id: the first failing assignment prints its id and value
            // and skips all ids after it.
            try {
                // Keys must be boxed longs. Under Hashtable's Equals, a boxed int with the same
                // number does not match, so that entry would be ignored.
                id = 538494455L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    // Throws NullReferenceException, caught below, unless CreateAnimationInstances
                    // has already created cqz.
                    this.cqz.VariableName = (string) value;
                    this.cqz.Element = this;
                }
                id = 635394591L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    // Stores the caller's array itself, so later changes through either reference
                    // affect both; the array is not length-checked, and HandleInput only reads
                    // slot 0.
                    this.cra = (__Generated.mnvisuelem.Crn[]) value;
                }
                id = 672344888L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    // Convert.ToInt16 accepts numeric types and numeric strings, but throws
                    // OverflowException outside -32768..32767; for example, 40000 aborts the
                    // remaining ids.
                    this.crb.crd = System.Convert.ToInt16(value);
                }
                id = 3741097972L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    this.crb.cre.VariableName = (string) value;
                    this.crb.cre.Element = this;
                }
                id = 1319216364L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    this.crb.crf.VariableName = (string) value;
                    this.crb.crf.Element = this;
                }
                id = 2717061645L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    this.crb.crg.VariableName = (string) value;
                    this.crb.crg.Element = this;
                }
                id = 468862362L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    this.crh.cre.VariableName = (string) value;
                    this.crh.cre.Element = this;
                }
                id = 4089968616L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    this.crh.crj.VariableName = (string) value;
                    this.crh.crj.Element = this;
                }
                id = 837650621L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    this.crh.crk.VariableName = (string) value;
                    this.crh.crk.Element = this;
                }
                id = 3118825096L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    this.crl.cre.VariableName = (string) value;
                    this.crl.cre.Element = this;
                }
                id = 2880254039L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    // A direct unbox cast: the value must be a boxed bool, so a string such as
                    // "true" throws InvalidCastException.
                    this.bxl.Source.IsEnabled = (bool) value;
                }
                id = 2496894244L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    this.bxl.Source.IsFocused = (bool) value;
                }
                id = 1992176533L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    this.bxl.ChangeMask = System.Convert.ToInt32(value);
                }
                id = 2831247615L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    // bxk can be set under two ids; the one below is checked later, so its value
                    // wins when both are present.
                    this.bxk = (__Generated.visuinputs.VisuFbInputBase) value;
                }
                id = 1649127785L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    // Writes straight into Position. Changing X, Y, Extra1 or Extra2 moves the
                    // hit-test rectangle in HandleInput and the area drawn by PaintContent.
                    this.Position.X = System.Convert.ToInt16(value);
                }
                id = 357335551L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    this.Position.Y = System.Convert.ToInt16(value);
                }
                id = 2422045748L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    this.Position.Extra1 = System.Convert.ToInt16(value);
                }
                id = 2134141914L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    this.Position.Extra2 = System.Convert.ToInt16(value);
                }
                id = 3719097617L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    this.Position.Extra3 = System.Convert.ToInt16(value);
                }
                id = 9223372036854775793L;
                if (values.ContainsKey(id))
                {
                    value = values[id];
                    this.bxk = (__Generated.visuinputs.VisuFbInputBase) value;
                }
            } catch (System.Exception ex) {
                System.Console.WriteLine("Invalid assignment: id = " + id + ", value = " + value);
                System.Console.WriteLine(ex.StackTrace);
            }
		}
		
		public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
		{
            object id = null;
            try {
                // Each target object is checked under two ids, the first of them also used by
                // SetValuesGeneric. An instance is created only while the field is null, so
                // repeated calls, or both ids present, keep the first instance.
                id = 538494455L;
                if (values.ContainsKey(id))
                {
                    if (this.cqz == null)
                    {
                        this.cqz = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                id = 1282985519L;
                if (values.ContainsKey(id))
                {
                    if (this.cqz == null)
                    {
                        this.cqz = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                id = 3741097972L;
                if (values.ContainsKey(id))
                {
                    if (this.crb.cre == null)
                    {
                        this.crb.cre = new __Generated.visuelembase.BoolVariable(GlobalContext);
                    }
                }
                id = 3561732708L;
                if (values.ContainsKey(id))
                {
                    if (this.crb.cre == null)
                    {
                        this.crb.cre = new __Generated.visuelembase.BoolVariable(GlobalContext);
                    }
                }
                id = 1319216364L;
                if (values.ContainsKey(id))
                {
                    if (this.crb.crf == null)
                    {
                        this.crb.crf = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                id = 3911416684L;
                if (values.ContainsKey(id))
                {
                    if (this.crb.crf == null)
                    {
                        this.crb.crf = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                id = 2717061645L;
                if (values.ContainsKey(id))
                {
                    if (this.crb.crg == null)
                    {
                        this.crb.crg = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                id = 1917882808L;
                if (values.ContainsKey(id))
                {
                    if (this.crb.crg == null)
                    {
                        this.crb.crg = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                id = 468862362L;
                if (values.ContainsKey(id))
                {
                    if (this.crh.cre == null)
                    {
                        this.crh.cre = new __Generated.visuelembase.BoolVariable(GlobalContext);
                    }
                }
                id = 289759242L;
                if (values.ContainsKey(id))
                {
                    if (this.crh.cre == null)
                    {
                        this.crh.cre = new __Generated.visuelembase.BoolVariable(GlobalContext);
                    }
                }
                id = 4089968616L;
                if (values.ContainsKey(id))
                {
                    if (this.crh.crj == null)
                    {
                        this.crh.crj = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                id = 3626637959L;
                if (values.ContainsKey(id))
                {
                    if (this.crh.crj == null)
                    {
                        this.crh.crj = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                id = 837650621L;
                if (values.ContainsKey(id))
                {
                    if (this.crh.crk == null)
                    {
                        this.crh.crk = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                id = 3616775180L;
                if (values.ContainsKey(id))
                {
                    if (this.crh.crk == null)
                    {
                        this.crh.crk = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                id = 3118825096L;
                if (values.ContainsKey(id))
                {
                    if (this.crl.cre == null)
                    {
                        this.crl.cre = new __Generated.visuelembase.BoolVariable(GlobalContext);
                    }
                }
                id = 3008518936L;
                if (values.ContainsKey(id))
                {
                    if (this.crl.cre == null)
                    {
                        this.crl.cre = new __Generated.visuelembase.BoolVariable(GlobalContext);
                    }
                }
                // bxl is created for any of the three ids that SetValuesGeneric uses to write its
                // members.
                id = 2880254039L;
                if (values.ContainsKey(id))
                {
                    if (this.bxl == null)
                    {
                        this.bxl = new __Generated.visuelembase.DualElement(GlobalContext);
                    }
                }
                id = 2496894244L;
                if (values.ContainsKey(id))
                {
                    if (this.bxl == null)
                    {
                        this.bxl = new __Generated.visuelembase.DualElement(GlobalContext);
                    }
                }
                id = 1992176533L;
                if (values.ContainsKey(id))
                {
                    if (this.bxl == null)
                    {
                        this.bxl = new __Generated.visuelembase.DualElement(GlobalContext);
                    }
                }
            } catch (System.Exception ex) {
                // Only the stack trace is printed, and ids after the failing one are not
                // processed.
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
		public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
		{
            object id = null;
            try {
            } catch (System.Exception ex) {
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        public void SetErrorState(long dwError)
		{
			// Stored as given; __init does not clear it.
			this.bxp = dwError;
		}
		public void SetErrorText(string stError)
		{
			this.bxq = stError;
		}
		/// <summary>
		/// Resets all fields through __init, including instances made by CreateAnimationInstances,
		/// and always returns false; both parameters are ignored.
		/// </summary>
		public override Boolean Activate(Boolean bwz, Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			Boolean arm_ret = (bool)false;
			return arm_ret;
		}
		public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		public override Boolean RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Does no work and always returns false.
			Boolean amw_ret = (bool)false;
			return amw_ret;
		}
		public override Boolean HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			
			Boolean HandleInput_ret = (bool)false;
			// The handler is captured at the start and used for dispatch later.
			__Generated.visuinputs.VisuFbInputBase inputHandler = this.bxk;
			__Generated.cmpvisuhandler.VisuPoint screenPoint = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			__Generated.cmpvisuhandler.VisuPoint eventPoint = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			System.Int16 posX = (short)0;
			System.Int16 posY = (short)0;
			__Generated.visuelembase.ElementState4[] items = __Generated.__Predefined.__ArrayCopyMnVisuElements.__CREATE_4(new int[1]{5}, GlobalContext);
			items[0] = new __Generated.visuelembase.ElementState4(GlobalContext);
			items[1] = new __Generated.visuelembase.ElementState4(GlobalContext);
			items[2] = new __Generated.visuelembase.ElementState4(GlobalContext);
			items[3] = new __Generated.visuelembase.ElementState4(GlobalContext);
			items[4] = new __Generated.visuelembase.ElementState4(GlobalContext);
			System.Int16 index = (short)0;
			System.Boolean found = (bool)false;
			// Round-trips the flags: bxm becomes Target, Commit runs, and bxm is replaced by a
			// deep copy of the resulting Target, so bxm is afterwards a separate object from
			// bxl.Target.
			if (!((object) this.bxl == (object) __globalcontext.Visuelembase.Constants2.NullObject))
			{
				this.bxl.Target = this.bxm;
				this.bxl.Commit(GlobalContext);
				this.bxm = (__Generated.visuelembase.ElementFlags2)this.bxl.Target.__getDeepCopy(GlobalContext);
			}
			// Returns false without changing bwc, cqz or cra while either flag is set.
			if ((this.bxm.IsEnabled || this.bxm.IsFocused)) return HandleInput_ret;
			// Handled before the hit test, so a release anywhere, even outside the rectangle,
			// clears bwc and resets cqz to 0.
			if ((((__Generated.cmpvisuhandler.VisuEvent)vk).Source == __globalcontext.Cmpvisuhandler.EventKind.MouseUp))
			{
				bwc = (bool)false;
				if (!((object) this.cqz == (object) __globalcontext.Visuelembase.Constants2.NullObject))
				{
					((__Generated.visuelembase.ValueBase)this.cqz).SetValue(((float)0), GlobalContext);
				}
			}
			eventPoint = __globalcontext.Visuelembase.GetEventPoint(((__Generated.cmpvisuhandler.VisuEvent)vk), GlobalContext);
			// From here the result is true unless the dispatch below supplies its own result.
			HandleInput_ret = (bool)true;
			screenPoint = this.Data.GlobalData.ChartMath.ResolveVisuHandle(eventPoint, GlobalContext);
			// Converts to element-local coordinates. Example: Position.X = 10 and a screen X of
			// 110 give a local X of 100; the Int16 cast wraps differences outside the short range.
			eventPoint.X = ((System.Int16)(screenPoint.X - ((System.Int16)Position.X)));
			eventPoint.Y = ((System.Int16)(screenPoint.Y - ((System.Int16)Position.Y)));
			// Inclusive bounds: local X may run from 0 to Extra1 and Y from 0 to Extra2. The
			// non-short-circuit & evaluates every comparison.
			if (((eventPoint.X >= 0) & eventPoint.X <= Position.Extra1) & ((int)eventPoint.Y >= 0) & eventPoint.Y <= Position.Extra2)
			{
				if (!((object) this.bxk == (object) __globalcontext.Visuelembase.Constants2.NullObject))
				{
					// Dispatch happens only when LastIndex is non-negative, and the handler's
					// return value replaces true as the result.
					if ((this.LastIndex >= 0))
					{
						HandleInput_ret = (bool)inputHandler.DispatchMouseEvent(((__Generated.cmpvisuhandler.VisuEvent)vk), this.Data, this, ((int)this.LastIndex), GlobalContext);
					}
				}
				// A press inside sets the pressed flag and writes 1 to cqz when cqz exists.
				if ((((__Generated.cmpvisuhandler.VisuEvent)vk).Source == __globalcontext.Cmpvisuhandler.EventKind.MouseDown))
				{
					bwc = (bool)true;
					if (!((object) this.cqz == (object) __globalcontext.Visuelembase.Constants2.NullObject))
					{
						((__Generated.visuelembase.ValueBase)this.cqz).SetValue(((float)1), GlobalContext);
					}
				}
				// Runs for every non-release event while pressed, including the press itself,
				// since bwc was just set. Example: Extra1 = 200 and local X = 100 give 100 / 200 *
				// 100 = 50, so inside the rectangle the values range from 0 to 100.
				if (!(((__Generated.cmpvisuhandler.VisuEvent)vk).Source == __globalcontext.Cmpvisuhandler.EventKind.MouseUp) & bwc)
				{
					if (!((object) this.cra[0].cro == (object) __globalcontext.Visuelembase.Constants2.NullObject))
					{
						((__Generated.visuelembase.ValueBase)this.cra[0].cro).SetValue((float)__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)((float)eventPoint.X / (float)this.Position.Extra1 * 100.0f)), GlobalContext);
					}
					if (!((object) this.cra[0].crp == (object) __globalcontext.Visuelembase.Constants2.NullObject))
					{
						((__Generated.visuelembase.ValueBase)this.cra[0].crp).SetValue((float)__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)((float)eventPoint.Y / (float)this.Position.Extra2 * 100.0f)), GlobalContext);
					}
				}
			}
			return HandleInput_ret;
		}
		public virtual Boolean byk(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint qk, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bdu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			
			// Works on a deep copy of qk, so the caller's point object is not read after this
			// line.
			qk = (__Generated.visuelembase.ShapePoint)qk.__getDeepCopy(GlobalContext);
			Boolean byk_ret = (bool)false;
			__Generated.cmpvisuhandler.VisuPoint topLeft = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			__Generated.cmpvisuhandler.VisuPoint bottomRight = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			topLeft.X = ((System.Int16)qk.X);
			topLeft.Y = ((System.Int16)qk.Y);
			// The corners are inclusive: X = 10 and Extra1 = 200 give a bottom-right X of 209.
			bottomRight.X = ((System.Int16)((System.Int16)(qk.X + qk.Extra1) - 1));
			bottomRight.Y = ((System.Int16)((System.Int16)(qk.Y + qk.Extra2) - 1));
			 // The corners and bdu are passed to SetRectangleCorners, which receives the area that
			 // PaintContent later draws.
			 __globalcontext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, bdu, GlobalContext);
			// Always returns false.
			return byk_ret;
		}
		public virtual Boolean ApplyBounds(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementBatch bki, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Boolean bkh_ret = (bool)false;
			__Generated.cmpvisuhandler.VisuRectangle bounds = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			bounds.TopLeft.X = (short)Position.X;
			bounds.TopLeft.Y = (short)Position.Y;
			// This rectangle ends at X + Extra1 without subtracting 1; for example, 10 + 200 gives
			// 210, whereas byk gives 209.
			bounds.BottomRight.X = (short)(Position.X + Position.Extra1);
			bounds.BottomRight.Y = (short)(Position.Y + Position.Extra2);
			// The whole rectangle goes to the batch with the literal 16 as the first argument; the
			// method always returns false.
			bki.RouteEventWithFocus(16, bounds, GlobalContext);
			return bkh_ret;
		}
		public override Boolean PaintContent(System.Int64 nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			
			Boolean amv_ret = (bool)false;
			__Generated.visuelembase.FilledColorScheme colors = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			__Generated.visuelembase.ElementLook lineStyle = new __Generated.visuelembase.ElementLook(GlobalContext);
			__Generated.visuelembase.ChildSlots area = new __Generated.visuelembase.ChildSlots(GlobalContext);
			__Generated.cmpvisuhandler.VisuPoint[] points = __Generated.__Predefined.__ArrayCopyMnVisuElements.__CREATE_0(new int[1]{41}, GlobalContext);
			for (int pointIndex = 0; pointIndex < 41; pointIndex++)
			{
				points[pointIndex] = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			}
			__Generated.visuelembase.PointList polygon = new __Generated.visuelembase.PointList(GlobalContext);
			System.Int64 counter = (long)0;
			__Generated.__Predefined.__IecString text = new __Generated.__Predefined.__IecString();
			__Generated.visuelembase.FontSettings style = new __Generated.visuelembase.FontSettings(GlobalContext);
			lineStyle.ValueA = (long)1;
			lineStyle.ValueB = (long)1;
			lineStyle.Version = (int)1;
			// Masking with 4294967295 keeps only the low 32 bits of each color constant.
			colors.SecondaryColor = __globalcontext.Visuelembase.Constants2.ColorWhite & 4294967295L;
			colors.PrimaryColor = __globalcontext.Visuelembase.Constants2.ColorArgbRed & 4294967295L;
			 // Fills area from Position with inclusive corners before it is drawn.
			 byk(Position, area, GlobalContext);
			// Drawing is skipped while Commands.IsRunning is true; the method returns false in
			// either case.
			if (!(__globalcontext.Visuelembase.Commands.IsRunning))
			{
				 Data.GlobalData.ChartMath.DrawRegionEdges(area, (short)0, lineStyle, colors, (bool)true, Data, Data.PaintBuffer, GlobalContext);
			}
			return amv_ret;
		}
	}
}
