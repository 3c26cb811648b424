/*
 * Implements the Switchable conversion type, which keeps an ordered list of entries; each entry
 * names another conversion of the same object and holds a condition value. The editor control
 * reads and writes that list through Load, Update and Reload, and AddEntry numbers new entries.
 * For code generation, GetConversionMethodBody and GetRevertMethodBody share MethodBody. It checks
 * each entry, turns the entry's condition into ST through Condition and Sides, and joins the
 * branches into one IF/ELSIF/ELSE block; its error messages carry source positions built by
 * Position. The IConversionTypeUsesConditionSetting2 members list, read and rewrite the referenced
 * names and compared sides by entry index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls.TypeSwitchable
{
    /// <summary>
    /// Conversion type "Switchable": it applies one of the other conversions of the object, the one
    /// whose entry's condition value holds: with the condition "Language" the entry's languages
    /// ("de; en") are compared with the current language, with the condition "Variable" each entry
    /// holds its own comparison ("nUnit==1"), and otherwise the first entry applies. When no entry
    /// holds, the value passes unchanged.
    /// </summary>
    [TypeGuid("{C6E2A94B-3F17-4D58-8B0A-E41D29C7F365}")]
    [StorageVersion("3.5.5.0")]
    public class TypeSwitchableObject : GenericObject2, IConversionType, IConversionTypeUsesConditionSetting2
    {
        /// <summary>
        /// Stored under the key "SwitchableEntries" and copied deeply on duplication; the list
        /// order is the order in which the generated IF/ELSIF tests the entries.
        /// </summary>
        [DefaultSerialization("SwitchableEntries")]
        [StorageVersion("3.5.5.0")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        private List<ISwitchableTypeEntry> _entries = new List<ISwitchableTypeEntry>();

        /// <summary>The entries in their order.</summary>
        public List<ISwitchableTypeEntry> Entries
        {
            // Returns the live list, not a copy, so changes made through this property change the
            // type itself.
            get { return _entries; }
        }

        /// <summary>The entries are copied with the type, so that a copy changes apart from the original.</summary>
        public override void AfterClone()
        {
            base.AfterClone();
            // Replaces the list with a new one of cloned entries, so the clone's list and entries
            // are separate objects from the original's.
            _entries = _entries.Select(e => (ISwitchableTypeEntry)e.Clone()).ToList();
        }

        /// <summary>A new entry with the next free id.</summary>
        public ISwitchableTypeEntry AddEntry(string stRefConversionName, string stSwitchConditionValue)
        {
            // Ids grow from the highest existing id, not from the count: with ids 1, 2 and 5
            // present, the new entry gets 6, and an empty list starts at 1.
            SwitchableTypeEntry entry = new SwitchableTypeEntry
            {
                EntryId = _entries.Count == 0 ? 1 : _entries.Max(e => e.EntryId) + 1,
                RefConversionName = stRefConversionName,
                SwitchConditionValue = stSwitchConditionValue
            };
            _entries.Add(entry);
            return entry;
        }

        #region IConversionType

        public string Name
        {
            get { return Strings.Switchable; }
        }

        public Icon SmallIcon
        {
            get { return APEnvironment.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.UnitConversionEditor.Resources.Switchable.ico"); }
        }

        /// <summary>The entries, for example "Celsius: de; Fahrenheit: en".</summary>
        public string TypeSettingsInfo()
        {
            // An empty list gives an empty string, and a null name or value shows as nothing,
            // since string concatenation treats null as empty.
            return string.Join("; ", _entries.Select(e => e.RefConversionName + ": " + e.SwitchConditionValue));
        }

        public Control CreateControl(IConversionTypeControlHost Hosteditor)
        {
            return new TypeSwitchableControl(Hosteditor);
        }

        public void Load(Control control, int nProjectHandle, Guid gdOwningObject, IUnitConversionBase conversion)
        {
            // The cast throws if the control was not made by CreateControl of this type.
            TypeSwitchableControl switchable = (TypeSwitchableControl)control;
            // Takes over the list of the conversion's own switchable type (the same list object,
            // not a copy) before the control is filled; if the conversion holds another type, the
            // current entries stay.
            if (conversion.ConversionType is TypeSwitchableObject)
                _entries = ((TypeSwitchableObject)conversion.ConversionType)._entries;
            switchable.Load(conversion.ConversionName, this);
        }

        public void Update(Control control, IConversionType typeValues)
        {
            // As in Load, the list of typeValues is taken over by reference, and the control then
            // reloads from this object.
            if (typeValues is TypeSwitchableObject)
                _entries = ((TypeSwitchableObject)typeValues)._entries;
            ((TypeSwitchableControl)control).Reload(this);
        }

        #endregion

        #region IConversionTypeUsesConditionSetting

        public string GetConversionMethodBody(string stVariable, string stResult, IUnitConversionBase conversion, string stObjectName, int nProjectHandle,
            Guid objectGuid, out IMessage[] messages, out List<string> assignmentValues)
        {
            // Both bodies come from MethodBody and differ only in the called method name:
            // "Convert" here and "Reverse" for the revert body.
            return MethodBody("Convert", stVariable, stResult, conversion, stObjectName, nProjectHandle, objectGuid, out messages, out assignmentValues);
        }

        public string GetRevertMethodBody(string stVariable, string stResult, IUnitConversionBase conversion, string stObjectName, int nProjectHandle,
            Guid objectGuid, out IMessage[] messages)
        {
            List<string> assignmentValues;
            // The revert body also collects assignment values, but they are dropped here.
            return MethodBody("Reverse", stVariable, stResult, conversion, stObjectName, nProjectHandle, objectGuid, out messages, out assignmentValues);
        }

        /// <summary>
        /// IF/ELSIF over the entries, each calling the method of its conversion's instance in the
        /// object's variable list; a reference to a conversion that the object does not hold is
        /// an error at the entry's name.
        /// </summary>
        private string MethodBody(string stMethod, string stVariable, string stResult, IUnitConversionBase conversion, string stObjectName, int nProjectHandle,
            Guid objectGuid, out IMessage[] messages, out List<string> assignmentValues)
        {
            List<IMessage> errors = new List<IMessage>();
            assignmentValues = new List<string>();
            // When the object cannot be read as a unit-conversion object, owner is null and the
            // reference checks below are skipped.
            IUnitConversionObject owner = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, objectGuid).Object as IUnitConversionObject;
            List<string> branches = new List<string>();
            for (int i = 0; i < _entries.Count; i++)
            {
                ISwitchableTypeEntry entry = _entries[i];
                // An entry is an error when it names a conversion the owner does not hold, or
                // names the conversion being generated, which would call itself; such an entry
                // gets no branch.
                if (owner != null && (owner.GetConversion(entry.RefConversionName) == null || entry.RefConversionName == conversion.ConversionName))
                {
                    // The position marks the entry's referenced name, so the error points at that
                    // name.
                    IUnitConversionSourcePosition2 namePos = Position(conversion, i, false, true);
                    errors.Add(new UnitConversionMessage(string.Format(Strings.message_switchable, entry.RefConversionName), Severity.Error,
                        objectGuid, nProjectHandle, namePos.Position));
                    continue;
                }
                // Under the Variable condition, an entry without a "left==right" that has both
                // sides filled is reported at its left value and gets no branch.
                if (conversion.ConversionCondition == ConversionCondition.Variable && !ValidComparison(entry.SwitchConditionValue))
                {
                    errors.Add(new UnitConversionMessage(Strings.message_switchcondition, Severity.Error, objectGuid, nProjectHandle,
                        Position(conversion, i, true, false).Position));
                    continue;
                }
                // Example: result "res", object "obj", reference "Celsius" and variable "val" give
                // "res := obj.Celsius.Convert(val);".
                string stCall = stResult + " := " + stObjectName + "." + entry.RefConversionName + "." + stMethod + "(" + stVariable + ");";
                string stCondition = Condition(conversion, i, entry, assignmentValues);
                // A null condition means the conversion's condition is neither Language nor
                // Variable; the first valid entry then applies unconditionally, and later entries
                // are not visited.
                if (stCondition == null)
                {
                    branches.Add(null);
                    branches.Add(stCall);
                    break;
                }
                // Branches are kept as pairs of condition and call, so index i holds a condition
                // and i + 1 holds its call.
                branches.Add(stCondition);
                branches.Add(stCall);
            }
            messages = errors.ToArray();
            // This pass-through assignment, such as "res := val;", is the whole body when no entry
            // survived, and the ELSE branch otherwise.
            string stPass = stResult + " := " + stVariable + ";";
            if (branches.Count == 0)
                return stPass;
            // A null first condition marks an unconditional entry; its call alone becomes the
            // body, without IF.
            if (branches[0] == null)
                return branches[1];
            string stBody = string.Empty;
            // Example with Language and the entries (Celsius, "de; en") and (Fahrenheit, "fr"):
            // "IF VisuElems.CURRENTLANGUAGE = 'de' OR VisuElems.CURRENTLANGUAGE = 'en' THEN", then
            // the Celsius call, then "ELSIF VisuElems.CURRENTLANGUAGE = 'fr' THEN" with the
            // Fahrenheit call, then the ELSE pass-through and END_IF.
            for (int i = 0; i < branches.Count && branches[i] != null; i += 2)
                stBody += (i == 0 ? "IF " : "ELSIF ") + branches[i] + " THEN\n    " + branches[i + 1] + "\n";
            return stBody + "ELSE\n    " + stPass + "\nEND_IF;";
        }

        /// <summary>The condition of the entry as ST; null where the conversion has no condition.</summary>
        private static string Condition(IUnitConversionBase conversion, int nEntry, ISwitchableTypeEntry entry, List<string> assignmentValues)
        {
            // A null value is treated as empty before it is split.
            string stValue = entry.SwitchConditionValue ?? string.Empty;
            // Languages are split at commas and semicolons, empty pieces are dropped and each
            // piece is trimmed, so "de, en;" yields two tests joined by OR.
            if (conversion.ConversionCondition == ConversionCondition.Language)
                return string.Join(" OR ", stValue.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(stLanguage => "VisuElems.CURRENTLANGUAGE = '" + stLanguage.Trim() + "'"));
            // Any condition other than Language and Variable gives null, which MethodBody reads as
            // an unconditional entry.
            if (conversion.ConversionCondition != ConversionCondition.Variable)
                return null;
            // The sides are not trimmed; they go into assignmentValues as written. Example:
            // "nUnit==1" gives "{p L}(nUnit) = {p R}(1)", where L and R are the positions of the
            // entry's left and right values, and adds "nUnit" and "1" to assignmentValues.
            string[] sides = Sides(stValue);
            assignmentValues.AddRange(sides);
            return string.Format("{{p {0}}}({1}) = {{p {2}}}({3})", Position(conversion, nEntry, true, false).Position, sides[0],
                Position(conversion, nEntry, false, false).Position, sides.Length > 1 ? sides[1] : string.Empty);
        }

        /// <summary>Whether the value is a comparison "left==right" with both sides.</summary>
        private static bool ValidComparison(string stValue)
        {
            string[] sides = Sides(stValue ?? string.Empty);
            // Both sides need text other than whitespace: "a==b" passes, "a==" and "==b" fail, and
            // a value without "==" yields one side and fails.
            return sides.Length == 2 && sides[0].Trim().Length > 0 && sides[1].Trim().Length > 0;
        }

        /// <summary>The two sides of "left==right".</summary>
        private static string[] Sides(string stValue)
        {
            int nEquals = stValue.IndexOf("==", StringComparison.Ordinal);
            // Splits at the first "==" only: "a==b==c" gives "a" and "b==c"; without "==", the
            // whole value is the single element.
            return nEquals < 0 ? new[] { stValue } : new[] { stValue.Substring(0, nEquals), stValue.Substring(nEquals + 2) };
        }

        private static IUnitConversionSourcePosition2 Position(IUnitConversionBase conversion, int nEntry, bool bLeftValue, bool bRefConversionName)
        {
            // Each call creates a new position object; bRefConversionName marks the entry's
            // referenced name, and bLeftValue picks the left compared side over the right one.
            IUnitConversionSourcePosition2 pos = (IUnitConversionSourcePosition2)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
            pos.ConversionId = conversion.ConversionId;
            pos.TypeUsesConditionSetting = true;
            pos.SwitchableTypeRefConversionName = bRefConversionName;
            pos.ConditionSettingValueLeft = bLeftValue;
            pos.InfoEntry = nEntry;
            return pos;
        }

        #endregion

        #region IConversionTypeUsesConditionSetting2

        public ICollection<string> AllReferencedConversions()
        {
            // Names come in entry order, with duplicates and nulls kept.
            return _entries.Select(e => e.RefConversionName).ToList();
        }

        public List<string> GetConditionValue()
        {
            // Values come in entry order, with duplicates and nulls kept.
            return _entries.Select(e => e.SwitchConditionValue).ToList();
        }

        public string GetContentString2(int iPosition, int nLength, bool bWord, bool bLeftValue, bool bConditionValue)
        {
            // iPosition is the entry index; an index out of range yields an empty string.
            if (iPosition < 0 || iPosition >= _entries.Count)
                return string.Empty;
            // Without bConditionValue, the content is the referenced name; otherwise it is one
            // side of the comparison, the left side when bLeftValue is set or when the value has
            // no "==".
            if (!bConditionValue)
                return _entries[iPosition].RefConversionName;
            string[] sides = Sides(_entries[iPosition].SwitchConditionValue ?? string.Empty);
            return bLeftValue || sides.Length == 1 ? sides[0] : sides[1];
        }

        public IConversionType Replace(int iPosition, bool bLeftValue, bool bConditionValue, short nPositionOffset, int nLength, string stReplacement,
            bool bUpdateControl, Control control, int nSelection)
        {
            // The change is made on a clone, and the clone is returned even when the index is out
            // of range.
            TypeSwitchableObject result = (TypeSwitchableObject)Clone();
            if (iPosition < 0 || iPosition >= result._entries.Count)
                return result;
            ISwitchableTypeEntry entry = result._entries[iPosition];
            if (!bConditionValue)
            {
                entry.RefConversionName = Utilities.Replace(entry.RefConversionName, iPosition, nPositionOffset, nLength, stReplacement);
                return result;
            }
            string[] sides = Sides(entry.SwitchConditionValue ?? string.Empty);
            // The side to edit is chosen as in GetContentString2, and the sides are then joined
            // back with "==", so a value without "==" stays a single side.
            int nSide = bLeftValue || sides.Length == 1 ? 0 : 1;
            sides[nSide] = Utilities.Replace(sides[nSide], iPosition, nPositionOffset, nLength, stReplacement);
            entry.SwitchConditionValue = string.Join("==", sides);
            // The control is reloaded from the clone only on request, and only if it is a
            // switchable control.
            if (bUpdateControl && control is TypeSwitchableControl)
                ((TypeSwitchableControl)control).Reload(result);
            return result;
        }

        /// <summary>As Replace, for an offset into the generated code, where a compared side stands in brackets.</summary>
        public IConversionType ReplaceInGenCode(int iPosition, bool bLeftValue, bool bConditionValue, short nPositionOffset, int nLength, string stReplacement)
        {
            // For condition values, the offset moves back by one, past the bracket that precedes
            // each compared side in the code built by Condition; referenced names have no bracket
            // and keep their offset, and the control is never updated.
            return Replace(iPosition, bLeftValue, bConditionValue, bConditionValue ? (short)(nPositionOffset - 1) : nPositionOffset, nLength, stReplacement, false, null, 0);
        }

        #endregion
    }
}
