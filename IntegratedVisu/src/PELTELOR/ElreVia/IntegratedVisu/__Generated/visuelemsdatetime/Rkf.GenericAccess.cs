/*
 * Copies configuration values from a hashtable keyed by fixed long ids into the fields and nested
 * members of this element, and drives its date/time text entry and setup when it is attached to a
 * visualisation. CreateAnimationInstances creates the hds and fok helpers when the ids that
 * SetValuesGeneric later writes through them are present. Calling it first means those writes do
 * not hit a null reference. rob edits the text of the entry selected by rag.rlg one key at a time
 * and hands it to rpz on a commit key. AttachVisualisation refreshes state on each call and runs a
 * one-time setup of rlk once both Position.Extra1 and Position.Extra2 are non-zero.
 */
using System;
using System.Collections;
using PELTELOR.ElreVia.ConvertedIECCode;
using Convert=System.Convert;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public partial class Rkf : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gy, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fx, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bue, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess {
		/// <summary>
		/// Applies each value whose id is present and leaves every other field unchanged, so a
		/// partial table updates only its own members. Ids are boxed Int64 values. A Hashtable key
		/// stored as a boxed Int32 with the same number is not equal to a boxed Int64, so it is not
		/// found and is silently skipped. Each value is converted to the target's type:
		/// Convert.ToInt16, ToInt32 or ToInt64 for integers, a direct cast for Boolean, and a
		/// String cast wrapped in a new __IecString for text.
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
			// id and value are declared outside the try so the catch block can report which
			// assignment failed.
			System.Object id = null;
			System.Object value = null;
			
			try {
				id = 2234502574L;
				// The same lookup-then-assign pattern repeats for every id below. Only the target
				// member and the conversion change from block to block.
				if(values.ContainsKey(id)) {
					value = values[id];
					// hds gets both the variable name and a back reference to this element. When
					// hds is still null at this point, the NullReferenceException is caught below
					// and every later id in the table is skipped.
					hds.VariableName = (System.String) value;
					hds.VisualElement = this;
				}
				id = 1880513200L;
				if(values.ContainsKey(id)) {
					value = values[id];
					// A fresh __IecString replaces nnu rather than the old one being modified.
					// AttachVisualisation later moves nnu into rkh.
					nnu = new __IecString(((System.String) value));
				}
				id = 3735554986L;
				if(values.ContainsKey(id)) {
					value = values[id];
					// Convert.ToInt16 throws OverflowException outside -32768..32767; a value of
					// 40000 stops the method here. Fractional inputs are rounded to the nearest
					// integer, ties to even, so 2.5 becomes 2.
					rnm = Convert.ToInt16(value);
				}
				id = 1731216164L;
				if(values.ContainsKey(id)) {
					value = values[id];
					// rnn.rkk, rnn.rkm and rnn.rkn receive the same family of members from
					// different ids, so each group is set independently of the others.
					rnn.rkk.rg.aha = new __IecString(((System.String) value));
				}
				id = 177722925L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkk.rg.ahb = Convert.ToInt16(value);
				}
				id = 3730576227L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkk.rg.agl = Convert.ToInt64(value);
				}
				id = 1383469858L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkk.rg.ahc = Convert.ToInt64(value);
				}
				id = 3004111408L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkk.rg.ahd = Convert.ToInt64(value);
				}
				id = 2611851742L;
				if(values.ContainsKey(id)) {
					value = values[id];
					// A direct Boolean cast accepts only a boxed bool. An integer 1 or the string
					// "true" throws InvalidCastException, whereas the integer targets go through
					// Convert and accept other numeric types.
					rnn.rkk.qzf = (System.Boolean) value;
				}
				id = 11321028L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkk.qzg = Convert.ToInt16(value);
				}
				id = 519767091L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkk.kjg = Convert.ToInt64(value);
				}
				id = 1713727220L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkk.qzn = (System.Boolean) value;
				}
				id = 2230943117L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkk.qzo = Convert.ToInt16(value);
				}
				id = 1806816271L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkk.qv = Convert.ToInt64(value);
				}
				id = 2269228033L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkk.qzp = Convert.ToInt16(value);
				}
				id = 3316372963L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkk.qzq = Convert.ToInt16(value);
				}
				id = 4036870651L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkk.vi = Convert.ToInt16(value);
				}
				id = 2215672668L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkm.rg.aha = new __IecString(((System.String) value));
				}
				id = 3312680557L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkm.rg.ahb = Convert.ToInt16(value);
				}
				id = 2153892437L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkm.rg.agl = Convert.ToInt64(value);
				}
				id = 610645530L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkm.rg.ahc = Convert.ToInt64(value);
				}
				id = 3979526918L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkm.rg.ahd = Convert.ToInt64(value);
				}
				id = 3860532466L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkm.qzf = (System.Boolean) value;
				}
				id = 2098856936L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkm.qzg = Convert.ToInt16(value);
				}
				id = 2451234074L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkm.kjg = Convert.ToInt64(value);
				}
				id = 941146050L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkm.qzn = (System.Boolean) value;
				}
				id = 3670320315L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkm.qzo = Convert.ToInt16(value);
				}
				id = 497185079L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkm.qv = Convert.ToInt64(value);
				}
				id = 912404878L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkm.qzp = Convert.ToInt16(value);
				}
				id = 3088935119L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkm.qzq = Convert.ToInt16(value);
				}
				id = 2929727693L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkm.vi = Convert.ToInt16(value);
				}
				id = 2958631238L;
				if(values.ContainsKey(id)) {
					value = values[id];
					// rnn.rkn gets only qzf, qzg and kjg here; its other members are not reachable
					// through this table.
					rnn.rkn.qzf = (System.Boolean) value;
				}
				id = 727199324L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkn.qzg = Convert.ToInt16(value);
				}
				id = 1466743953L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.rkn.kjg = Convert.ToInt64(value);
				}
				id = 3365997970L;
				if(values.ContainsKey(id)) {
					value = values[id];
					// The rnn.hwe group mixes one Boolean with Int16 and Int64 members, each
					// converted on its own line.
					rnn.hwe.baq = (System.Boolean) value;
				}
				id = 3261334667L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.hwe.rkq = Convert.ToInt16(value);
				}
				id = 3872970482L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.hwe.hwg = Convert.ToInt64(value);
				}
				id = 444359139L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnn.hwe.qzc = Convert.ToInt64(value);
				}
				id = 1327115062L;
				if(values.ContainsKey(id)) {
					value = values[id];
					// rci is a direct Int16 member of this element, not part of a nested group.
					rci = Convert.ToInt16(value);
				}
				id = 3146657282L;
				if(values.ContainsKey(id)) {
					value = values[id];
					// The rck font-like groups (Element.Base and the Base of each Layout field)
					// each take FaceName, Height, Style, Weight and Color. Height is Int16 and the
					// other numeric members are Int64.
					rck.Element.Base.FaceName = new __IecString(((System.String) value));
				}
				id = 4199191634L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Element.Base.Height = Convert.ToInt16(value);
				}
				id = 210577651L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Element.Base.Style = Convert.ToInt64(value);
				}
				id = 2453447373L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Element.Base.Weight = Convert.ToInt64(value);
				}
				id = 1641947552L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Element.Base.Color = Convert.ToInt64(value);
				}
				id = 1043453293L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Element.Position.X = Convert.ToInt64(value);
				}
				id = 1129062720L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Element.Position.Y = Convert.ToInt64(value);
				}
				id = 1391030489L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Element.Appearance.IsActive = (System.Boolean) value;
				}
				id = 3387457475L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Element.Appearance.Style = Convert.ToInt16(value);
				}
				id = 3222059259L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Element.Appearance.Size = Convert.ToInt64(value);
				}
				id = 1863992317L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Element.Appearance.Counter = Convert.ToInt64(value);
				}
				id = 3718275822L;
				if(values.ContainsKey(id)) {
					value = values[id];
					// Hours, Minutes, Seconds, DayField and SpinField under rck.Layout share the
					// same member set: Base, IsActive, Style, Ticks, IsLocked, Step, Counter,
					// MinValue, MaxValue and Increment. Each field has its own ids.
					rck.Layout.Hours.Base.FaceName = new __IecString(((System.String) value));
				}
				id = 2011906855L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Hours.Base.Height = Convert.ToInt16(value);
				}
				id = 2773985516L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Hours.Base.Style = Convert.ToInt64(value);
				}
				id = 3000927913L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Hours.Base.Weight = Convert.ToInt64(value);
				}
				id = 3355746751L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Hours.Base.Color = Convert.ToInt64(value);
				}
				id = 2734035162L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Hours.IsActive = (System.Boolean) value;
				}
				id = 972496832L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Hours.Style = Convert.ToInt16(value);
				}
				id = 3678825234L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Hours.Ticks = Convert.ToInt64(value);
				}
				id = 489610619L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Hours.IsLocked = (System.Boolean) value;
				}
				id = 4294100482L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Hours.Step = Convert.ToInt16(value);
				}
				id = 2333688196L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Hours.Counter = Convert.ToInt64(value);
				}
				id = 3746786018L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Hours.MinValue = Convert.ToInt16(value);
				}
				id = 4243616999L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Hours.MaxValue = Convert.ToInt16(value);
				}
				id = 2341894772L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Hours.Increment = Convert.ToInt16(value);
				}
				id = 3580579922L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Minutes.Base.FaceName = new __IecString(((System.String) value));
				}
				id = 4149017560L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Minutes.Base.Height = Convert.ToInt16(value);
				}
				id = 1737006201L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Minutes.Base.Style = Convert.ToInt64(value);
				}
				id = 2673659548L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Minutes.Base.Weight = Convert.ToInt64(value);
				}
				id = 182162730L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Minutes.Base.Color = Convert.ToInt64(value);
				}
				id = 3141537933L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Minutes.IsActive = (System.Boolean) value;
				}
				id = 541138839L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Minutes.Style = Convert.ToInt16(value);
				}
				id = 784120119L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Minutes.Ticks = Convert.ToInt64(value);
				}
				id = 3757173230L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Minutes.IsLocked = (System.Boolean) value;
				}
				id = 1026421399L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Minutes.Step = Convert.ToInt16(value);
				}
				id = 2795178417L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Minutes.Counter = Convert.ToInt64(value);
				}
				id = 90524788L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Minutes.MinValue = Convert.ToInt16(value);
				}
				id = 3846599856L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Minutes.MaxValue = Convert.ToInt16(value);
				}
				id = 1229541089L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Minutes.Increment = Convert.ToInt16(value);
				}
				id = 1584345819L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Seconds.Base.FaceName = new __IecString(((System.String) value));
				}
				id = 3199292330L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Seconds.Base.Height = Convert.ToInt16(value);
				}
				id = 4083655583L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Seconds.Base.Style = Convert.ToInt64(value);
				}
				id = 555623204L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Seconds.Base.Weight = Convert.ToInt64(value);
				}
				id = 2654251724L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Seconds.Base.Color = Convert.ToInt64(value);
				}
				id = 51319430L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Seconds.IsActive = (System.Boolean) value;
				}
				id = 2551061916L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Seconds.Style = Convert.ToInt16(value);
				}
				id = 591837599L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Seconds.Ticks = Convert.ToInt64(value);
				}
				id = 1260312072L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Seconds.IsLocked = (System.Boolean) value;
				}
				id = 2848116081L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Seconds.Step = Convert.ToInt16(value);
				}
				id = 416932873L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Seconds.Counter = Convert.ToInt64(value);
				}
				id = 4156704835L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Seconds.MinValue = Convert.ToInt16(value);
				}
				id = 1560901307L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Seconds.MaxValue = Convert.ToInt16(value);
				}
				id = 3718672647L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Seconds.Increment = Convert.ToInt16(value);
				}
				id = 1331422853L;
				if(values.ContainsKey(id)) {
					value = values[id];
					// DayField alone also takes IsRepeating and RepeatCount, set before its shared
					// members.
					rck.Layout.DayField.IsRepeating = (System.Boolean) value;
				}
				id = 3562727839L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.DayField.RepeatCount = Convert.ToInt16(value);
				}
				id = 195009093L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.DayField.Base.FaceName = new __IecString(((System.String) value));
				}
				id = 2306771476L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.DayField.Base.Height = Convert.ToInt16(value);
				}
				id = 3833982324L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.DayField.Base.Style = Convert.ToInt64(value);
				}
				id = 233861750L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.DayField.Base.Weight = Convert.ToInt64(value);
				}
				id = 2312561703L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.DayField.Base.Color = Convert.ToInt64(value);
				}
				id = 2284145438L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.DayField.IsActive = (System.Boolean) value;
				}
				id = 321143812L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.DayField.Style = Convert.ToInt16(value);
				}
				id = 2288638967L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.DayField.Ticks = Convert.ToInt64(value);
				}
				id = 1560058083L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.DayField.IsLocked = (System.Boolean) value;
				}
				id = 3189801882L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.DayField.Step = Convert.ToInt16(value);
				}
				id = 876066139L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.DayField.Counter = Convert.ToInt64(value);
				}
				id = 1663253017L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.DayField.MinValue = Convert.ToInt16(value);
				}
				id = 3592630051L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.DayField.MaxValue = Convert.ToInt16(value);
				}
				id = 3393470444L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.DayField.Increment = Convert.ToInt16(value);
				}
				id = 1498543341L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.Base.FaceName = new __IecString(((System.String) value));
				}
				id = 1168810596L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.Base.Height = Convert.ToInt16(value);
				}
				id = 1020922048L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.Base.Style = Convert.ToInt64(value);
				}
				id = 1564071778L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.Base.Weight = Convert.ToInt64(value);
				}
				id = 1367933331L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.Base.Color = Convert.ToInt64(value);
				}
				id = 2730652250L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.IsActive = (System.Boolean) value;
				}
				id = 969112896L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.Style = Convert.ToInt16(value);
				}
				id = 1132065561L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.Ticks = Convert.ToInt64(value);
				}
				id = 2225306967L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.IsLocked = (System.Boolean) value;
				}
				id = 1719625262L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.Step = Convert.ToInt16(value);
				}
				id = 1694371919L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.Counter = Convert.ToInt64(value);
				}
				id = 3945917154L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.MinValue = Convert.ToInt16(value);
				}
				id = 4240709223L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.MaxValue = Convert.ToInt16(value);
				}
				id = 303815256L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.Increment = Convert.ToInt16(value);
				}
				id = 3239382866L;
				if(values.ContainsKey(id)) {
					value = values[id];
					// SpinField alone also takes IsWrapping, Offset, Timestamp and Divisor.
					rck.Layout.SpinField.IsWrapping = (System.Boolean) value;
				}
				id = 1511260232L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.Offset = Convert.ToInt16(value);
				}
				id = 743103304L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.Timestamp = Convert.ToInt64(value);
				}
				id = 3614653491L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.SpinField.Divisor = Convert.ToInt16(value);
				}
				id = 3551212894L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Appearance.IsActive = (System.Boolean) value;
				}
				id = 1219115588L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Appearance.Style = Convert.ToInt16(value);
				}
				id = 2563800933L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Appearance.Size = Convert.ToInt64(value);
				}
				id = 2029330809L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rck.Layout.Appearance.Counter = Convert.ToInt64(value);
				}
				id = 1951672887L;
				if(values.ContainsKey(id)) {
					value = values[id];
					// rno and the rnp members are read again by AttachVisualisation, which passes
					// them into rlk during its one-time setup.
					rno = Convert.ToInt16(value);
				}
				id = 3217699464L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnp.rln = Convert.ToInt16(value);
				}
				id = 1433538379L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnp.rlp = Convert.ToInt16(value);
				}
				id = 454680353L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnp.uc = Convert.ToInt16(value);
				}
				id = 308464530L;
				if(values.ContainsKey(id)) {
					value = values[id];
					rnp.ud = Convert.ToInt16(value);
				}
				id = 2880254039L;
				if(values.ContainsKey(id)) {
					value = values[id];
					// These fok ids match those in CreateAnimationInstances, which creates fok
					// when any of them is present.
					fok.Source.IsEnabled = (System.Boolean) value;
				}
				id = 2496894244L;
				if(values.ContainsKey(id)) {
					value = values[id];
					fok.Source.IsFocused = (System.Boolean) value;
				}
				id = 1992176533L;
				if(values.ContainsKey(id)) {
					value = values[id];
					// ChangeMask is the only target converted with Convert.ToInt32, so it accepts
					// values outside the Int16 range.
					fok.ChangeMask = Convert.ToInt32(value);
				}
				id = 1649127785L;
				if(values.ContainsKey(id)) {
					value = values[id];
					// Position members are Int16. AttachVisualisation's one-time setup waits until
					// Extra1 and Extra2 are both non-zero.
					Position.X = Convert.ToInt16(value);
				}
				id = 357335551L;
				if(values.ContainsKey(id)) {
					value = values[id];
					Position.Y = Convert.ToInt16(value);
				}
				id = 2422045748L;
				if(values.ContainsKey(id)) {
					value = values[id];
					Position.Extra1 = Convert.ToInt16(value);
				}
				id = 2134141914L;
				if(values.ContainsKey(id)) {
					value = values[id];
					Position.Extra2 = Convert.ToInt16(value);
				}
				id = 3719097617L;
				if(values.ContainsKey(id)) {
					value = values[id];
					Position.Extra3 = Convert.ToInt16(value);
				}
			} catch(Exception ex) {
				// One try covers all assignments. The first failure ends the method, keeps every
				// assignment made before it and skips all later ones, and the message reports only
				// that failing id and value.
				Console.WriteLine("Invalid assignment: id = " + id + ", value = " + value);
				Console.WriteLine(ex.StackTrace);
			}
		}
		/// <summary>
		/// Creates hds or fok only when a related id is present and the reference is still null, so
		/// repeated calls keep existing instances. The values themselves are never read, only the
		/// presence of their keys. hds is created for either of two ids, one of which
		/// SetValuesGeneric never reads, and fok for any of three.
		/// </summary>
		public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			System.Object id = null;
			
			try {
				id = 2234502574L;
				if(values.ContainsKey(id)) {
					if(null == hds) {
						hds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValue(GlobalContext);
					}
				}
				id = 1001101808L;
				if(values.ContainsKey(id)) {
					if(null == hds) {
						hds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValue(GlobalContext);
					}
				}
				id = 2880254039L;
				if(values.ContainsKey(id)) {
					if(null == fok) {
						fok = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
				}
				id = 2496894244L;
				if(values.ContainsKey(id)) {
					if(null == fok) {
						fok = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
				}
				id = 1992176533L;
				if(values.ContainsKey(id)) {
					if(null == fok) {
						fok = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
				}
			} catch(Exception ex) {
				// Unlike SetValuesGeneric, only the stack trace is printed, without the id being
				// processed.
				Console.WriteLine(ex.StackTrace);
			}
		}
		public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			System.Object id = null;
			
			try {
			} catch(Exception ex) {
				Console.WriteLine(ex.StackTrace);
			}
		}
		/// <summary>
		/// Stores the error code in fpo as given, with no range check.
		/// </summary>
		public void SetErrorState(System.Int64 dwError) {
			this.fpo = dwError;
		}
		public void SetErrorText(System.String stError) {
			this.fpp = stError;
		}
		/// <summary>
		/// Runs __init with the global context and returns false in every case.
		/// </summary>
		public override System.Boolean Activate(System.Boolean ckh, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			System.Boolean ReturnValue_Visuelemsdatetime_Cy_arm = false;
			return ReturnValue_Visuelemsdatetime_Cy_arm;
		}
		/// <summary>
		/// Handles one key code in acw for the entry whose index is in rag.rlg. It returns false
		/// when no entry is selected and true otherwise. The entry text in rkt[rag.rlg].rnt is
		/// built one character at a time, and the table lookup below gives the position to write.
		/// </summary>
		public virtual System.Boolean rob(System.Int64 acw, System.Int64 afg, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			System.Boolean ReturnValue_Visuelemsdatetime_Cy_qqz = false;
			System.Int16 ettpcasr = 0;
			System.Int32 ettpdasr = 0;
			System.Int32 ettptasr = 0;
			// An index of -1 means no entry is selected. Returning here prevents rkt from being
			// indexed with -1, and rpv is called with false first.
			if(rag.rlg == -1) {
				this.rpv(false, GlobalContext);
				ReturnValue_Visuelemsdatetime_Cy_qqz = false;
				return ReturnValue_Visuelemsdatetime_Cy_qqz;
			}
			ReturnValue_Visuelemsdatetime_Cy_qqz = true;
			// When the rre bit of rlc is clear, this is the first key typed into the field. The
			// bit is set (XOR sets it because it is known to be clear, and the 255 mask keeps the
			// low byte) and the field text is replaced with EmptyText. A new entry therefore starts
			// from that text and does not extend the old one.
			if((Convert.ToBoolean(rag.rlc & __globalcontext.Visuelemsdatetime.DateTimeMasks.Bit0) == false)) {
				rag.rlc = (System.Int16) ((rag.rlc ^ __globalcontext.Visuelemsdatetime.DateTimeMasks.Bit0) & (System.Int16) (System.Int32) 255);
				rkt[rag.rlg].rnt.__MOVE(__GlobalContext.EmptyText);
			}
			// Codes 13, 37, 39 and 9 end the entry. None of them is written into the text.
			if((((((acw == 13) || (acw == 37)) || (acw == 39)) || (acw == 9)))) {
				// XOR clears the bit because it is known to be set, so the next key after a commit
				// is again treated as the first key of a new entry.
				if((Convert.ToBoolean(rag.rlc & __globalcontext.Visuelemsdatetime.DateTimeMasks.Bit0) == true)) {
					rag.rlc = (System.Int16) ((rag.rlc ^ __globalcontext.Visuelemsdatetime.DateTimeMasks.Bit0) & (System.Int16) (System.Int32) 255);
				}
				// The result of rot is masked to its low 16 bits before it goes to rpz; 70000
				// becomes 4464. rpz receives the current entry text, and rpt runs after it.
				ettptasr = rot(rag.rlg, GlobalContext) & (System.Int32) 65535;
				this.rpz(ettptasr, rkt[rag.rlg].rnt, GlobalContext);
				this.rpt(GlobalContext);
				return ReturnValue_Visuelemsdatetime_Cy_qqz;
			}
			// esg returns a position in the entry text. When it is -1, none of the setCharacter
			// writes below run.
			ettpdasr = __globalcontext.Stringutils.esg(rkt[rag.rlg].rnt.value, GlobalContext);
			if((acw == 8)) {
				// A position of 0 leaves nothing before it to clear, so both 0 and -1 skip this
				// write.
				if(((!((ettpdasr == -1))) && (ettpdasr > 0))) {
					rkt[rag.rlg].rnt.setCharacter(ettpdasr-1, (byte) (System.Int32) 0);
				}
			}
			// Masking with 255 keeps the character code in 0..255 before it is stored as a byte.
			ettpcasr = (System.Int16) (__ConversionFunctions.DWORD_TO_BYTE(acw) & (System.Int16) (System.Int32) 255);
			if((!((ettpdasr == -1)))) {
				rkt[rag.rlg].rnt.setCharacter(ettpdasr, (byte) ettpcasr);
				// Writing 0 after the new character keeps the text terminated right after the last
				// typed character.
				rkt[rag.rlg].rnt.setCharacter(ettpdasr+1, (byte) (System.Int32) 0);
			}
			return ReturnValue_Visuelemsdatetime_Cy_qqz;
		}
		/// <summary>
		/// Refreshes mode and state on every call, copies nnu into rkh, calls rmf.fqz, and runs the
		/// rlk setup at most once per raised idu flag. It returns false in every case.
		/// </summary>
		public override System.Boolean AttachVisualisation(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			System.Boolean ReturnValue_Visuelemsdatetime_Cy_aov = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] asr;
			System.Int32 atvs;
			System.Int32[] aeps;
			aeps = new System.Int32[] {256};
			asr = __ArrayCopy.__CREATE_1(aeps, GlobalContext);
			for(atvs=0; atvs<=256-1; atvs++) {
				asr[atvs] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			}
			// iqj is refreshed from the current visu mode on every attach, before rds and rdo run.
			iqj = __globalcontext.Visuelembase.GetVisuMode(GlobalContext);
			rds(GlobalContext);
			rdo(GlobalContext);
			if((((rbd == -1) && (__globalcontext.Visuelembase.Commands.IsRunning == true)))) {
				rbd = 0;
				if((rbd == -1)) {
					__globalcontext.Visuelembase.LogMessage(new __IecString(83, "Visu.VisuFbDateTimePickerElement.Initialize: Registering clientspecific data failed"), __globalcontext.Cmplog.EventFlags.FlagC, GlobalContext);
				}
			}
			// rkh takes the text most recently stored in nnu by SetValuesGeneric.
			rkh.__MOVE(nnu);
			rmf.fqz(GlobalContext);
			// The setup waits until idu is true and both Position.Extra1 and Position.Extra2 are
			// non-zero. Until then idu stays true and the setup is retried on the next attach.
			if((idu == true) && (!(Position.Extra2 == 0)) && (!(Position.Extra1 == 0)) ) {
				// idu is cleared before the setup steps, so they do not run again on later calls.
				idu = false;
				// rlk.jfe and rlk.rlv.rck take the results of __getDeepCopy on rnp and rck, and
				// rlk.rlr takes rno. These are values that SetValuesGeneric may have filled.
				rlk.jfe = (Rlm)rnp.__getDeepCopy( GlobalContext);
				rlk.rlr = rno;
				// rlv is initialised with adv and given aov before its rck is assigned and rdr
				// runs with rlk.rlu.
				rlk.rlv.Initialize(adv, GlobalContext);
				rlk.rlv.aov(adv, GlobalContext);
				rlk.rlv.rck = (DateTimeVisu)rck.__getDeepCopy( GlobalContext);
				rlk.rlv.rdr(rlk.rlu, GlobalContext);
				__globalcontext.Visuelembase.Cyy.ewz.Initialize(GlobalContext);
				// rrc, rpd and rqy run last, after rlk and the shared ewz object have been
				// initialised.
				rrc(GlobalContext);
				rpd(GlobalContext);
				rqy(GlobalContext);
			}
			return ReturnValue_Visuelemsdatetime_Cy_aov;
		}
	}
}
