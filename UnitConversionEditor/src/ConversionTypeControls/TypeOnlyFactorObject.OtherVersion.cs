using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.UnitConversionObject;
using PELTELOR.ElreVia.Core.Objects;

using PELTELOR.ElreVia.UnitConversionEditor.Common;
using System.Windows.Forms;
using System.Drawing;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTable;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls
{
    /// <summary>
    /// Conversion type, which only converts the factor.
    /// </summary>
    [TypeGuid("{82B43B9B-8B18-4AB5-8CD7-D4A652C2B833}")]
    [StorageVersion("3.5.4.0")]
    public class TypeOnlyFactorObject : GenericObject2, IConversionType, IConversionTypeGeneratesSTCode, IConversionTypeUsesErrorPosition2, IConversionTypeUsesErrorPosition, IConversionTypeReplacer
    {
		/// <summary>
		/// Entry in <see cref="PELTELOR.ElreVia.UnitConversionObject.IUnitConversionSourcePosition.InfoEntry"/>. Used to locate errors, which occured in the factor.
		/// </summary>
		static readonly int _FactorPos = 1;
        /// <summary>
        /// Entry in <see cref="PELTELOR.ElreVia.UnitConversionObject.IUnitConversionSourcePosition.InfoEntry"/>. Used to locate errors, which occured in the factor from the output to input direction.
        /// </summary>
        static readonly int _FactorRevertPos = 2;

	

		/// <summary>
		/// The factor for the linear conversion
		/// </summary>
		[DefaultDuplication(DuplicationMethod.Shallow)]
        [StorageVersion("3.5.4.0")]
        [DefaultSerialization("Factor")]
        private string _factor = "1";

        /// <summary>
        /// Create a new instance of <see cref="TypeOnlyFactorObject"/>.
        /// </summary>
        public TypeOnlyFactorObject()
        {
			
        }

		/// <summary>
		/// Gets/Sets the factor
		/// </summary>
		public string Factor
		{
			get
			{
				return _factor;
			}
			set
			{
				_factor = value;
			}
		}


        #region IConversionType Member

        /// <summary>
        /// Create a conversion control
        /// </summary>
        /// <param name="Hosteditor"></param>
        /// <returns></returns>
        public Control CreateControl(IConversionTypeControlHost Hosteditor)
        {
            return new TypeOnlyFactorControl(Hosteditor);
        }

		/// <summary>
		/// Get the current type as string
		/// </summary>
		/// <returns></returns>
        public string TypeSettingsInfo()
        {
            // An empty or null factor gives an empty summary; factor "2" gives "* 2".
            string stInfo = string.Empty;
            if (!string.IsNullOrEmpty(_factor))
            {
                stInfo = string.Format("* {0}", _factor);
            }
            return stInfo;
        }

		/// <summary>
		/// Name of the conversion type
		/// </summary>
        public string Name
        {
			get
			{
				return Strings.OnlyFactor;
			}
        }

		/// <summary>
		/// Icon for the conversion type
		/// </summary>
		public Icon SmallIcon
		{
			get
			{
                return PELTELOR.ElreVia.Core.SystemInstances.Engine.ResourceManager.GetIcon(GetType(),"PELTELOR.ElreVia.UnitConversionEditor.Resources.Scaling.ico");
			}
		}

        /// <summary>
        /// Loads the type values in the user control
        /// </summary>
        /// <param name="control"></param>
        /// <param name="nProjectHandle"></param>
        /// <param name="gdOwningObject"></param>
        /// <param name="conversion"></param>
        public void Load(Control control, int nProjectHandle, System.Guid gdOwningObject, IUnitConversionBase conversion)
        {
			// The control must be the TypeOnlyFactorControl made by CreateControl; anything else
			// throws before any state changes.
			if (control == null)
				throw new ArgumentNullException("control");
			if (!(control is TypeOnlyFactorControl))
				throw new ArgumentException("control");

			TypeOnlyFactorControl OnlyFactorControl = (TypeOnlyFactorControl)control;
			// IntelliSense is set up with the project and owning object before the value is
			// written into the control.
			OnlyFactorControl.InitializeIntellisense(nProjectHandle, gdOwningObject);
			// The Factor assignment below stays between DuringLoad true and false; keep any
			// further control writes inside this bracket.
			OnlyFactorControl.DuringLoad = true;

			// If the conversion holds a different conversion type, this instance keeps its own
			// factor and shows it.
			if (conversion.ConversionType is TypeOnlyFactorObject)
			{
				TypeOnlyFactorObject COnlyscale = conversion.ConversionType as TypeOnlyFactorObject;
				// Load overwrites this instance's factor, so loading changes the object as well as
				// the control.
				_factor = COnlyscale._factor;
			}

			OnlyFactorControl.Factor = _factor;
			OnlyFactorControl.DuringLoad = false;
        }

        /// <summary>
        /// Restores the type values from the user control
        /// </summary>
        /// <param name="control"></param>
        public void Save(Control control)
        {
			if (control == null)
				throw new ArgumentNullException("control");
			if (!(control is TypeOnlyFactorControl))
				throw new ArgumentException("control");
			TypeOnlyFactorControl OnlyFactorControl = (TypeOnlyFactorControl)control;
            _factor = OnlyFactorControl.Factor;
        }


        /// <summary>
        /// Update properties in control.
        /// </summary>
        /// <param name="control">control to update</param>
        /// <param name="typeValues">updated type values</param>
        public void Update(Control control, IConversionType typeValues)
        {
			if (control == null)
                throw new ArgumentNullException("control");
			if (!(control is TypeOnlyFactorControl))
				throw new ArgumentException("control");
            TypeOnlyFactorControl OnlyFactorControl = (TypeOnlyFactorControl)control;

            // Raised before the control's Factor is written and cleared right after, as in Load.
            OnlyFactorControl.DuringLoad = true;

			// Null or a different type leaves the factor as it is, but the control is still
			// refreshed with it.
			if (typeValues is TypeOnlyFactorObject)
			{
				TypeOnlyFactorObject COnlyscale = typeValues as TypeOnlyFactorObject;
				_factor = COnlyscale._factor;
			}
			
			OnlyFactorControl.Factor = _factor;
			OnlyFactorControl.DuringLoad = false;

        }
        /// <summary>
        /// Generates the conversion expression for the code generation, if a type setting is only a offset or only a factor
        /// then a expression (variable + revert variable) must be returned.
        /// </summary>
        /// <param name="stVariable">The variable that shall be converted</param>
        /// <param name="conversion">the type holds information about desciption and id.</param>
        /// <param name="nProjectHandle">current project handle (needed for internal use, don't use for own functions)</param>
        /// <param name="ObjGuid">Guid of the object that should be processed.</param>
        /// <param name="message">Optional: return a message for postprocessing. Post processing messages
        /// will be only created by validation using CreateStringConversionCode</param>
        /// /// <param name="lstVariableForAssignment">List of expressions, that will be converted to values and assigned to 
        /// declared variables (for example of the factor if the factor is an expression)
        /// will be only created by validation using CreateStringConversionCode</param>
        /// <returns>The st expression that converts the variable to its expected value.</returns>
        public string GetConversionExpression(string stVariable, IUnitConversionBase conversion, int nProjectHandle, Guid ObjGuid, out IMessage message, out List<string> lstVariableForAssignment)
        {
            // Both outs are set first so every return path leaves them defined.
            message = null;
            lstVariableForAssignment = null;

            // prepare position info, this is used to locate errors in a editor
            IUnitConversionSourcePosition convPos = (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
            // The position is built before the emptiness check so the error message below carries
            // the same forward position as the generated code.
            convPos.SetConversionTypePos(conversion.ConversionId, _FactorPos);

            // Null or empty factor: an error message is returned, the variable comes back
            // unconverted and the assignment list stays null.
            if (!string.IsNullOrEmpty(_factor))
            {
                // create st expression
                lstVariableForAssignment = new List<string>();
                // The raw factor text is handed back so the caller can evaluate it and assign it
                // to a declared variable.
                lstVariableForAssignment.Add(_factor);
                // Example: stVariable "x", factor "a+b" and position N give "x * {p N}(a+b)"; the
                // parentheses keep a compound factor as one operand.
                string stConversion = stVariable + " * {p " + convPos.Position.ToString() + "}(" + _factor.ToString() + ")";
                return stConversion;
            }

            message = new UnitConversionMessage(Strings.message_factor, Severity.Error, ObjGuid, nProjectHandle, convPos.Position);
            return stVariable;
        }


        /// <summary>
        /// Generates the expression, that reverts the conversion (output to input direction).
        /// </summary>
        /// <param name="stVariable">The variable that shall be converted</param>
        /// <param name="conversion">the type holds information about desciption and id.</param>
        /// <param name="nProjectHandle">current project handle (needed for internal use, don't use for own functions)</param>
        /// <param name="ObjGuid">Guid of the object that should be processed.</param>
        /// <param name="message">Optional: return a message for postprocessing. Post processing messages
        /// will be only created by validation using CreateStringConversionCode</param>
        /// <returns>The st expression that converts the variable from its expected value (from output to input direction).</returns>
        public string GetRevertExpression(string stVariable, IUnitConversionBase conversion, int nProjectHandle, Guid ObjGuid, out IMessage message)
        {
            message = null;
            if (!string.IsNullOrEmpty(_factor))
            {
                // The revert position uses _FactorRevertPos (2), so errors in the reverse code are
                // told apart from forward errors (1).
                IUnitConversionSourcePosition convPos = (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
                convPos.SetConversionTypePos(conversion.ConversionId, _FactorRevertPos);

                // Example: stVariable "y", factor "2" and position N give "y / {p N}(2)".
                string stConversion = stVariable + " / {p " + convPos.Position.ToString() + "}(" + _factor.ToString() + ")";
                return stConversion;
            }

            // With no factor, the reverse direction returns the variable unchanged and, unlike the
            // forward direction, reports no message.
            return stVariable;
        }

       
        /// <summary>
        /// Returns a list of all type values
        /// </summary>
        /// <returns></returns>
        public List<string> GetTypeSetting()
        {
            // One element, the factor; UpdateTypeSetting relies on this count and order.
            return new List<string>() { _factor };
        }

        /// <summary>
        /// Updates the type with the list of strings. (GetTypeSetting must return a list with the same number of elements)
        /// </summary>
        /// <param name="lstUpdatedValues"></param>
        public void UpdateTypeSetting(List<string> lstUpdatedValues)
        {
            // Lists of any other length are ignored and the factor stays unchanged.
            if (lstUpdatedValues.Count == 1)
            {
                _factor = lstUpdatedValues[0];
            }
        }

        #endregion

        #region IConversionTypeUsesErrorOffset Member

        /// <summary>
        /// Returns the description for given position.
        /// </summary>
        /// <param name="iPosition">position to 
        /// <see cref="PELTELOR.ElreVia.UnitConversionObject.IUnitConversionSourcePosition"/>.</param>
        /// <returns></returns>
        public string GetPositionText(int iPosition)
        {
            // Only the forward position has a description; the revert position and any other value
            // give an empty string.
            if (iPosition == _FactorPos)
                return Strings.Factor;
            return string.Empty;
        }

        /// <summary>
        /// Returns the content in this conversion with the given position
        /// </summary>
        /// <param name="iPosition"></param>
        /// <param name="nLength"></param>
        /// <param name="bWord"> unused</param>
        /// <returns></returns>
        public string GetContentString(int iPosition, int nLength, bool bWord)
        {
            // nLength and bWord are not used; the whole factor text is returned.
            if (iPosition == _FactorPos)
                return _factor;
            return string.Empty;
        }

        /// <summary>
        /// Select the string in control at the position <paramref name="iPosition"/>
        /// </summary>
        /// <param name="control"></param>
        /// <param name="iPosition"></param>
        public void Select(Control control, int iPosition)
        {
            if (control == null)
                throw new ArgumentNullException("control");

			if (!(control is TypeOnlyFactorControl))
				throw new ArgumentException("control");

			// Positions other than _FactorPos leave the focus unchanged.
			if (iPosition == _FactorPos)
			{
                TypeOnlyFactorControl OnlyFactorControl = (TypeOnlyFactorControl)control;
                OnlyFactorControl.SetFocusToPosition(iPosition);
			}
        }

        /// <summary>
        /// Returns the entry in the <see cref="PELTELOR.ElreVia.UnitConversionObject.IUnitConversionSourcePosition.InfoEntry"/>, whose position in the conversion
        /// editor is currently selected, or -1 if no conversion type string is selected.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public int GetSelection(Control control)
        {
            if (control == null)
                throw new ArgumentNullException("control");

			if (!(control is TypeOnlyFactorControl))
				throw new ArgumentException("control");

            TypeOnlyFactorControl OnlyFactorControl = (TypeOnlyFactorControl)control;

            return OnlyFactorControl.GetSelection();
        }
        #endregion

        #region IConversionTypeUsesErrorOffset2 Member

        /// <summary>
        /// Select the <paramref name="nLength"/> charatcers beginning at <paramref name="nPositionOffset"/> in control at the position <paramref name="iPosition"/>
        /// </summary>
        /// <param name="control"></param>
        /// <param name="iPosition"></param>
        /// <param name="nPositionOffset"></param>
        /// <param name="nLength"></param>
        public void Select2(Control control, int iPosition, long nPositionOffset, int nLength)
        {
            if (control == null)
                throw new ArgumentNullException("control");

			if (!(control is TypeOnlyFactorControl))
				throw new ArgumentException("control");

            TypeOnlyFactorControl OnlyFactorControl = (TypeOnlyFactorControl)control;
            if (iPosition == _FactorPos)
            {
                OnlyFactorControl.SetFocusToPosition(iPosition);
                // The long offset is narrowed to int before it reaches the control.
                OnlyFactorControl.SelectFactor((int)nPositionOffset, nLength);
            }
        }
        #endregion

        #region IConversionTypeReplacer Member

        /// <summary>
        /// Replace part of conversion expression. Upon successful completion, returns new conversion type. 
        /// </summary>
        /// <param name="iPosition"><see cref="PELTELOR.ElreVia.UnitConversionObject.IUnitConversionSourcePosition.InfoEntry"/>. 
        /// Used to define, whose conversion part should be replaced.</param>
        /// <param name="nPositionOffset">starting position inside a word just before the offset found in UnitConversionPos object</param>
        /// <param name="nLength">length of selected sting</param>
        /// <param name="stReplacement">text which shall replace selected string</param>
        /// <returns>new conversion type</returns>
        public IConversionType Replace(int iPosition, short nPositionOffset, int nLength, string stReplacement)
        {
            // Works on a clone so this instance stays unchanged and old and new values can both be
            // kept.
            TypeOnlyFactorObject newConversionType = (TypeOnlyFactorObject)this.Clone();

            string stContent = this.Factor as string;
            // nPositionOffset plus nLength must lie within the factor text, or Remove throws; e.g.
            // "12.5" with offset 0, length 2 and replacement "3" becomes "3.5".
            stContent = stContent.Remove(nPositionOffset, nLength);
            stContent = stContent.Insert(nPositionOffset, stReplacement);
            newConversionType.Factor = stContent;

            return newConversionType;
        }

        /// <summary>
        /// Replace part of expression generated by GetRevertExpression. Upon successful completion, returns new conversion type. 
        /// </summary>
        /// <param name="iPosition"><see cref="PELTELOR.ElreVia.UnitConversionObject.IUnitConversionSourcePosition.InfoEntry"/>. 
        /// Used to define, whose conversion part should be replaced.</param>
        /// <param name="nPositionOffset">starting position inside a word just before the offset found in UnitConversionPos object</param>
        /// <param name="nLength">length of selected sting</param>
        /// <param name="stReplacement">text which shall replace selected string</param>
        /// <returns>new conversion type</returns>
        public IConversionType ReplaceInGenCode(int iPosition, short nPositionOffset, int nLength, string stReplacement)
        {
            // Only the revert position is edited here; any other position returns this same
            // instance, not a copy.
            if (iPosition == _FactorRevertPos)
            {
                TypeOnlyFactorObject newConversionType = (TypeOnlyFactorObject)this.Clone();

                string stContent = this.Factor as string;
                stContent = stContent.Remove(nPositionOffset - 1, nLength);
                stContent = stContent.Insert(nPositionOffset - 1, stReplacement);
                newConversionType.Factor = stContent;

                return newConversionType;
            }

            return this;
        }


        #endregion

        #region IConversionTypeUsesErrorPosition2 Member


        /// <summary>
        /// Gets the <see cref="PELTELOR.ElreVia.UnitConversionObject.IUnitConversionSourcePosition.InfoEntry"/> number, whose position in the conversion
        /// table is currently selected, or -1 if no conversion type string is selected. In and out parameters are taken into account.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="nLength">the length of selected part of conversion type string</param>
        /// <param name="convPos">the source position object (in), where the start offset is encoded 
        /// (out) the Source position object with the whole position stored (including the offset).</param> 
        /// <returns>the long value encoding the whole source position including the word length of the element, whose position in the conversion table is currently selected (-1 if nothing is selected).</returns>
        public long GetSelection2(Control control, out int nLength, IUnitConversionSourcePosition convPos)
        {
            // nLength is 0 on every path that returns -1.
            nLength = 0;
            if (control == null) return -1;

            if (!(control is TypeOnlyFactorControl)) return -1;

            int iOffset = 0;
            TypeOnlyFactorControl OnlyFactorControl = (TypeOnlyFactorControl)control;
            OnlyFactorControl.GetFactorPositionOffset(out nLength, out iOffset);
            // -1 is treated as no selection in the factor field.
            if (iOffset == -1) return -1;

            // A selection in the control is always reported as the forward factor entry, never the
            // revert entry.
            convPos.ConversionType = true;
            convPos.InfoEntry = _FactorPos;

            // The offset is cast to short, so values above 32767 wrap before they are combined
            // with the position.
            return PositionHelper.CombinePosition(convPos.Position, (short)iOffset);
        }

        #endregion
    }

}
