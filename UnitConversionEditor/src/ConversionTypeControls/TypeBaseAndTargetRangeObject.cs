/*
 * Holds a conversion type made of four text bounds (base start, base end, target start and target
 * end) and turns them into ST code for a conversion and for its reversal. The editor moves the
 * values into and out of a TypeBaseAndTargetRangeControl through Load, Update and Save.
 * GetTypeSetting and UpdateTypeSetting expose the same values as a four-item list in that order.
 * Both expressions tag each bound with a position built from the conversion id and a small id: 1
 * to 4 in the forward code, 5 to 8 in the revert code. The error-position members map those ids
 * back to a field's caption, text or editor box, so a reported error can be shown, selected or
 * rewritten. Replace and ReplaceInGenCode write their edit to a clone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.UnitConversionObject;
using PELTELOR.ElreVia.Utilities;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls
{
    [StorageVersion("3.5.4.0"), TypeGuid("{AE88DA52-009D-46A3-849F-4F135779F4F2}")]
    public class TypeBaseAndTargetRangeObject : GenericObject2, IConversionType,
                                                IConversionTypeGeneratesSTCode,
                                                IConversionTypeUsesErrorPosition2,
                                                IConversionTypeReplacer
    {
        #region declaration
        /// <summary>
        /// Ids of the four bounds in the forward expression. GetConversionExpression tags each
        /// operand with one, and GetPositionText, GetContentString, Select, Select2, Replace and
        /// GetSelection2 map an id back to its field. OneValueIsEmpty reports the same numbers as
        /// literals, so a change here must be made there too.
        /// </summary>
        private static readonly int _baseStartPos = 1;
        private static readonly int _baseEndPos = 2;
        private static readonly int _targetStartPos = 3;
        private static readonly int _targetEndPos = 4;

        /// <summary>
        /// Ids for the same bounds in the revert expression. Only ReplaceInGenCode matches them;
        /// GetPositionText and GetContentString return the empty string for 5 to 8, and the Select
        /// methods do nothing.
        /// </summary>
        private static readonly int _baseStartPosRev = 5;
        private static readonly int _baseEndPosRev = 6;
        private static readonly int _targetStartPosRev = 7;
        private static readonly int _targetEndPosRev = 8;

        /// <summary>
        /// Each bound is text that is pasted as written into the generated code, not parsed here.
        /// All four default to "0", so a new object counts as neither all-empty nor one-empty.
        /// </summary>
        [DefaultSerialization("BaseStart"), DefaultDuplication(DuplicationMethod.Deep), StorageVersion("3.5.4.0")]
        private string _baseStart = "0";

        [DefaultSerialization("BaseEnd"), DefaultDuplication(DuplicationMethod.Deep), StorageVersion("3.5.4.0")]
        private string _baseEnd = "0";

        [DefaultSerialization("TargetStart"), DefaultDuplication(DuplicationMethod.Deep), StorageVersion("3.5.4.0")]
        private string _targetStart = "0";

        [DefaultSerialization("TargetEnd"), DefaultDuplication(DuplicationMethod.Deep), StorageVersion("3.5.4.0")]
        private string _targetEnd = "0";
        #endregion

        #region construction
        public TypeBaseAndTargetRangeObject()
        {    
        }
        #endregion

        #region properties
        /// <summary>
        /// Plain accessors with no checks; Replace and ReplaceInGenCode write the edited bound of
        /// the clone through them.
        /// </summary>
        public string BaseStart
        {
            get
            {
                return _baseStart;
            }
            set
            {
                _baseStart = value;
            }
        }
        public string BaseEnd
        {
            get
            {
                return _baseEnd;
            }
            set
            {
                _baseEnd = value;
            }
        }
        public string TargetStart
        {
            get
            {
                return _targetStart;
            }
            set
            {
                _targetStart = value;
            }
        }
        public string TargetEnd
        {
            get
            {
                return _targetEnd;
            }
            set
            {
                _targetEnd = value;
            }
        }
        #endregion

        #region IConversionType Members
        /// <summary>
        /// Creates the control.
        /// </summary>
        /// <returns>The control</returns>
        public Control CreateControl(IConversionTypeControlHost Hosteditor)
        {
            // The other control-taking members expect exactly this control type. They throw
            // ArgumentException for any other type, except GetSelection2, which returns -1.
            return new TypeBaseAndTargetRangeControl(Hosteditor);
        }
        public string Name
        {
            get
            {
                return Strings.BaseAndTargetRange;
            }
        }

        /// <summary>
        /// Icon of the control
        /// </summary>
        public Icon SmallIcon
        {
            get
            {
                return SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.UnitConversionEditor.Resources.BaseAndTarget.ico");
            }
        }

        /// <summary>
        /// Gives the type information about start.. end..
        /// </summary>
        public string TypeSettingsInfo()
        {
            // Builds the summary "[bs, be] -> [ts, te]"; an empty bound is left out but its comma
            // stays. Example: bounds "0", "10", "0", "100" give "[0, 10] -> [0, 100]", and an
            // empty base start gives "[, 10] -> [0, 100]". When all four are empty, the result is
            // the empty string.
            string stTypeSetting = string.Empty;
            if (AllValuesAreEmpty())
            {
                return stTypeSetting;
            }

            stTypeSetting = "[";

            if (!string.IsNullOrEmpty(_baseStart))
            {
                stTypeSetting += string.Format("{0}", _baseStart);
            }
            stTypeSetting += ",";

            // The end values carry a leading space inside the format and the start values do not,
            // so the ", " separator appears in full only when the end is present.
            if (!string.IsNullOrEmpty(_baseEnd))
            {
                stTypeSetting += string.Format(" {0}", _baseEnd);
            }
            stTypeSetting += "] -> [";

            if (!string.IsNullOrEmpty(_targetStart))
            {
                stTypeSetting += _targetStart;
            }

            stTypeSetting += ",";
            if (!string.IsNullOrEmpty(_targetEnd))
            {
                stTypeSetting += string.Format(" {0}", _targetEnd);
            }

            stTypeSetting += "]";

            return stTypeSetting;
        }

        /// <summary>
        /// Loads the values to the control if there are any.
        /// </summary>
        /// <param name="control">The control.</param>
        public void Load(Control control, int nProjectHandle, System.Guid gdOwningObject, IUnitConversionBase conversion)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            if (!(control is TypeBaseAndTargetRangeControl))
            {
                throw new ArgumentException("control");
            }

            TypeBaseAndTargetRangeControl currentControl = (TypeBaseAndTargetRangeControl)control;
            // DuringLoad is true from the next line until all four values have been written to the
            // control, and is cleared at the end; Update follows the same pattern.
            currentControl.InitializeIntellisense(nProjectHandle, gdOwningObject);
            currentControl.DuringLoad = true;
            // The stored values are used only when the conversion's type is of this class.
            // Otherwise this object's own fields are shown as they are. The fields are
            // overwritten, so after Load this object holds the same bounds as the stored type.
            if (conversion.ConversionType is TypeBaseAndTargetRangeObject)
            {
                TypeBaseAndTargetRangeObject TypeControlValues = (conversion.ConversionType as TypeBaseAndTargetRangeObject);
                _baseStart = TypeControlValues._baseStart;
                _baseEnd = TypeControlValues._baseEnd;
                _targetStart = TypeControlValues._targetStart;
                _targetEnd = TypeControlValues._targetEnd;
            }

            currentControl.BaseStart = _baseStart;
            currentControl.BaseEnd = _baseEnd;
            currentControl.TargetStart = _targetStart;
            currentControl.TargetEnd = _targetEnd;
            currentControl.DuringLoad = false;
        }

        /// <summary>
        /// Saves the specified control.
        /// </summary>
        /// <param name="control">The control.</param>
        public void Save(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            if (!(control is TypeBaseAndTargetRangeControl))
            {
                throw new ArgumentException("control");
            }

            TypeBaseAndTargetRangeControl currentControl = (TypeBaseAndTargetRangeControl)control;

            // Copies the four control values back with no validation. An empty bound is stored as
            // given and is reported only later, when GetConversionExpression runs OneValueIsEmpty.
            _baseStart = currentControl.BaseStart;
            _baseEnd = currentControl.BaseEnd;
            _targetStart = currentControl.TargetStart;
            _targetEnd = currentControl.TargetEnd;
        }

        /// <summary>
        /// Updates the specified control.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="typeValues">The type values.</param>
        public void Update(Control control, IConversionType typeValues)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            if (!(control is TypeBaseAndTargetRangeControl))
            {
                throw new ArgumentException("control");
            }

            TypeBaseAndTargetRangeControl currentControl = (TypeBaseAndTargetRangeControl)control;
            // Same steps as Load without the intellisense setup. The values come from typeValues
            // and are taken only when typeValues is of this class.
            currentControl.DuringLoad = true;

            if (typeValues is TypeBaseAndTargetRangeObject)
            {
                TypeBaseAndTargetRangeObject TypeControlValues = (typeValues as TypeBaseAndTargetRangeObject);
                _baseStart = TypeControlValues._baseStart;
                _baseEnd = TypeControlValues._baseEnd;
                _targetStart = TypeControlValues._targetStart;
                _targetEnd = TypeControlValues._targetEnd;
            }

            currentControl.BaseStart = _baseStart;
            currentControl.BaseEnd = _baseEnd;
            currentControl.TargetStart = _targetStart;
            currentControl.TargetEnd = _targetEnd;
            currentControl.DuringLoad = false;
        }

        #endregion

        #region IConversionTypeGeneratesSTCode Members

        /// <summary>
        /// Gets the conversion expression.
        /// </summary>
        /// <param name="stVariable">The ST variable.</param>
        /// <param name="conversion">The conversion.</param>
        public string GetConversionExpression(string stVariable, IUnitConversionBase conversion, int nProjectHandle, System.Guid ObjGuid, out IMessage message, out List<string> lstVariableForAssignment)
        {
            // Both out values are cleared first, so on the error return below
            // lstVariableForAssignment stays null.
            message = null;
            lstVariableForAssignment = null;

            int iPosition = -1;

            // If any bound is empty, code generation stops. An error message points at the first
            // empty bound, by its id 1 to 4 in field order, and the variable is returned
            // unconverted.
            if (OneValueIsEmpty(out iPosition))
            {
                IUnitConversionSourcePosition convPos = (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
                convPos.SetConversionTypePos(conversion.ConversionId, iPosition);

                message = new UnitConversionMessage(Strings.message_range, Severity.Error, ObjGuid, nProjectHandle, convPos.Position);
                return stVariable;
            }
            else
            {
                message = null;
            }

            // The four raw bound texts go back to the caller in field order, the same order
            // GetTypeSetting uses.
            lstVariableForAssignment = new List<string>();
            lstVariableForAssignment.Add(_baseStart);
            lstVariableForAssignment.Add(_baseEnd);
            lstVariableForAssignment.Add(_targetStart);
            lstVariableForAssignment.Add(_targetEnd);

           // One source position per bound, keyed by the conversion id and the bound's forward id.
           // A location inside the generated code can then be traced back to its box through the
           // error-position members below.
           IUnitConversionSourcePosition convPosBaseStart = (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
           convPosBaseStart.SetConversionTypePos(conversion.ConversionId, _baseStartPos);

           IUnitConversionSourcePosition convPosBaseEnd = (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
           convPosBaseEnd.SetConversionTypePos(conversion.ConversionId, _baseEndPos);

           IUnitConversionSourcePosition convPosTargetStart = (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
           convPosTargetStart.SetConversionTypePos(conversion.ConversionId, _targetStartPos);

           IUnitConversionSourcePosition convPosTargetEnd = (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
           convPosTargetEnd.SetConversionTypePos(conversion.ConversionId, _targetEndPos);
            

           // Produces stVariable * (ANY_TO_REAL(te - ts) / (be - bs)) + (ts - bs), with each bound
           // written as {p position}(text). ANY_TO_REAL converts the target span to REAL before
           // the division. Example: bounds 0, 10, 0, 100 give a factor of 100 / 10 = 10 and an
           // offset of 0 - 0 = 0, so a value of 5 becomes 50.
           string stConvertingExpression = stVariable + " * (ANY_TO_REAL({p " + convPosTargetEnd.Position + "}(" + _targetEnd.ToString() + ") - {p " + convPosTargetStart.Position + "}(" + _targetStart.ToString() + ")) / ({p " + convPosBaseEnd.Position + "}(" + _baseEnd.ToString() + ") - {p " + convPosBaseStart.Position
               + "}(" + _baseStart.ToString() + "))) + ({p " + convPosTargetStart.Position + "}(" + _targetStart.ToString() + ") - {p " + convPosBaseStart.Position + "}(" + _baseStart.ToString() + "))";
            return stConvertingExpression;
        }

        /// <summary>
        /// Gets the revert expression.
        /// </summary>
        /// <param name="stVariable">The ST variable.</param>
        /// <param name="conversion">The conversion.</param>
        public string GetRevertExpression(string stVariable, IUnitConversionBase conversion, int nProjectHandle, Guid ObjGuid, out IMessage message)
        {
            message = null;

            int iPosition = -1;
            // Unlike the forward expression, an empty bound here returns the variable unchanged
            // and message stays null. Only GetConversionExpression reports empty bounds.
            if(OneValueIsEmpty(out iPosition))
            {
                return stVariable;
            }

            // These positions use the revert ids 5 to 8, which only ReplaceInGenCode matches.
            IUnitConversionSourcePosition convPosBaseStart = (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
            convPosBaseStart.SetConversionTypePos(conversion.ConversionId, _baseStartPosRev);

            IUnitConversionSourcePosition convPosBaseEnd = (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
            convPosBaseEnd.SetConversionTypePos(conversion.ConversionId, _baseEndPosRev);

            IUnitConversionSourcePosition convPosTargetStart = (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
            convPosTargetStart.SetConversionTypePos(conversion.ConversionId, _targetStartPosRev);

            IUnitConversionSourcePosition convPosTargetEnd = (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
            convPosTargetEnd.SetConversionTypePos(conversion.ConversionId, _targetEndPosRev);

            // As in the forward expression, these operands are wrapped in parentheses after
            // their position marker. A bound containing operators is therefore evaluated as a
            // whole.
            string stConvertingExpression = "(" + stVariable + " - ({p " + convPosTargetStart.Position + "}(" + _targetStart.ToString() + ") - {p " + convPosBaseStart.Position + "}(" + _baseStart.ToString() + "))) " +
                                            "/ (ANY_TO_REAL({p " + convPosTargetEnd.Position + "}(" + _targetEnd.ToString() + ") - {p " + convPosTargetStart.Position + "}(" + _targetStart.ToString() + ")) " +
                                            "/ ({p " + convPosBaseEnd.Position + "}(" + _baseEnd.ToString() + ") - {p " + convPosBaseStart.Position + "}(" + _baseStart.ToString() + "))) ";
            // The result is (stVariable - (ts - bs)) / (ANY_TO_REAL(te - ts) / (be - bs)), which
            // reverses the forward steps: the offset is taken off first, then the same factor is
            // divided out. With bounds 0, 10, 0, 100, a value of 50 gives (50 - 0) / 10 = 5.
            return stConvertingExpression;
        }

        /// <summary>
        /// Each call builds a new list, so changing the list does not touch the fields;
        /// UpdateTypeSetting takes the same four-item order back.
        /// </summary>
        public List<string> GetTypeSetting()
        {
            return new List<string>(new string[] { _baseStart, _baseEnd, _targetStart, _targetEnd });
        }

        public void UpdateTypeSetting(List<string> lstUpdatedValues)
        {
            // A list of any other length is ignored and no field changes. With exactly four items,
            // each is stored as given, whether empty or null.
            if (lstUpdatedValues.Count == 4)
            {
                _baseStart = lstUpdatedValues[0];
                _baseEnd = lstUpdatedValues[1];
                _targetStart = lstUpdatedValues[2];
                _targetEnd = lstUpdatedValues[3];
            }
        }
        #endregion

        #region IConversionTypeUsesErrorPosition Members
        /// <summary>
        /// Returns the caption for a forward id 1 to 4. Any other id, including the revert ids 5 to
        /// 8, gives the empty string.
        /// </summary>
        public string GetPositionText(int iPosition)
        {
            if (iPosition == _baseStartPos)
            {
                return Strings.BaseStartValue;
            }

            if (iPosition == _baseEndPos)
            {
                return Strings.BaseEndValue;
            }

            if (iPosition == _targetStartPos)
            {
                return Strings.TargetStartValue;
            }

            if (iPosition == _targetEndPos)
            {
                return Strings.TargetEndValue;
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the whole text of the bound named by a forward id, or the empty string for any
        /// other id.
        /// </summary>
        public string GetContentString(int iPosition, int nLength, bool bWord)
        {
            if (iPosition == _baseStartPos)
            {
                return _baseStart;
            }

            if (iPosition == _baseEndPos)
            {
                return _baseEnd;
            }

            if (iPosition == _targetStartPos)
            {
                return _targetStart;
            }

            if (iPosition == _targetEndPos)
            {
                return _targetEnd;
            }

            return string.Empty;
        }

        /// <summary>
        /// Moves focus to the box of the bound with the given forward id; any other id leaves the
        /// control as it is.
        /// </summary>
        public void Select(Control control, int iPosition)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            if (!(control is TypeBaseAndTargetRangeControl))
            {
                throw new ArgumentException("control");
            }

            TypeBaseAndTargetRangeControl currentControl = (TypeBaseAndTargetRangeControl)control;

            if (iPosition == _baseStartPos)
            {
                currentControl.SetFocusToBaseStart();
                return;
            }

            if (iPosition == _baseEndPos)
            {
                currentControl.SetFocusToBaseEnd();
                return;
            }

            if (iPosition == _targetStartPos)
            {
                currentControl.SetFocusToTargetStart();
                return;
            }

            if (iPosition == _targetEndPos)
            {
                currentControl.SetFocusToTargetEnd();
                return;
            }
        }

        public int GetSelection(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            if (!(control is TypeBaseAndTargetRangeControl))
            {
                throw new ArgumentException("control");
            }

            TypeBaseAndTargetRangeControl currentControl = (TypeBaseAndTargetRangeControl)control;
            // The value comes straight from the control, and this class does not map it to a bound
            // id.
            return currentControl.GetSelection();
        }
        #endregion

        #region IConversionTypeUsesErrorPosition2 Members

        /// <summary>
        /// Like Select, but after focusing the box it also selects nLength characters starting at
        /// nPositionOffset, which is cast down to int.
        /// </summary>
        public void Select2(Control control, int iPosition, long nPositionOffset, int nLength)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            if (!(control is TypeBaseAndTargetRangeControl))
            {
                throw new ArgumentException("control");
            }

            TypeBaseAndTargetRangeControl currentControl = (TypeBaseAndTargetRangeControl)control;

            if (iPosition == _baseStartPos)
            {
                currentControl.SetFocusToBaseStart();
                currentControl.SelectBaseStart((int)nPositionOffset, nLength);
                return;
            }

            if (iPosition == _baseEndPos)
            {
                currentControl.SetFocusToBaseEnd();
                currentControl.SelectBaseEnd((int)nPositionOffset, nLength);
                return;
            }

            if (iPosition == _targetStartPos)
            {
                currentControl.SetFocusToTargetStart();
                currentControl.SelectTargetStart((int)nPositionOffset, nLength);
                return;
            }

            if (iPosition == _targetEndPos)
            {
                currentControl.SetFocusToTargetEnd();
                currentControl.SelectTargetEnd((int)nPositionOffset, nLength);
                return;
            }
        }

        public IConversionType Replace(int iPosition, short nPositionOffset, int nLength, string stReplacement)
        {
            // Reads the bound from this object and writes the edited text to the clone, which is
            // what the caller receives. Example: base start "100", offset 1, length 2 and
            // replacement "5" give "1" after Remove and "15" after Insert.
            TypeBaseAndTargetRangeObject newTypeObject = (TypeBaseAndTargetRangeObject)Clone();

            if (iPosition == _baseStartPos)
            {
                string baseStart = BaseStart;
                // String.Remove throws ArgumentOutOfRangeException when the offset plus the length
                // runs past the end of the bound, so the offset must refer to the current text.
                baseStart = baseStart.Remove((int)nPositionOffset, nLength);
                baseStart = baseStart.Insert((int)nPositionOffset, stReplacement);
                newTypeObject.BaseStart = baseStart;
            }
            else
            {
                if (iPosition == _baseEndPos)
                {
                    string baseEnd = BaseEnd;
                    baseEnd = baseEnd.Remove((int)nPositionOffset, nLength);
                    baseEnd = baseEnd.Insert((int)nPositionOffset, stReplacement);
                    newTypeObject.BaseEnd = baseEnd;
                }
                else
                {
                    if (iPosition == _targetStartPos)
                    {
                        string targetStart = TargetStart;
                        targetStart = targetStart.Remove((int)nPositionOffset, nLength);
                        targetStart = targetStart.Insert((int)nPositionOffset, stReplacement);
                        newTypeObject.TargetStart = targetStart;
                    }
                    else
                    {
                        if (iPosition == _targetEndPos)
                        {
                            string targetEnd = TargetEnd;
                            targetEnd = targetEnd.Remove((int)nPositionOffset, nLength);
                            targetEnd = targetEnd.Insert((int)nPositionOffset, stReplacement);
                            newTypeObject.TargetEnd = targetEnd;
                        }
                    }
                }
            }

            // For an id outside 1 to 4, the clone is returned with no change.
            return newTypeObject;
        }

        /// <summary>
        /// Same as Replace, but it is keyed by the reverse-expression ids 5..8, because errors in
        /// the generated revert code carry those ids. Their offsets count the opening bracket that
        /// GetRevertExpression puts before each bound.
        /// </summary>
        public IConversionType ReplaceInGenCode(int iPosition, short nPositionOffset, int nLength, string stReplacement)
        {
            // As in Replace, the edit goes to the clone, and an id outside 5 to 8 returns the
            // clone unchanged; the revert id itself is passed on to ReplaceConsideringBrackets.
            TypeBaseAndTargetRangeObject newTypeObject = (TypeBaseAndTargetRangeObject)Clone();

            if (iPosition == _baseStartPosRev)
            {
                newTypeObject.BaseStart = Utilities.ReplaceConsideringBrackets(BaseStart, iPosition, nPositionOffset, nLength, stReplacement);
            }
            else
            {
                if (iPosition == _baseEndPosRev)
                {
                    newTypeObject.BaseEnd = Utilities.ReplaceConsideringBrackets(BaseEnd, iPosition, nPositionOffset, nLength, stReplacement);
                }
                else
                {
                    if (iPosition == _targetStartPosRev)
                    {
                        newTypeObject.TargetStart = Utilities.ReplaceConsideringBrackets(TargetStart, iPosition, nPositionOffset, nLength, stReplacement);
                    }
                    else
                    {
                        if (iPosition == _targetEndPosRev)
                        {
                            newTypeObject.TargetEnd = Utilities.ReplaceConsideringBrackets(TargetEnd, iPosition, nPositionOffset, nLength, stReplacement);
                        }
                    }
                }
            }

            return newTypeObject;
        }


        public long GetSelection2(Control control, out int nLength, IUnitConversionSourcePosition convPos)
        {
            // nLength is set even when the control is rejected. Null and wrong-type controls
            // return -1 here instead of throwing as the other members do.
            nLength = 0;

            if (control == null)
            {
                return -1;
            }
            if (!(control is TypeBaseAndTargetRangeControl))
            {
                return -1;
            }

            int pos = 0;
            // convPos.ConversionType is set to true before any box is checked and stays set even
            // when the method ends with -1.
            convPos.ConversionType = true;
            TypeBaseAndTargetRangeControl currentControl = (TypeBaseAndTargetRangeControl)control;

            // The boxes are asked in field order. The first box that reports an offset other than
            // -1 wins: its forward id goes into convPos.InfoEntry and the later boxes are not
            // asked. nLength keeps the value from the last box asked.
            currentControl.GetBaseStartPositionOffset(out nLength, out pos);
            if (pos != -1)
            {
                convPos.InfoEntry = _baseStartPos;
            }
            if (pos == -1)
            {
                currentControl.GetBaseEndPositionOffset(out nLength, out pos);
                if (pos != -1)
                {
                    convPos.InfoEntry = _baseEndPos;
                }
            }
            if (pos == -1)
            {
                currentControl.GetTargetStartPositionOffset(out nLength, out pos);
                if (pos != -1)
                {
                    convPos.InfoEntry = _targetStartPos;
                }
            }
            if (pos == -1)
            {
                currentControl.GetTargetEndPositionOffset(out nLength, out pos);
                if (pos != -1)
                {
                    convPos.InfoEntry = _targetEndPos;
                }
            }

            // -1 means none of the four boxes reported a selection.
            if (pos == -1)
            {
                return -1;
            }

            // InfoEntry has already been set when convPos.Position is read here, and the box
            // offset is passed as a short.
            return PositionHelper.CombinePosition(convPos.Position, (short)pos);
        }

        #endregion

        /// <summary>
        /// True only when all four bounds are null or empty; TypeSettingsInfo then returns the
        /// empty string.
        /// </summary>
        private bool AllValuesAreEmpty()
        {
            if (string.IsNullOrEmpty(_baseStart) && string.IsNullOrEmpty(_baseEnd) && string.IsNullOrEmpty(_targetStart) && string.IsNullOrEmpty(_targetEnd))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks the bounds in field order and reports the first null or empty one through iPos as
        /// its forward id, matching _baseStartPos to _targetEndPos; iPos is 0 when none is empty.
        /// Example: base start "0" and base end "" give true with iPos 2.
        /// </summary>
        private bool OneValueIsEmpty(out int iPos)
        {
            iPos = 0;

            if (string.IsNullOrEmpty(_baseStart))
            {
                iPos = 1;
                return true;
            }

            if (string.IsNullOrEmpty(_baseEnd))
            {
                iPos = 2;
                return true;
            }

            if (string.IsNullOrEmpty(_targetStart))
            {
                iPos = 3;
                return true;
            }

            if (string.IsNullOrEmpty(_targetEnd))
            {
                iPos = 4;
                return true;
            }

            return false;
        }

    }
}
