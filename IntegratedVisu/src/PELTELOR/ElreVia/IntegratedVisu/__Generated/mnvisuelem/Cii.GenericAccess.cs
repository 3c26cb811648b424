/*
 * Applies a Hashtable of raw values, keyed by fixed Int64 constants, to fields of this element and
 * of its nested member objects. SetValuesGeneric checks the keys in one fixed order; for each key
 * present it converts the value to the target field's type and writes it in place. Intermediate
 * member objects are only read, never created, so only the leaf fields change. Because the walk
 * stops at the first exception, the order of the blocks decides which fields can still change
 * after a bad entry. Failures are written to the console, not returned.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using System;
    using System.Collections;
    using System.Diagnostics;
    using PELTELOR.ElreVia.VisuGenerated;
    
    
    public partial class Cii : PositionedVisualElement, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess {
        
        /// <summary>
        /// Applies only the keys present in the table; any key that is absent leaves its field with
        /// the value it already had, so a caller can send a partial update. The table is read but
        /// never modified. All assignments share one try block, so the first failing conversion
        /// stops every later key from being applied. Assignments made before that failure stay in
        /// place, so the element can be left partly updated. A null table throws at the first
        /// ContainsKey call; that exception is caught and reported with the first key and an empty
        /// value.
        /// </summary>
        public virtual void SetValuesGeneric(Hashtable values) {
            // Declared outside the try block so the catch handler can report the key and raw value
            // that were being processed when the exception was thrown. Both hold the last key
            // reached, even if that key was not in the table.
            object id = null;
            object value = null;
            // One try block covers every key, so block order is also the order in which a bad
            // entry cuts the update short: the cjh fields are reached first and the Position
            // fields last.
            try {
                // Each key is boxed as an Int64, and Hashtable compares keys with Equals. A boxed
                // Int32 never equals a boxed Int64, even when the number is the same, so a caller
                // that stores 556517188 as an int will not have it found here.
                id = 556517188L;
                // ContainsKey runs before the indexer because the Hashtable indexer returns null
                // for a missing key. Without the check, an absent key would look like an explicit
                // null and overwrite the field; for example, cjh.cjk would become 0 through
                // Convert.ToInt16(null).
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // Unboxing with a cast needs an exact boxed bool. An integer such as 1 or a
                    // string such as "true" throws InvalidCastException, and null throws
                    // NullReferenceException. Either one aborts the rest of the update.
                    this.cjh.cjj = ((bool)(value));
                }
                // This key and many others are above Int32.MaxValue (2147483647), so a caller
                // cannot store them as an int at all. A boxed uint holding the same number also
                // fails Equals against the boxed Int64, so only long keys match.
                id = 2453789308L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // Convert.ToInt16 accepts any IConvertible, with strings parsed in the current
                    // culture. Values outside -32768..32767 throw OverflowException; for example,
                    // 40000 fails. Floating values are rounded to the nearest even integer, so 2.5
                    // becomes 2 and 3.5 becomes 4. A null value becomes 0 rather than throwing.
                    this.cjh.cjk = Convert.ToInt16(value);
                }
                id = 2579709138L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // Convert.ToInt64 keeps integer inputs exact. Doubles are rounded half to
                    // even, and a double beyond the Int64 range throws OverflowException. A null
                    // value becomes 0.
                    this.cjh.qv = Convert.ToInt64(value);
                }
                // cjh.vi follows the same Int16 rules as cjk: a bool true becomes 1, a string such
                // as "12" is parsed, and non-numeric text such as "abc" throws FormatException.
                id = 3262433377L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjh.vi = Convert.ToInt16(value);
                }
                id = 2787581278L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // The explicit string cast throws InvalidCastException for any non-string
                    // value; a number is not formatted into text. A null value passes the cast
                    // unchanged.
                    this.cjh.cdm = new __IecString(((string)(value)));
                }
                // cjl takes the Int64 path, so the text "9000000000" parses here, while the same
                // text sent to an Int16 field throws OverflowException.
                id = 3306276550L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjh.cjl = Convert.ToInt64(value);
                }
                // ceo uses the exact-bool unboxing described at cjj, and a failure here leaves
                // every cep field below untouched because those keys come later.
                id = 2578007737L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjh.ceo = ((bool)(value));
                }
                // Each cep entry writes one field on the existing cjh.cep object, which is never
                // replaced, so Color2 keeps its old value when only Color1 is sent. If cjh or
                // cjh.cep is null, the member access throws NullReferenceException, which the
                // catch reports like a conversion failure.
                id = 4044994782L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjh.cep.Color1 = Convert.ToInt64(value);
                }
                // Color2 goes through the Int64 path, so a double 255.5 is stored as 256, because
                // rounding half to even picks 256 over 255.
                id = 1745938788L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjh.cep.Color2 = Convert.ToInt64(value);
                }
                // ahw is Int16 although the colour fields beside it are Int64, so 70000 is
                // accepted for Color1 but overflows here.
                id = 2896241837L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjh.cep.ahw = Convert.ToInt16(value);
                }
                // CenterX and CenterY have separate keys, so a table carrying only CenterX moves
                // one coordinate and leaves CenterY as it was.
                id = 417041522L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjh.cep.CenterX = Convert.ToInt16(value);
                }
                id = 1876737252L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjh.cep.CenterY = Convert.ToInt16(value);
                }
                // Only the Int16 range is enforced; no set of allowed values is checked here, so
                // 999 is stored as given.
                id = 4133401546L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjh.cep.GradientType = Convert.ToInt16(value);
                }
                // UseTwoColors is an Int16 field, not a bool, so a boxed true converts to 1 and
                // false to 0 instead of being rejected as at the bool fields.
                id = 2701638275L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjh.cep.UseTwoColors = Convert.ToInt16(value);
                }
                // A negative value such as -5 is stored unchanged, since the Int16 range is the
                // only bound applied.
                id = 3853830870L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjh.cep.Brightness = Convert.ToInt16(value);
                }
                // BrightColor, like Color1 and Color2, accepts any integer type in the Int64
                // range; a ulong above Int64.MaxValue throws OverflowException.
                id = 3375359285L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjh.cep.BrightColor = Convert.ToInt64(value);
                }
                // cjm is a field of this element itself, so unlike the entries around it, it
                // cannot fail on a null member object; a non-bool value still aborts.
                id = 3596551325L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjm = ((bool)(value));
                }
                // The cjn entries write two levels down, through cjn.cjp and cjn.cjq. Both
                // intermediate members must already exist, because nothing here creates them.
                id = 1289452965L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjn.cjp.CurrentValue = Convert.ToInt16(value);
                }
                id = 2228820483L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjn.cjq.CurrentValue = Convert.ToInt16(value);
                }
                // From here the cjn fields are plain numeric conversions. Each key is independent,
                // so the table may carry any subset of them.
                id = 2871084609L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjn.cjr = Convert.ToInt16(value);
                }
                id = 3980960907L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjn.cjv = Convert.ToInt16(value);
                }
                id = 155592405L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjn.cjw = Convert.ToInt16(value);
                }
                id = 627879079L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjn.cjx = Convert.ToInt16(value);
                }
                // ane is the one Int64 field in this run of Int16 fields, so 100000 is accepted
                // here but would overflow at cjx just above.
                id = 642994423L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjn.ane = Convert.ToInt64(value);
                }
                id = 3473760179L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjn.cjk = Convert.ToInt16(value);
                }
                id = 3874096539L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjn.vi = Convert.ToInt16(value);
                }
                // Every string entry builds a new __IecString that replaces the field's previous
                // object rather than editing it. The rg groups of cjn, ckb and cdf each have their
                // own keys, so a value sent for one owner never reaches the others.
                id = 2084267771L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjn.rg.FaceName = new __IecString(((string)(value)));
                }
                id = 1194574001L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjn.rg.Height = Convert.ToInt16(value);
                }
                // Style and Weight are Int64 while Height is Int16, so 50000 is valid for Weight
                // but throws OverflowException for Height.
                id = 3358316291L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjn.rg.Style = Convert.ToInt64(value);
                }
                id = 2877450331L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjn.rg.Weight = Convert.ToInt64(value);
                }
                id = 2776161872L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjn.rg.Color = Convert.ToInt64(value);
                }
                id = 938138902L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cjn.cka = Convert.ToInt16(value);
                }
                // The ckb entries follow the same shape as cjn: two CurrentValue fields under ckd
                // and cke, then plain numeric fields, then a string pair under cdr and an rg
                // group.
                id = 4029982224L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.ckb.ckd.CurrentValue = Convert.ToInt16(value);
                }
                // CurrentValue under ckb.ckd and ckb.cke takes the same Int16 conversion as under
                // cjn.cjp and cjn.cjq.
                id = 1468051769L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.ckb.cke.CurrentValue = Convert.ToInt16(value);
                }
                id = 2457453036L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.ckb.cjr = Convert.ToInt16(value);
                }
                id = 2589481286L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // Convert.ToSingle can lose precision for large integers or doubles. For
                    // example, 16777217 is stored as 16777216. A null value becomes 0.
                    this.ckb.ckf = Convert.ToSingle(value);
                }
                // ckg uses the same Single conversion as ckf. For strings the current culture
                // decides the separators, so "1,5" gives 1.5 where the comma is the decimal mark
                // and 15 where it is read as a group separator.
                id = 512458196L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.ckb.ckg = Convert.ToSingle(value);
                }
                id = 1399865134L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.ckb.cjx = Convert.ToInt16(value);
                }
                id = 3432164936L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.ckb.ane = Convert.ToInt64(value);
                }
                id = 2809705164L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.ckb.cjk = Convert.ToInt16(value);
                }
                id = 1320452681L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.ckb.vi = Convert.ToInt16(value);
                }
                id = 2201014128L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // Uses the same explicit string cast as the string fields, so a non-string
                    // value throws InvalidCastException before the conversion call runs.
                    this.ckb.cdr.cdt = __IecString.__toCharArray(((string)(value)));
                }
                // cdr gets two separate entries: cdt is filled through __IecString.__toCharArray
                // and cdq through a new __IecString. The two can be set from different strings,
                // and neither is derived from the other here.
                id = 1575767334L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.ckb.cdr.cdq = new __IecString(((string)(value)));
                }
                id = 1164173654L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.ckb.rg.FaceName = new __IecString(((string)(value)));
                }
                // The ckb.rg entries use the same conversions as cjn.rg: Height is Int16, while
                // Style, Weight and Color are Int64.
                id = 793128398L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.ckb.rg.Height = Convert.ToInt16(value);
                }
                id = 1618301137L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.ckb.rg.Style = Convert.ToInt64(value);
                }
                id = 1800433947L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.ckb.rg.Weight = Convert.ToInt64(value);
                }
                id = 220617090L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.ckb.rg.Color = Convert.ToInt64(value);
                }
                // The cdf entries repeat the string and rg patterns. cdh and cdm come first, then
                // the cdn pair, the rg group and the cdr pair, with cdu and cdv last.
                id = 3649672726L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cdf.cdh = Convert.ToInt16(value);
                }
                id = 1903658483L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cdf.cdm = new __IecString(((string)(value)));
                }
                // The string cast lets null through, so a null value for cdn.cdp still reaches
                // __IecString.__toCharArray.
                id = 518627256L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cdf.cdn.cdp = __IecString.__toCharArray(((string)(value)));
                }
                id = 2750573338L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cdf.cdn.cdq = new __IecString(((string)(value)));
                }
                id = 2798229494L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cdf.rg.FaceName = new __IecString(((string)(value)));
                }
                id = 942122628L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cdf.rg.Height = Convert.ToInt16(value);
                }
                id = 3057670479L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cdf.rg.Style = Convert.ToInt64(value);
                }
                id = 4249794590L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cdf.rg.Weight = Convert.ToInt64(value);
                }
                id = 3675475996L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cdf.rg.Color = Convert.ToInt64(value);
                }
                // cdf.cdr takes the same pair of string entries as ckb.cdr, written on cdf's own
                // cdr member.
                id = 1500670465L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cdf.cdr.cdt = __IecString.__toCharArray(((string)(value)));
                }
                id = 637329562L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cdf.cdr.cdq = new __IecString(((string)(value)));
                }
                // cdu and cdv are the last cdf fields, so a failure anywhere in cdf's rg or string
                // entries leaves both at their old values.
                id = 993465544L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cdf.cdu = Convert.ToInt16(value);
                }
                id = 743178379L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cdf.cdv = Convert.ToInt16(value);
                }
                // cki is another direct bool field. It sits between the cdf group and the array
                // analyzers, so a bad cki value stops every analyzer setting below.
                id = 3099669838L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.cki = ((bool)(value));
                }
                id = 1084731937L;
                if (values.ContainsKey(id)) {
                    // The cast of cda to ArrayAnalyzer throws InvalidCastException if that member holds
                    // another type. This happens only when the key is present, and it aborts the
                    // remaining keys. A null value is allowed through the interface cast and is
                    // stored as null.
                    value = values[id];
                    ((ArrayAnalyzer)(this.cda)).ComplexElementCall = ((IComplexElementCall)(value));
                }
                id = 2857322171L;
                if (values.ContainsKey(id)) {
                    // The value is fetched but assigned nowhere. Its only effect is that a failure
                    // reported later shows this value as the last one read, until the next present
                    // key replaces it.
                    value = values[id];
                }
                id = 3207741662L;
                if (values.ContainsKey(id)) {
                    // Convert.ToInt32 throws OverflowException outside -2147483648..2147483647.
                    // For example, 3000000000L fails, while 2.5 rounds to 2. A null value becomes
                    // 0.
                    value = values[id];
                    ((ArrayAnalyzer)(this.cda)).LabelColumn = Convert.ToInt32(value);
                }
                // bfc uses the same Int32 conversion as LabelColumn. The ArrayAnalyzer cast is
                // repeated for each key, not done once per group, so a wrong type fails at
                // whichever cda key comes first.
                id = 3628928316L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.cda)).bfc = Convert.ToInt32(value);
                }
                // IndexFrom and IndexTo are written independently, and no order between them is
                // checked here: IndexFrom 10 with IndexTo 5 is stored as given. IndexFrom is
                // applied first, so if the IndexTo value fails, IndexFrom has already changed.
                id = 3358945352L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.cda)).IndexFrom = Convert.ToInt32(value);
                }
                id = 2940878250L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.cda)).IndexTo = Convert.ToInt32(value);
                }
                id = 2168032573L;
                if (values.ContainsKey(id)) {
                    // Each ckj member goes through the same ArrayAnalyzer cast as cda. A member of any other
                    // type fails only when one of its keys is present.
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckl)).ComplexElementCall = ((IComplexElementCall)(value));
                }
                // As with cda, every ckj member has one key whose value is read and then dropped.
                id = 1596868777L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                }
                // The six-key pattern used for cda repeats for every ckj member from ckl to ckv,
                // always in this order: ComplexElementCall, the dropped key, LabelColumn, bfc,
                // IndexFrom, IndexTo.
                id = 78007157L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckl)).LabelColumn = Convert.ToInt32(value);
                }
                id = 1675167383L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckl)).bfc = Convert.ToInt32(value);
                }
                id = 1939962851L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckl)).IndexFrom = Convert.ToInt32(value);
                }
                id = 350107137L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckl)).IndexTo = Convert.ToInt32(value);
                }
                // ckm is handled exactly like ckl. A failure in any of ckl's keys leaves ckm's
                // settings, and those of every later member, unchanged.
                id = 4251742030L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckm)).ComplexElementCall = ((IComplexElementCall)(value));
                }
                id = 444452244L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                }
                id = 2625851827L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckm)).LabelColumn = Convert.ToInt32(value);
                }
                id = 4227603537L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckm)).bfc = Convert.ToInt32(value);
                }
                id = 3951321381L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckm)).IndexFrom = Convert.ToInt32(value);
                }
                id = 2365271239L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckm)).IndexTo = Convert.ToInt32(value);
                }
                // ComplexElementCall stores the reference it is given. The interface cast throws
                // InvalidCastException for an object that does not implement IComplexElementCall,
                // such as a string.
                id = 1713341850L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckn)).ComplexElementCall = ((IComplexElementCall)(value));
                }
                id = 3354072081L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                }
                id = 854310946L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckn)).LabelColumn = Convert.ToInt32(value);
                }
                id = 1435798976L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckn)).bfc = Convert.ToInt32(value);
                }
                id = 1173156020L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckn)).IndexFrom = Convert.ToInt32(value);
                }
                id = 580107606L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckn)).IndexTo = Convert.ToInt32(value);
                }
                // If the same IComplexElementCall object is sent under several keys, each analyzer
                // ends up holding that one object, since nothing here copies it.
                id = 284867751L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.cko)).ComplexElementCall = ((IComplexElementCall)(value));
                }
                id = 2049013983L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                }
                id = 455308496L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.cko)).LabelColumn = Convert.ToInt32(value);
                }
                id = 2086418738L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.cko)).bfc = Convert.ToInt32(value);
                }
                id = 1814316102L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.cko)).IndexFrom = Convert.ToInt32(value);
                }
                id = 190515620L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.cko)).IndexTo = Convert.ToInt32(value);
                }
                id = 2341033587L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckp)).ComplexElementCall = ((IComplexElementCall)(value));
                }
                id = 2813829466L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                }
                // LabelColumn accepts negative values such as -1, because the Int32 range is the
                // only bound enforced.
                id = 3041649985L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckp)).LabelColumn = Convert.ToInt32(value);
                }
                id = 3526666403L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckp)).bfc = Convert.ToInt32(value);
                }
                id = 3259815383L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckp)).IndexFrom = Convert.ToInt32(value);
                }
                id = 2771621941L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckp)).IndexTo = Convert.ToInt32(value);
                }
                // Every analyzer has its own keys even though the field names repeat, so a value
                // sent for one analyzer never reaches another.
                id = 4247834333L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckq)).ComplexElementCall = ((IComplexElementCall)(value));
                }
                id = 3670320898L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                }
                id = 1219632436L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckq)).LabelColumn = Convert.ToInt32(value);
                }
                id = 801984726L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckq)).bfc = Convert.ToInt32(value);
                }
                id = 1068838306L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckq)).IndexFrom = Convert.ToInt32(value);
                }
                id = 1489657920L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckq)).IndexTo = Convert.ToInt32(value);
                }
                id = 1715676169L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckr)).ComplexElementCall = ((IComplexElementCall)(value));
                }
                id = 122846855L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                }
                id = 3873082533L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckr)).LabelColumn = Convert.ToInt32(value);
                }
                id = 2175123783L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckr)).bfc = Convert.ToInt32(value);
                }
                id = 2447227955L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckr)).IndexFrom = Convert.ToInt32(value);
                }
                id = 4137873873L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckr)).IndexTo = Convert.ToInt32(value);
                }
                id = 279321908L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.cks)).ComplexElementCall = ((IComplexElementCall)(value));
                }
                id = 3130528329L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                }
                id = 3474077783L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.cks)).LabelColumn = Convert.ToInt32(value);
                }
                id = 2825745845L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.cks)).bfc = Convert.ToInt32(value);
                }
                id = 3088386241L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.cks)).IndexFrom = Convert.ToInt32(value);
                }
                id = 3748283683L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.cks)).IndexTo = Convert.ToInt32(value);
                }
                // The ckt, cku and ckv keys come last among the analyzers, so they are the first
                // skipped when an earlier analyzer entry fails.
                id = 2346055648L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckt)).ComplexElementCall = ((IComplexElementCall)(value));
                }
                id = 1729022924L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                }
                id = 1635428806L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckt)).LabelColumn = Convert.ToInt32(value);
                }
                id = 101049380L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckt)).bfc = Convert.ToInt32(value);
                }
                id = 377330000L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckt)).IndexFrom = Convert.ToInt32(value);
                }
                id = 1896010930L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckt)).IndexTo = Convert.ToInt32(value);
                }
                id = 4258606184L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.cku)).ComplexElementCall = ((IComplexElementCall)(value));
                }
                id = 1082007289L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                }
                id = 4019244796L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.cku)).LabelColumn = Convert.ToInt32(value);
                }
                id = 2297398046L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.cku)).bfc = Convert.ToInt32(value);
                }
                id = 2560097898L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.cku)).IndexFrom = Convert.ToInt32(value);
                }
                id = 4293440392L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.cku)).IndexTo = Convert.ToInt32(value);
                }
                // ckv is the last ckj member handled; after its IndexTo the walk moves on to
                // ckw.cky and then bxl.
                id = 1722205884L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckv)).ComplexElementCall = ((IComplexElementCall)(value));
                }
                id = 2649278332L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                }
                id = 1106796397L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckv)).LabelColumn = Convert.ToInt32(value);
                }
                id = 646386319L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckv)).bfc = Convert.ToInt32(value);
                }
                id = 922710011L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckv)).IndexFrom = Convert.ToInt32(value);
                }
                id = 1367351833L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    ((ArrayAnalyzer)(this.ckj.ckv)).IndexTo = Convert.ToInt32(value);
                }
                id = 2958272439L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // The array cast requires an exact Cla[] (or a compatible array type). The
                    // array reference is stored as it arrives, and null is accepted.
                    this.ckw.cky.cel = ((Cla[])(value));
                }
                // cem is converted separately from cel. No relation between the stored array and
                // this Int16 value is checked here, so either can be sent without the other.
                id = 1683064748L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.ckw.cky.cem = Convert.ToInt16(value);
                }
                id = 2880254039L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // Uses the same exact-bool unboxing as the earlier flags. A non-bool value
                    // stops the update here, after everything above has already been applied.
                    this.bxl.Source.IsEnabled = ((bool)(value));
                }
                // IsFocused is set separately from IsEnabled; nothing here keeps the two
                // consistent, so a table may set IsFocused true while IsEnabled is false.
                id = 2496894244L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.bxl.Source.IsFocused = ((bool)(value));
                }
                id = 1992176533L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // Fields of bxl and amg come last, so any failure earlier in the table leaves
                    // them unchanged.
                    this.bxl.ChangeMask = Convert.ToInt32(value);
                }
                id = 1649127785L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    // Int16 range rule applies: values outside -32768..32767 throw
                    // OverflowException and abort the remaining amg keys.
                    this.Position.X = Convert.ToInt16(value);
                }
                id = 357335551L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.Position.Y = Convert.ToInt16(value);
                }
                // Extra1, Extra2 and Extra3 follow the same Int16 rule as X and Y. They are the
                // final entries, so they change only if every key present before them converted
                // without error.
                id = 2422045748L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.Position.Extra1 = Convert.ToInt16(value);
                }
                id = 2134141914L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.Position.Extra2 = Convert.ToInt16(value);
                }
                // Extra3 is the last key checked. If it fails, the catch logs it, and every
                // earlier assignment stays in place.
                id = 3719097617L;
                if (values.ContainsKey(id)) {
                    value = values[id];
                    this.Position.Extra3 = Convert.ToInt16(value);
                }
            } catch (Exception e) {
                // Reports only the key and raw value in process when the exception occurred,
                // concatenated with string conversion. A null value prints as empty. The exception
                // is swallowed, so the caller gets no signal that the update was partial.
                Console.WriteLine((("Invalid assignment: id = " 
                                + (id + (", value = " + value)))));
                // Only the stack trace is printed, not the exception message or type. The key and
                // value logged above are what identify the failed conversion.
                Console.WriteLine(e.StackTrace);
            }
        }
    }
}
