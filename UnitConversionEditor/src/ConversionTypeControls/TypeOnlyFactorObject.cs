using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.UnitConversionObject;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls
{
    /// <summary>
    /// Conversion type "Scaling with Factor"
    /// </summary>
	[TypeGuid("{82B43B9B-8B18-4AB5-8CD7-D4A652C2B833}")]
	[StorageVersion("3.5.4.0")]
	public class TypeOnlyFactorObject : GenericObject2, IConversionType, IConversionTypeGeneratesSTCode, IConversionTypeUsesErrorPosition2, IConversionTypeUsesErrorPosition, IConversionTypeReplacer
    {
        /// <summary>
        /// Factor of conversion type "Scaling with Factor"
        /// </summary>
        [DefaultSerialization("Factor")]
		[StorageVersion("3.5.4.0")]
		[DefaultDuplication(DuplicationMethod.Deep)]
		private string _factor = "1";

		/// <summary>
		/// 1 tags the forward expression and 2 the revert expression. These ids belong to this type
		/// only; in the offset-and-factor type, 2 is the offset.
		/// </summary>
		private static readonly int _FactorPos = 1;
		private static readonly int _FactorRevertPos = 2;

        /// <summary>
        /// Standard-Constructor
        /// </summary>
		public TypeOnlyFactorObject()
		{
		}

		#region IConversionType Member

        /// <summary>
        /// Factor of conversion type "Scaling with Factor"
        /// </summary>
		public string Factor
		{
			get { return _factor; }
			set { _factor = value; }
		}

        /// <summary>
        /// Gets the control for conversion type "Scaling with Factor"
        /// </summary>
        /// <param name="Hosteditor">Reference to the UnitConversionEditor</param>
        /// <returns>Control for conversion type "Scaling with Factor"</returns>
        public System.Windows.Forms.Control CreateControl(IConversionTypeControlHost Hosteditor)
        {
            return new TypeOnlyFactorControl(Hosteditor);
        }

        /// <summary>
        /// Type of information
        /// </summary>
        /// <returns>string </returns>
        public string TypeSettingsInfo()
        {
            string stInfo = string.Empty;

            // Example: factor "2" gives "* 2". It is empty when the factor is null or empty.
            if (!String.IsNullOrEmpty(_factor))
            {
				stInfo = string.Format("* {0}", _factor);
            }

            return stInfo;
        }

        /// <summary>
        /// Name of the conversion type
        /// </summary>
        /// <value>string </value>
        public string Name
        {
            get { return Strings.OnlyFactor; }
        }

        /// <summary>
        /// Icon of the conversiont type
        /// </summary>
        /// <value>System.Drawing.Icon </value>
        public System.Drawing.Icon SmallIcon
        {
            get
            {
                return APEnvironment.Engine.ResourceManager.GetIcon(
                        this.GetType(), "PELTELOR.ElreVia.UnitConversionEditor.Resources.Scaling.ico");
            }
        }

        #endregion

        #region IConversionTypeConfig Member

        /// <summary>
        /// Loads type-specific settings from the conversion into the specified typed wnd. 
        /// </summary>
        /// <param name="control">The type-specific control</param>
        /// <param name="nProjectHandle">The handle to the project</param>
        /// <param name="gdOwningObject">The object that owns the conversion (e.g. for first step of conversion, mainly for intellisense)</param>
        /// <param name="conversion">The conversion object to load from</param>
        public void Load(System.Windows.Forms.Control control, int nProjectHandle, Guid gdOwningObject, IUnitConversionBase conversion)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            if (!(control is TypeOnlyFactorControl))
            {
                throw new ArgumentException("control");
            }

			TypeOnlyFactorControl typeControl = (TypeOnlyFactorControl)control;
			typeControl.InitializeIntellisense(nProjectHandle, gdOwningObject);

            // Set before assigning Factor and cleared afterwards, so that filling the text box
            // does not create an undo action.
            typeControl.DuringLoad = true;

            // Takes the factor only from a conversion of this type. Otherwise this instance's own
            // value is shown; for a new instance that is "1".
            if (conversion.ConversionType is TypeOnlyFactorObject)
            {
                TypeOnlyFactorObject ct = conversion.ConversionType as TypeOnlyFactorObject;
                _factor = ct._factor;
            }

			typeControl.Factor = _factor;

			typeControl.DuringLoad = false;
		}

        /// <summary>
        /// Saves type-specific settings from the control into the conversion
        /// </summary>
        /// <param name="control">Control to save data from</param>
        public void Save(System.Windows.Forms.Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            if (!(control is TypeOnlyFactorControl))
            {
                throw new ArgumentException("control");
            }

            TypeOnlyFactorControl specificCtrl = (TypeOnlyFactorControl)control;
            _factor = specificCtrl.Factor;
        }

        /// <summary>
        /// Update type specific user interface values in dependence of given values
        /// </summary>
        /// <param name="control">Control which shows current type settings</param>
        /// <param name="typeValues">IConversionType reference with new type settings</param>
        public void Update(System.Windows.Forms.Control control, IConversionType typeValues)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            if (!(control is TypeOnlyFactorControl))
            {
                throw new ArgumentException("control");
            }

			TypeOnlyFactorControl typeCtrl = (TypeOnlyFactorControl)control;
            typeCtrl.DuringLoad = true;

            // Values from another conversion type are ignored, and the current factor is shown.
            if (typeValues is TypeOnlyFactorObject)
            {
				TypeOnlyFactorObject to = typeValues as TypeOnlyFactorObject;
				_factor = to._factor;
            }

			 typeCtrl.Factor = _factor;

			 typeCtrl.DuringLoad = false;
        }

        #endregion

        #region IConversionTypeGeneratesSTCode Member

        /// <summary>
        /// Returns code to convert the specified value to conversion type.
        /// </summary>
        /// <param name="stVariable">Variable to use for conversion</param>
        /// <param name="conversion">The reference on the encompassing conversion class</param>
        /// <param name="nProjectHandle">The handle to using project</param>
        /// <param name="message">Corresponding message if code is not sufficient for proper conversion, elsewise null</param>
        /// <returns></returns>
        public string GetConversionExpression(string stVariable, IUnitConversionBase conversion, int nProjectHandle, Guid ObjGuid, out IMessage message, out List<string> lstVariableForAssignment)
        {
            message = null;
            lstVariableForAssignment = null;
			// Created before branching, because both the expression and the error message need it.
			IUnitConversionSourcePosition factorPos = APEnvironment.CreateUnitConversionPosition();
			factorPos.SetConversionTypePos(conversion.ConversionId, _FactorPos);

			// Example with stVariable "x" and factor "2": "x * {p P1}(2)". The parentheses keep
			// the precedence of an expression typed as the factor.
			if (!string.IsNullOrEmpty(_factor))	// Faktor? 
			{
                lstVariableForAssignment = new List<string>();
                lstVariableForAssignment.Add(_factor);
                return stVariable + " * {p " + factorPos.Position + "}(" + _factor.ToString() + ")";
			}
			else
			{
				// With an empty factor, the variable passes through unchanged and an error points
				// at the factor field.
				message = new UnitConversionMessage(Strings.message_factor, Severity.Error, ObjGuid, nProjectHandle, factorPos.Position);
				return stVariable;
			}
		}

        /// <summary>
        /// Returns code to convert the specified value to unaffected value.
        /// </summary>
        /// <param name="stVariable">Variable to use for conversion</param>
        /// <param name="conversion">The reference on the encompassing conversion class</param>
        /// <param name="nProjectHandle">The handle to using project</param>
        /// <param name="message">Corresponding message if code is not sufficient for proper conversion, elsewise null</param>
        /// <returns></returns>
        public string GetRevertExpression(string stVariable, IUnitConversionBase conversion, int nProjectHandle, Guid ObjGuid, out IMessage message)
        {
            message = null;

            // With an empty factor, no position is created and no message is given; the forward
            // expression already reports it.
            if (!string.IsNullOrEmpty(_factor)) // Faktor?
            {
				IUnitConversionSourcePosition factorRevertPos = APEnvironment.CreateUnitConversionPosition();
				factorRevertPos.SetConversionTypePos(conversion.ConversionId, _FactorRevertPos);

                string revert;
				// With CompilerVersions.GE_V35_13 set this gives "x / {p P2}(2)", otherwise "x /
				// {p P2}2". ReplaceInGenCode must make the same choice.
				if (CompilerVersions.GE_V35_13)
					revert = stVariable + " / {p " + factorRevertPos.Position + "}(" + _factor.ToString() + ")";
				else
					revert = stVariable + " / {p " + factorRevertPos.Position + "}" + _factor.ToString();
				return revert;
			}
			else // kein Faktor dann keine Umwandlung
			{
				return stVariable;
			}
		}

		#endregion

		#region IImportExportV2TypeSettings Member

		public List<string> GetTypeSetting()
		{
			// A single entry; UpdateTypeSetting expects exactly one.
			return new List<string>() { _factor };
		}

		public void UpdateTypeSetting(List<string> lstUpdatedValues)
		{
			// A list of any other length is ignored, and the factor is kept.
			if (lstUpdatedValues.Count == 1)
			{
				_factor = lstUpdatedValues[0];
			}
		}

		#endregion

		#region IConversionTypeUsesErrorPosition Member

		public string GetPositionText(int iPosition)
		{
			if (iPosition == _FactorPos)
				return Strings.Factor;
			return string.Empty;
		}

		public string GetContentString(int iPosition, int nLength, bool bWord)
		{
			// Forward and revert positions both map to the factor, since both expressions embed
			// its text.
			if (iPosition == _FactorPos || iPosition == _FactorRevertPos)
				return _factor;

			return string.Empty;
		}

		#endregion

		#region IConversionTypeUsesErrorPosition Member

		public void Select(System.Windows.Forms.Control control, int iPosition)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			if (!(control is TypeOnlyFactorControl))
			{
				throw new ArgumentException("control");
			}

			TypeOnlyFactorControl myCtrl = (TypeOnlyFactorControl)control;

			// Only the forward position moves the focus.
			if (iPosition == _FactorPos)
			{
				myCtrl.SetFocusToPosition(iPosition);
			}
		}

		public int GetSelection(System.Windows.Forms.Control control)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			if (!(control is TypeOnlyFactorControl))
			{
				throw new ArgumentException("control");
			}


			return ((TypeOnlyFactorControl)control).GetSelection();
		}

		#endregion

		#region IConversionTypeUsesErrorPosition2 Members

		public void Select2(System.Windows.Forms.Control control, int iPosition, long nPositionOffset, int nLength)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			if (!(control is TypeOnlyFactorControl))
			{
				throw new ArgumentException("control");
			}

			TypeOnlyFactorControl myCtrl = (TypeOnlyFactorControl)control;

			if (iPosition == _FactorPos)
			{
				myCtrl.SetFocusToPosition(iPosition);
				myCtrl.SelectFactor((int)nPositionOffset, nLength);
			}
		}

		#endregion

		#region IConversionTypeReplacer Member

		public IConversionType Replace(int iPosition, short nPositionOffset, int nLength, string stReplacement)
		{
			// The position is not checked; this always edits the factor on a clone and leaves this
			// instance untouched.
			TypeOnlyFactorObject res = (TypeOnlyFactorObject)Clone();
			res.Factor = Utilities.Replace(Factor, iPosition, nPositionOffset, nLength, stReplacement);
			return res;
		}

		public IConversionType ReplaceInGenCode(int iPosition, short nPositionOffset, int nLength, string stReplacement)
		{
			if (iPosition == _FactorRevertPos)
			{
				TypeOnlyFactorObject res = (TypeOnlyFactorObject)Clone();
				// When GetRevertExpression wrapped the factor in parentheses, the bracket-aware
				// replace is used, so that offsets line up with the field text.
				if (CompilerVersions.GE_V35_13)
					res.Factor = Utilities.ReplaceConsideringBrackets(Factor, iPosition, nPositionOffset, nLength, stReplacement);
				else
					res.Factor = Utilities.Replace(Factor, iPosition, nPositionOffset, nLength, stReplacement);
				return res;
			}
			return this;
		}

		#endregion


		public long GetSelection2(System.Windows.Forms.Control control, out int nLength, IUnitConversionSourcePosition convPos)
		{
			nLength = 0;
			if (control == null)
			{
				return -1;
			}
			if (!(control is TypeOnlyFactorControl))
			{
				return -1;
			}

			int nOffset = 0;
			
			TypeOnlyFactorControl myCtrl = (TypeOnlyFactorControl)control;

			myCtrl.GetFactorPositionOffset(out nLength, out nOffset);
			// -1 means no selection. convPos is changed only when a selection exists.
			if (nOffset == (-1))
			{
				return -1;
			}

			convPos.ConversionType = true;
			convPos.InfoEntry = _FactorPos;

			// The character offset is narrowed to short before it is combined with the conversion
			// position.
			return PositionHelper.CombinePosition(convPos.Position, (short)nOffset);
		}
	}
}
