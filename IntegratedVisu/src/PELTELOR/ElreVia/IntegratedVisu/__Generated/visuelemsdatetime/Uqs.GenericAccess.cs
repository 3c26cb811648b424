/*
 * Copies a hash table of numbered settings onto the fields and nested records of one positioned
 * visual element, creates the helper objects that some of those settings are written into, and
 * turns numeric input codes into edits of a character buffer. The numbered keys in
 * CreateAnimationInstances match SetValuesGeneric's keys for jag, gvv and gwe, and only
 * CreateAnimationInstances constructs those three objects here. So passing the same table to
 * CreateAnimationInstances first lets SetValuesGeneric reach them. The uuv method keeps its
 * editing state in ugv: ugv.utd selects an entry of urk and one bit of ugv.usz marks whether that
 * entry's buffer has been reset.
 */
#pragma warning restore

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    using System;
    using System.Collections;
    using __Predefined;
    using cmpvisuhandler;
    using visuelembase;
    using PELTELOR.ElreVia.VisuGenerated;
    #region User code1
    #endregion
    #region User code2

    #endregion

    public partial class Uqs: PositionedVisualElement, Gy, Fx, IElementLayoutHandler,Bue, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
    {
		
		#region IVisualElementIECGenericAccess Members
		
		/// <summary>
		/// Walks a fixed list of keys in a fixed order and, for each key present, converts the
		/// stored object to the target field's type and assigns it. Keys that are absent leave
		/// their fields untouched, so a table can update any subset of settings. A table with none
		/// of the keys changes nothing.
		/// </summary>
		public virtual void SetValuesGeneric(Hashtable values)
		{
		    // Declared outside the try block so the catch block can still print the key and value
		    // that were being handled when a conversion or assignment threw.
		    object key = null;
            object value = null;
            
			// One try block covers every assignment, so the first exception ends the whole pass.
			// Entries before it stay applied and every later key is skipped, even if its value is
			// valid.
			try
			{
			    // Keys are boxed Int64 values, and Hashtable compares keys with Equals. A table
			    // filled with the Int32 value 550940142 therefore does not match this key, and the
			    // entry is skipped without an error. If values itself is null, ContainsKey throws
			    // here and the catch block reports this key with an empty value.
			    key = 550940142L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        // Convert.ToInt16 rounds a double to the nearest even integer, so 2.5 becomes
			        // 2 and 3.5 becomes 4. It throws OverflowException outside -32768..32767 and
			        // FormatException for text such as "abc". A null object converts to 0.
			        gvn.X = System.Convert.ToInt16(value);
			    }
			
			    key = 1473355128L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        gvn.Y = System.Convert.ToInt16(value);
			    }
			
			    // This key is one of the two that make CreateAnimationInstances build jag. Without
			    // that earlier call jag may be null, and the assignment below throws into the
			    // catch block.
			    key = 2234502574L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        jag.VariableName = (string)value;
			        // The element reference is set only together with the variable name, so jag
			        // gets its back link the first time a table carries this key.
			        jag.VisualElement = this;
			    }
			    key = 1880513200L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        // The (string) cast accepts null and throws InvalidCastException for any other
			        // type, including numbers. qei is then replaced by a new __IecString wrapping
			        // the text.
			        qei = new __IecString((string)value);
			    }
			    key = 3735554986L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uuh = System.Convert.ToInt16(value);
			    }
			    key = 1731216164L;
			    // uui.urb starts with the five members of its rg record (FaceName, Height, Style,
			    // Weight, Color), followed by its own members. uui.urd repeats this exact set
			    // under other keys, and uui.ure takes only three of them.
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urb.rg.FaceName = new __IecString((string)value);
			    }
			
			    key = 177722925L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urb.rg.Height = System.Convert.ToInt16(value);
			    }
			
			    key = 3730576227L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urb.rg.Style = System.Convert.ToInt64(value);
			    }
			
			    key = 1383469858L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urb.rg.Weight = System.Convert.ToInt64(value);
			    }
			
			    key = 3004111408L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urb.rg.Color = System.Convert.ToInt64(value);
			    }
			
			    key = 2611851742L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        // Unboxing with (bool) only works for a boxed bool. A boxed int such as 1
			        // throws InvalidCastException, and null throws NullReferenceException; both
			        // end the pass in the catch block.
			        uui.urb.ufu = (bool)value;
			    }
			
			    key = 11321028L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urb.ufv = System.Convert.ToInt16(value);
			    }
			
			    key = 519767091L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        // Members such as mwi and qv go through Convert.ToInt64, so values up to
			        // ±9.2e18 fit, unlike the Int16 members next to them.
			        uui.urb.mwi = System.Convert.ToInt64(value);
			    }
			
			    key = 1713727220L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urb.ugc = (bool)value;
			    }
			
			    key = 2230943117L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urb.ugd = System.Convert.ToInt16(value);
			    }
			
			    key = 1806816271L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urb.qv = System.Convert.ToInt64(value);
			    }
			
			    key = 2269228033L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urb.uge = System.Convert.ToInt16(value);
			    }
			
			    key = 3316372963L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urb.ugf = System.Convert.ToInt16(value);
			    }
			
			    key = 4036870651L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urb.vi = System.Convert.ToInt16(value);
			    }
			
			    // Same member order as the uui.urb block above, with a separate key for each
			    // member, so the two records can be set independently in one table.
			    key = 2215672668L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urd.rg.FaceName = new __IecString((string)value);
			    }
			
			    key = 3312680557L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urd.rg.Height = System.Convert.ToInt16(value);
			    }
			
			    key = 2153892437L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urd.rg.Style = System.Convert.ToInt64(value);
			    }
			
			    key = 610645530L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urd.rg.Weight = System.Convert.ToInt64(value);
			    }
			
			    key = 3979526918L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urd.rg.Color = System.Convert.ToInt64(value);
			    }
			
			    key = 3860532466L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urd.ufu = (bool)value;
			    }
			
			    key = 2098856936L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urd.ufv = System.Convert.ToInt16(value);
			    }
			
			    key = 2451234074L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urd.mwi = System.Convert.ToInt64(value);
			    }
			
			    key = 941146050L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urd.ugc = (bool)value;
			    }
			
			    key = 3670320315L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urd.ugd = System.Convert.ToInt16(value);
			    }
			
			    key = 497185079L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urd.qv = System.Convert.ToInt64(value);
			    }
			
			    key = 912404878L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urd.uge = System.Convert.ToInt16(value);
			    }
			
			    key = 3088935119L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urd.ugf = System.Convert.ToInt16(value);
			    }
			
			    key = 2929727693L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.urd.vi = System.Convert.ToInt16(value);
			    }
			
			    // uui.ure receives only ufu, ufv and mwi. It has no rg font members and none of
			    // the later members that urb and urd take.
			    key = 2958631238L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.ure.ufu = (bool)value;
			    }
			
			    key = 727199324L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.ure.ufv = System.Convert.ToInt16(value);
			    }
			
			    key = 1466743953L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.ure.mwi = System.Convert.ToInt64(value);
			    }
			
			    // uui.juf takes one bool and three integers; juh and ufr are 64-bit, while urh is
			    // 16-bit.
			    key = 3365997970L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.juf.baq = (bool)value;
			    }
			
			    key = 3261334667L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.juf.urh = System.Convert.ToInt16(value);
			    }
			
			    key = 3872970482L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.juf.juh = System.Convert.ToInt64(value);
			    }
			
			    key = 444359139L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uui.juf.ufr = System.Convert.ToInt64(value);
			    }
			
			    key = 1327115062L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        ujg = System.Convert.ToInt16(value);
			    }
			
			    // uji.Element gets a font block in Base, a coordinate pair in Position and a
			    // four-member Appearance block. The same Appearance members return under
			    // uji.Layout.Appearance at the end of the uji keys.
			    key = 3146657282L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Element.Base.FaceName = new __IecString((string)value);
			    }
			
			    key = 4199191634L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Element.Base.Height = System.Convert.ToInt16(value);
			    }
			
			    key = 210577651L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Element.Base.Style = System.Convert.ToInt64(value);
			    }
			
			    key = 2453447373L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Element.Base.Weight = System.Convert.ToInt64(value);
			    }
			
			    key = 1641947552L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Element.Base.Color = System.Convert.ToInt64(value);
			    }
			
			    key = 1043453293L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        // Position here is 64-bit, unlike the 16-bit Position members of the element
			        // itself near the end of this method.
			        uji.Element.Position.X = System.Convert.ToInt64(value);
			    }
			
			    key = 1129062720L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Element.Position.Y = System.Convert.ToInt64(value);
			    }
			
			    key = 1391030489L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Element.Appearance.IsActive = (bool)value;
			    }
			
			    key = 3387457475L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Element.Appearance.Style = System.Convert.ToInt16(value);
			    }
			
			    key = 3222059259L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Element.Appearance.Size = System.Convert.ToInt64(value);
			    }
			
			    key = 1863992317L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Element.Appearance.Counter = System.Convert.ToInt64(value);
			    }
			
			    // uji.Layout.Hours, Minutes and Seconds share one member list in the same order:
			    // the Base font block, then IsActive, Style, Ticks, IsLocked, Step, Counter,
			    // MinValue, MaxValue and Increment, each under its own key.
			    key = 3718275822L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Hours.Base.FaceName = new __IecString((string)value);
			    }
			
			    key = 2011906855L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Hours.Base.Height = System.Convert.ToInt16(value);
			    }
			
			    key = 2773985516L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Hours.Base.Style = System.Convert.ToInt64(value);
			    }
			
			    key = 3000927913L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Hours.Base.Weight = System.Convert.ToInt64(value);
			    }
			
			    key = 3355746751L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Hours.Base.Color = System.Convert.ToInt64(value);
			    }
			
			    key = 2734035162L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Hours.IsActive = (bool)value;
			    }
			
			    key = 972496832L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Hours.Style = System.Convert.ToInt16(value);
			    }
			
			    key = 3678825234L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Hours.Ticks = System.Convert.ToInt64(value);
			    }
			
			    key = 489610619L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Hours.IsLocked = (bool)value;
			    }
			
			    key = 4294100482L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Hours.Step = System.Convert.ToInt16(value);
			    }
			
			    key = 2333688196L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Hours.Counter = System.Convert.ToInt64(value);
			    }
			
			    key = 3746786018L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        // Each bound is stored exactly as given. This method does not compare
			        // MinValue, MaxValue, Step or Increment with one another.
			        uji.Layout.Hours.MinValue = System.Convert.ToInt16(value);
			    }
			
			    key = 4243616999L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Hours.MaxValue = System.Convert.ToInt16(value);
			    }
			
			    key = 2341894772L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Hours.Increment = System.Convert.ToInt16(value);
			    }
			
			    key = 3580579922L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Minutes.Base.FaceName = new __IecString((string)value);
			    }
			
			    key = 4149017560L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Minutes.Base.Height = System.Convert.ToInt16(value);
			    }
			
			    key = 1737006201L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Minutes.Base.Style = System.Convert.ToInt64(value);
			    }
			
			    key = 2673659548L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Minutes.Base.Weight = System.Convert.ToInt64(value);
			    }
			
			    key = 182162730L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Minutes.Base.Color = System.Convert.ToInt64(value);
			    }
			
			    key = 3141537933L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Minutes.IsActive = (bool)value;
			    }
			
			    key = 541138839L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Minutes.Style = System.Convert.ToInt16(value);
			    }
			
			    key = 784120119L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Minutes.Ticks = System.Convert.ToInt64(value);
			    }
			
			    key = 3757173230L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Minutes.IsLocked = (bool)value;
			    }
			
			    key = 1026421399L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Minutes.Step = System.Convert.ToInt16(value);
			    }
			
			    key = 2795178417L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Minutes.Counter = System.Convert.ToInt64(value);
			    }
			
			    key = 90524788L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Minutes.MinValue = System.Convert.ToInt16(value);
			    }
			
			    key = 3846599856L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Minutes.MaxValue = System.Convert.ToInt16(value);
			    }
			
			    key = 1229541089L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Minutes.Increment = System.Convert.ToInt16(value);
			    }
			
			    key = 1584345819L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Seconds.Base.FaceName = new __IecString((string)value);
			    }
			
			    key = 3199292330L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Seconds.Base.Height = System.Convert.ToInt16(value);
			    }
			
			    key = 4083655583L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Seconds.Base.Style = System.Convert.ToInt64(value);
			    }
			
			    key = 555623204L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Seconds.Base.Weight = System.Convert.ToInt64(value);
			    }
			
			    key = 2654251724L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Seconds.Base.Color = System.Convert.ToInt64(value);
			    }
			
			    key = 51319430L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Seconds.IsActive = (bool)value;
			    }
			
			    key = 2551061916L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Seconds.Style = System.Convert.ToInt16(value);
			    }
			
			    key = 591837599L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Seconds.Ticks = System.Convert.ToInt64(value);
			    }
			
			    key = 1260312072L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Seconds.IsLocked = (bool)value;
			    }
			
			    key = 2848116081L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Seconds.Step = System.Convert.ToInt16(value);
			    }
			
			    key = 416932873L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Seconds.Counter = System.Convert.ToInt64(value);
			    }
			
			    key = 4156704835L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Seconds.MinValue = System.Convert.ToInt16(value);
			    }
			
			    key = 1560901307L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Seconds.MaxValue = System.Convert.ToInt16(value);
			    }
			
			    key = 3718672647L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Seconds.Increment = System.Convert.ToInt16(value);
			    }
			
			    // DayField takes two extra members, IsRepeating and RepeatCount, ahead of the
			    // common member list used by Hours, Minutes and Seconds.
			    key = 1331422853L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.DayField.IsRepeating = (bool)value;
			    }
			
			    key = 3562727839L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.DayField.RepeatCount = System.Convert.ToInt16(value);
			    }
			
			    key = 195009093L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.DayField.Base.FaceName = new __IecString((string)value);
			    }
			
			    key = 2306771476L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.DayField.Base.Height = System.Convert.ToInt16(value);
			    }
			
			    key = 3833982324L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.DayField.Base.Style = System.Convert.ToInt64(value);
			    }
			
			    key = 233861750L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.DayField.Base.Weight = System.Convert.ToInt64(value);
			    }
			
			    key = 2312561703L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.DayField.Base.Color = System.Convert.ToInt64(value);
			    }
			
			    key = 2284145438L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.DayField.IsActive = (bool)value;
			    }
			
			    key = 321143812L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.DayField.Style = System.Convert.ToInt16(value);
			    }
			
			    key = 2288638967L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.DayField.Ticks = System.Convert.ToInt64(value);
			    }
			
			    key = 1560058083L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.DayField.IsLocked = (bool)value;
			    }
			
			    key = 3189801882L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.DayField.Step = System.Convert.ToInt16(value);
			    }
			
			    key = 876066139L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.DayField.Counter = System.Convert.ToInt64(value);
			    }
			
			    key = 1663253017L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.DayField.MinValue = System.Convert.ToInt16(value);
			    }
			
			    key = 3592630051L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.DayField.MaxValue = System.Convert.ToInt16(value);
			    }
			
			    key = 3393470444L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.DayField.Increment = System.Convert.ToInt16(value);
			    }
			
			    // SpinField uses the common member list and then four extra members starting at
			    // IsWrapping.
			    key = 1498543341L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.Base.FaceName = new __IecString((string)value);
			    }
			
			    key = 1168810596L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.Base.Height = System.Convert.ToInt16(value);
			    }
			
			    key = 1020922048L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.Base.Style = System.Convert.ToInt64(value);
			    }
			
			    key = 1564071778L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.Base.Weight = System.Convert.ToInt64(value);
			    }
			
			    key = 1367933331L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.Base.Color = System.Convert.ToInt64(value);
			    }
			
			    key = 2730652250L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.IsActive = (bool)value;
			    }
			
			    key = 969112896L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.Style = System.Convert.ToInt16(value);
			    }
			
			    key = 1132065561L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.Ticks = System.Convert.ToInt64(value);
			    }
			
			    key = 2225306967L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.IsLocked = (bool)value;
			    }
			
			    key = 1719625262L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.Step = System.Convert.ToInt16(value);
			    }
			
			    key = 1694371919L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.Counter = System.Convert.ToInt64(value);
			    }
			
			    key = 3945917154L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.MinValue = System.Convert.ToInt16(value);
			    }
			
			    key = 4240709223L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.MaxValue = System.Convert.ToInt16(value);
			    }
			
			    key = 303815256L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.Increment = System.Convert.ToInt16(value);
			    }
			
			    key = 3239382866L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.IsWrapping = (bool)value;
			    }
			
			    key = 1511260232L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.Offset = System.Convert.ToInt16(value);
			    }
			
			    key = 743103304L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        // Timestamp is the only SpinField extra converted to 64 bits. Offset and
			        // Divisor are 16-bit.
			        uji.Layout.SpinField.Timestamp = System.Convert.ToInt64(value);
			    }
			
			    key = 3614653491L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.SpinField.Divisor = System.Convert.ToInt16(value);
			    }
			
			    key = 3551212894L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Appearance.IsActive = (bool)value;
			    }
			
			    key = 1219115588L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Appearance.Style = System.Convert.ToInt16(value);
			    }
			
			    key = 2563800933L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Appearance.Size = System.Convert.ToInt64(value);
			    }
			
			    key = 2029330809L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uji.Layout.Appearance.Counter = System.Convert.ToInt64(value);
			    }
			
			    key = 1951672887L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        // uuj is a plain 16-bit field on this element. uuk's four members follow it.
			        uuj = System.Convert.ToInt16(value);
			    }
			
			    key = 3217699464L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uuk.uti = System.Convert.ToInt16(value);
			    }
			
			    key = 1433538379L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uuk.utk = System.Convert.ToInt16(value);
			    }
			
			    key = 454680353L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uuk.uc = System.Convert.ToInt16(value);
			    }
			
			    key = 308464530L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        uuk.ud = System.Convert.ToInt16(value);
			    }
			
			    // These five keys write into gvv and are the same five keys that make
			    // CreateAnimationInstances construct gvv. Unless that call has run with this
			    // table, gvv may still be null here.
			    key = 3560616238L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        gvv.Effect.Movement.X = System.Convert.ToInt16(value);
			    }
			
			    key = 2738717112L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        gvv.Effect.Movement.Y = System.Convert.ToInt16(value);
			    }
			
			    key = 2277200375L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        gvv.Effect.Rotation = System.Convert.ToInt16(value);
			    }
			
			    key = 1097714728L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        gvv.Effect.Scale = System.Convert.ToInt16(value);
			    }
			
			    key = 2858320360L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        gvv.Effect.InteriorRotation = System.Convert.ToInt16(value);
			    }
			
			    key = 2880254039L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        // The three gwe keys match the ones CreateAnimationInstances checks before
			        // building a DualElement.
			        gwe.Source.IsEnabled = (bool)value;
			    }
			
			    key = 2496894244L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        gwe.Source.IsFocused = (bool)value;
			    }
			
			    key = 1992176533L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        // ChangeMask is converted to Int32, so values up to 2147483647 fit. Larger
			        // values or negatives below -2147483648 throw OverflowException.
			        gwe.ChangeMask = System.Convert.ToInt32(value);
			    }
			
			    key = 1649127785L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        // The element's own Position members come last. A failure on any earlier key
			        // therefore leaves the position unchanged, even if the table holds valid
			        // coordinates.
			        Position.X = System.Convert.ToInt16(value);
			    }
			
			    key = 357335551L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        Position.Y = System.Convert.ToInt16(value);
			    }
			
			    key = 2422045748L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        Position.Extra1 = System.Convert.ToInt16(value);
			    }
			
			    key = 2134141914L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        Position.Extra2 = System.Convert.ToInt16(value);
			    }
			
			    key = 3719097617L;
			    if (values.ContainsKey(key))
			    {
			        value = values[key];
			        Position.Extra3 = System.Convert.ToInt16(value);
			    }
			
			}
			
			catch (Exception ex)
			{
				// String concatenation prints a null key or value as empty text. After a failure
				// on a present key, value holds the object that could not be converted or cast.
				Console.WriteLine("Invalid assignment: id = " + key + ", value = " + value);
				// Only the stack trace is written, not the exception message. The exception is not
				// rethrown, so the caller gets no signal that part of the table was skipped.
				Console.WriteLine(ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Constructs jag, gvv or gwe when the table has any key that SetValuesGeneric writes into
		/// them. The null checks keep an existing instance, so repeated calls do not replace
		/// helpers that already hold state. Values in the table are not read here, only key
		/// presence.
		/// </summary>
		public virtual void CreateAnimationInstances(Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			object key = null;
			try
			{
			    // The key that also carries jag's variable name in SetValuesGeneric.
			    key = 2234502574L;
			    if (values.ContainsKey(key))
			    {
			        if (null == jag)
			        {
			            jag = new OnlineValue(GlobalContext);
			        }
			    }
			    // This key appears only here and is not assigned anywhere in SetValuesGeneric. Its
			    // presence alone is enough to build jag.
			    key = 1001101808L;
			    if (values.ContainsKey(key))
			    {
			        if (null == jag)
			        {
			            jag = new OnlineValue(GlobalContext);
			        }
			    }
			    // Any one of the five keys from 3560616238L to 2858320360L creates gvv. Later keys
			    // in the group find it non-null and skip construction.
			    key = 3560616238L;
			    if (values.ContainsKey(key))
			    {
			        if (null == gvv)
			        {
			            gvv = new ElementTransform(GlobalContext);
			        }
			    }
			    key = 2738717112L;
			    if (values.ContainsKey(key))
			    {
			        if (null == gvv)
			        {
			            gvv = new ElementTransform(GlobalContext);
			        }
			    }
			    key = 2277200375L;
			    if (values.ContainsKey(key))
			    {
			        if (null == gvv)
			        {
			            gvv = new ElementTransform(GlobalContext);
			        }
			    }
			    key = 1097714728L;
			    if (values.ContainsKey(key))
			    {
			        if (null == gvv)
			        {
			            gvv = new ElementTransform(GlobalContext);
			        }
			    }
			    key = 2858320360L;
			    if (values.ContainsKey(key))
			    {
			        if (null == gvv)
			        {
			            gvv = new ElementTransform(GlobalContext);
			        }
			    }
			    // The same pattern as for gvv: any of the three keys creates the DualElement once.
			    key = 2880254039L;
			    if (values.ContainsKey(key))
			    {
			        if (null == gwe)
			        {
			            gwe = new DualElement(GlobalContext);
			        }
			    }
			    key = 2496894244L;
			    if (values.ContainsKey(key))
			    {
			        if (null == gwe)
			        {
			            gwe = new DualElement(GlobalContext);
			        }
			    }
			    key = 1992176533L;
			    if (values.ContainsKey(key))
			    {
			        if (null == gwe)
			        {
			            gwe = new DualElement(GlobalContext);
			        }
			    }
			
			}
			catch (Exception ex)
			{
				// A constructor failure is only logged. Helpers created before it stay assigned,
				// and later keys are not checked.
				Console.WriteLine(ex.StackTrace);
			}
		}
		
		public virtual void CreateMultipleUsageInstances(Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			object key = null;
			try
			{
			
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.StackTrace);
			}
		}
		#endregion
        #region IGenericAccess Members
        /// <summary>
        /// Stores the code with no check or conversion. This class does not read gxs in the shown
        /// members.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            gxs = dwError;
        }

        /// <summary>
        /// Keeps the text reference as passed, including null.
        /// </summary>
        public void SetErrorText(string stError)
        {
            gxt = stError;
        }
        #endregion
        #region User code3

        #endregion
        #region Uqs
        
		/// <summary>
		/// Both bool arguments are ignored here, and the result is fixed at false, so callers see
		/// false on every activation.
		/// </summary>
		public override bool Activate(bool cyt, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// __init with the caller's context runs before anything else in activation.
			this.__init(GlobalContext);
			
			bool functionResult = false;
			return functionResult;
		}
		

        #endregion
        #region Methods
        
        
        /// <summary>
        /// Applies one input code acw to the urk entry selected by ugv.utd and returns false only
        /// when no entry is selected. Four codes commit the buffer, 8 additionally clears the
        /// character before the position from Stringutils.esg, and every code is then written at
        /// that position followed by a 0.
        /// </summary>
        public virtual bool uuv(Int64 acw, Int64 afg, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A direct cast, so a context that is not a __GlobalContext throws
            // InvalidCastException before any state changes.
            __GlobalContext __globals = (__GlobalContext)GlobalContext;
            Boolean functionResult = default(Boolean);
            Int16 bko = default(Int16);
            Int32 ukn = default(Int32);
            Int32 uto = default(Int32);
            // A utd of -1 means no entry is selected: uwq(false) runs and the method reports false
            // without touching any buffer.
            if (ugv.utd == -1)
            {
                this.uwq(false, GlobalContext);
                functionResult = false;
                return functionResult;
            }
            functionResult = true;
            // The Bit0 flag in usz marks that the selected buffer has already been reset. The
            // first code after a commit finds the flag clear, sets it and empties the buffer.
            if (((ugv.usz & __globals.Visuelemsdatetime.DateTimeMasks.Bit0) == 0))
            {
                // XOR with a clear bit sets it. The & 255 keeps only the low byte of usz, so for
                // example 0x0100 with Bit0 = 1 becomes 1.
                ugv.usz = ((short)((short)(ugv.usz ^ __globals.Visuelemsdatetime.DateTimeMasks.Bit0) & 255));
                // The reset runs before the commit check, so a commit code on a fresh entry
                // commits the just-reset buffer.
                urk[(int)ugv.utd].uuo.__MOVE(__GlobalContext.__lit0);
            }
            // Uses the non-short-circuit | on bools. All four comparisons are evaluated, and the
            // branch runs when acw is 13, 37, 39 or 9.
            if ((acw == 13L) | (acw == 37L) | (acw == 39L) | (acw == 9L))
            {
                // After the block above the flag is set, so with a non-zero Bit0 this clears it.
                // The next call then resets the buffer again.
                if (((ugv.usz & __globals.Visuelemsdatetime.DateTimeMasks.Bit0) != 0))
                {
                    ugv.usz = ((short)((short)(ugv.usz ^ __globals.Visuelemsdatetime.DateTimeMasks.Bit0) & 255));
                }
                // The & 65535 keeps the low 16 bits of uvn's result before it is passed on.
                uto = (this.uvn(ugv.utd, GlobalContext) & 65535);
                this.uwu(uto, urk[(int)ugv.utd].uuo, GlobalContext);
                // uwo runs after uwu has received the buffer, and the method returns true without
                // writing acw into the buffer.
                this.uwo(GlobalContext);
                return functionResult;
            }
            // ukn is used as a character index into the buffer, with -1 treated as no usable
            // position.
            ukn = __globals.Stringutils.esg(urk[(int)ugv.utd].uuo.value, GlobalContext);
            if (acw == 8L)
            {
                // The > 0 test already excludes -1, so this only runs for positions 1 and up.
                // Position 0 has nothing before it to clear.
                if ((ukn != -1) & (ukn > 0))
                {
                    urk[(int)ugv.utd].uuo.setCharacter(ukn - 1, 0);
                }
            }
            // The & 255 keeps bko in 0..255 whatever DWORD_TO_BYTE returns.
            bko = ((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_BYTE(acw) & 255));
            if (ukn != -1)
            {
                // Runs for every acw, including 8. With ukn = 2 and acw = 8, position 1 becomes 0,
                // then position 2 gets 8 and position 3 gets 0. With acw = 53 and ukn = 2,
                // position 2 gets 53 and position 3 gets 0.
                urk[(int)ugv.utd].uuo.setCharacter(ukn, bko);
                urk[(int)ugv.utd].uuo.setCharacter(ukn + 1, 0);
            }
            // Reaching here means an entry was selected, so the result is true even when ukn was
            // -1 and nothing was written.
            return functionResult;
        }
        #endregion
    }

        #region User code4
        #endregion
}
