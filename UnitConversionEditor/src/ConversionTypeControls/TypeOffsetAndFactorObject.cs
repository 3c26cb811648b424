/*
 * Holds a linear scaling as two expression strings, a factor (default "1") and an offset (default
 * "0"), and turns them into structured-text code in both directions: forward as value times factor
 * plus offset, and reverse as value minus offset divided by factor. Each inserted operand is
 * preceded by a "{p N}" marker built from the conversion id and a small position number, so a
 * position reported against the generated code can be traced back to the factor or offset field.
 * Load and Update push the fields into a TypeOffsetAndFactorControl, and Save pulls them back. The
 * position members turn such positions into field names, field contents, focus and text selection.
 * Replace and ReplaceInGenCode edit a cloned copy.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.UnitConversionObject;
using System.Windows.Forms;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls
{
    /// <summary>
    /// Scaling mit Offset and Factor
    /// </summary>
	[TypeGuid("{0D133102-249D-474D-B62C-D96688507825}")]
	[StorageVersion("3.5.4.0")]
	public class TypeOffsetAndFactorObject : GenericObject2, IConversionType, IConversionTypeGeneratesSTCode, IConversionTypeUsesErrorPosition2, IConversionTypeUsesErrorPosition, IImportV2TypeSettings, IConversionTypeReplacer
    {
        /// <summary>
        /// Offset des Wertes
        /// </summary>
        [DefaultSerialization("Offset")]
		[StorageVersion("3.5.4.0")]
		[DefaultDuplication(DuplicationMethod.Deep)]
		private string _offset = "0";

        /// <summary>
        /// Faktor des Wertes
        /// </summary>
        [DefaultSerialization("Factor")]
		[StorageVersion("3.5.4.0")]
		[DefaultDuplication(DuplicationMethod.Deep)]
		private string _factor = "1";

		/// <summary>
		/// Position numbers for the forward expression. GetPositionText, Select, Select2, Replace
		/// and GetSelection2 recognise only these two, so they identify the factor and offset
		/// fields in the editor.
		/// </summary>
		private static readonly int _FactorPos = 1;
		private static readonly int _OffsetPos = 2;

		/// <summary>
		/// Position numbers for the reverse expression. They are kept apart from 1 and 2, so
		/// GetContentString can still return the matching field while ReplaceInGenCode acts only on
		/// these.
		/// </summary>
		private static readonly int _FactorRevertPos = 3;
		private static readonly int _OffsetRevertPos = 4;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public TypeOffsetAndFactorObject()
		{
		}

		#region IConversionType Member

		/// <summary>
		/// Faktor
		/// </summary>
		public string Factor
		{
			get { return _factor; }
			set { _factor = value; }
		}

		/// <summary>
		/// Offset
		/// </summary>
		public string Offset
		{
			get { return _offset; }
			set { _offset = value; }
		}

        /// <summary>
        /// SetFactorWert
        /// </summary>
        /// <param name="factor"></param>
        public void SetFactorValue(string factor)
        {
            _factor = factor;
        }

        /// <summary>
        /// SetOffsetWert
        /// </summary>
        /// <param name="offset"></param>
        public void SetOffsetValue(string offset)
        {
            _offset = offset;
        }

        /// <summary>
        /// CreateControl
        /// </summary>
        /// <param name="Hosteditor"></param>
        /// <returns></returns>
        public System.Windows.Forms.Control CreateControl(IConversionTypeControlHost Hosteditor)
        {
            return new TypeOffsetAndFactorControl(Hosteditor);
        }

        /// <summary>
        /// SmallIcon
        /// </summary>
        /// <value>System.Drawing.Icon </value>
        public Icon SmallIcon
        {
            get
            {
                return APEnvironment.Engine.ResourceManager.GetIcon(
                    GetType(),
                    "PELTELOR.ElreVia.UnitConversionEditor.Resources.OffsetAndFactor.ico");
            }
        }

        /// <summary>
        /// Type of information
        /// </summary>
        /// <value>string </value>
        public string Name
        {
            get { return Strings.OffsetAndFactor; }
        }

        /// <summary>
        /// Wert
        /// </summary>
        /// <returns>string </returns>
        public string TypeSettingsInfo()
		{
			string stInfo = string.Empty;

			// Builds the short summary shown for the type. With factor "2" and offset "5" the
			// result is "* 2 + 5". If only one field is filled, only its part appears, and if both
			// are null or empty the result is an empty string.
			if ((!string.IsNullOrEmpty(_offset) && (!string.IsNullOrEmpty(_factor))))
			{
				stInfo = string.Format("* {0} + {1}", _factor, _offset);
			}
			else if (!string.IsNullOrEmpty(_offset))
			{
				stInfo = string.Format("+ {0}", _offset);
			}
			else if (!string.IsNullOrEmpty(_factor))
			{
				stInfo = string.Format("* {0}", _factor);
			}

			return stInfo;
		}

        #endregion

        #region IConversionTypeConfig Member

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="control"></param>
        /// <param name="nProjectHandle"></param>
        /// <param name="gdOwningObject"></param>
        /// <param name="conversion"></param>
        public void Load(Control control, int nProjectHandle, Guid gdOwningObject, IUnitConversionBase conversion)
        {
            // Both arguments are checked before any field changes, so a wrong control type leaves
            // the object as it was.
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            if (!(control is TypeOffsetAndFactorControl))
            {
                throw new ArgumentException("control");
            }
			TypeOffsetAndFactorControl typecontrol = (TypeOffsetAndFactorControl)control;

			// Intellisense is set up with the project handle and owning object before any text is
			// written into the control.
			typecontrol.InitializeIntellisense(nProjectHandle, gdOwningObject);

			typecontrol.DuringLoad = true;

            // Values are copied only from a conversion whose type is also an offset-and-factor
            // object. Otherwise the fields keep their current values, which are the defaults "0"
            // and "1" on a new instance, and those are what the control shows.
            if (conversion.ConversionType is TypeOffsetAndFactorObject)
            {
                TypeOffsetAndFactorObject ct = conversion.ConversionType as TypeOffsetAndFactorObject;
                _offset = ct._offset;
                _factor = ct._factor;
            }
            typecontrol.Offset = _offset;
            typecontrol.Factor = _factor;

			typecontrol.DuringLoad = false;
        }

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="control"></param>
        public void Save(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            if (!(control is TypeOffsetAndFactorControl))
            {
                throw new ArgumentException("control");
            }
            TypeOffsetAndFactorControl specificCtrl = (TypeOffsetAndFactorControl)control;

            // The control's texts replace the stored fields as they are. An empty text is kept as
            // empty, which later changes which branch the code generators take.
            _offset = specificCtrl.Offset;
            _factor = specificCtrl.Factor;
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="control">Control which shows current type settings</param>
        /// <param name="typeValues">IConversionType reference with new type settings</param>
        public void Update(Control control, IConversionType typeValues)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            if (!(control is TypeOffsetAndFactorControl))
            {
                throw new ArgumentException("control");
            }

            TypeOffsetAndFactorControl typeCtrl = (TypeOffsetAndFactorControl)control;

            typeCtrl.DuringLoad = true;

            // Works like Load, except that the new values come from typeValues instead of a
            // conversion, and intellisense is not set up again. A typeValues of another type
            // leaves the fields unchanged, and they are simply shown again.
            if (typeValues is TypeOffsetAndFactorObject)
            {
                TypeOffsetAndFactorObject to = typeValues as TypeOffsetAndFactorObject;
                _offset = to._offset;
                _factor = to._factor;
            }

            typeCtrl.Offset = _offset;
            typeCtrl.Factor = _factor;

            typeCtrl.DuringLoad = false;
        }

        #endregion

        #region IConversionTypeGeneratesSTCode Member

        /// <summary>
        /// GetConversionExpression
        /// </summary>
        /// <param name="stVariable"></param>
        /// <param name="conversion"></param>
        /// <param name="nProjectHandle"></param>
        /// <param name="message"></param>
        /// <returns>string </returns>
        public string GetConversionExpression(string stVariable, IUnitConversionBase conversion, int nProjectHandle, Guid ObjGuid, out IMessage message, out List<string> lstVariableForAssignment)
        {
            message = null;
            lstVariableForAssignment = null;
			// Both position objects are built before the branch. This lets the error message in
			// each incomplete branch point at a valid source position.
			IUnitConversionSourcePosition offsetPos = APEnvironment.CreateUnitConversionPosition();
			offsetPos.SetConversionTypePos(conversion.ConversionId, _OffsetPos);

			IUnitConversionSourcePosition factorPos = APEnvironment.CreateUnitConversionPosition();
			factorPos.SetConversionTypePos(conversion.ConversionId, _FactorPos);

			// With both fields set, each operand is passed back in lstVariableForAssignment,
			// offset first and then factor, and no message is produced.
			if (!string.IsNullOrEmpty(_offset) && !string.IsNullOrEmpty(_factor))	// Offset und Faktor?
			{
                lstVariableForAssignment = new List<string>();
                lstVariableForAssignment.Add(_offset);
                lstVariableForAssignment.Add(_factor);
                // With stVariable "x", factor "2" and offset "5" the result is "(x * {p F}(2)) +
                // {p O}(5)". F and O stand for the Position values of factorPos and offsetPos.
                // Each operand is wrapped in parentheses, so an operand that is a whole expression
                // keeps its own precedence.
                return "(" + stVariable + " * {p " + factorPos.Position + "}(" + _factor.ToString() + ")) + {p " + offsetPos.Position + "}(" + _offset.ToString() + ")";
			}
			else if (!string.IsNullOrEmpty(_offset) && string.IsNullOrEmpty(_factor))	// nur Offset
			{
                // When only the offset is set, the expression still adds it, but an error message
                // tied to the offset position is returned with it.
                lstVariableForAssignment = new List<string>();
                lstVariableForAssignment.Add(_offset);
				string retval = stVariable + " + {p " + offsetPos.Position + "}(" + _offset.ToString() + ")";
				message = new UnitConversionMessage(Strings.message_offsetAndFactor, Severity.Error, ObjGuid, nProjectHandle,
					offsetPos.Position);
				return retval;
			}
			else if (!string.IsNullOrEmpty(_factor) && string.IsNullOrEmpty(_offset))	// nur Faktor
			{
                // When only the factor is set, the expression still multiplies by it, and the
                // error message points at the factor position.
                lstVariableForAssignment = new List<string>();
                lstVariableForAssignment.Add(_factor);
				string retval = stVariable + " * {p " + factorPos.Position + "}(" + _factor.ToString() + ")";
				message = new UnitConversionMessage(Strings.message_offsetAndFactor, Severity.Error, ObjGuid, nProjectHandle,
					factorPos.Position);
				return retval;
			}
			else
			{
				// When neither field is set, the variable is returned unchanged, and the error
				// message is placed on the factor position.
				message = new UnitConversionMessage(Strings.message_offsetAndFactor, Severity.Error, ObjGuid, nProjectHandle, factorPos.Position);
				return stVariable;
			}
		}

        /// <summary>
        /// GetRevertExpression
        /// </summary>
        /// <param name="stVariable"></param>
        /// <param name="conversion"></param>
        /// <param name="nProjectHandle"></param>
        /// <param name="message"></param>
        /// <returns>string </returns>
        public string GetRevertExpression(string stVariable, IUnitConversionBase conversion, int nProjectHandle, Guid ObjGuid, out IMessage message)
        {
            message = null;
			IUnitConversionSourcePosition offsetRevertPos = APEnvironment.CreateUnitConversionPosition();
			offsetRevertPos.SetConversionTypePos(conversion.ConversionId, _OffsetRevertPos);

			IUnitConversionSourcePosition factorRevertPos = APEnvironment.CreateUnitConversionPosition();
			factorRevertPos.SetConversionTypePos(conversion.ConversionId, _FactorRevertPos);

			// The reverse expression undoes the forward one in the opposite order: the offset is
			// subtracted first, then the result is divided by the factor. Unlike the forward path,
			// no message is produced for missing fields.
			if (!string.IsNullOrEmpty(_offset) && !string.IsNullOrEmpty(_factor))	// Offset und Faktor?
			{
				string revert;
				// With the GE_V35_13 flag set, the operands are wrapped in parentheses, as in "(x
				// - {p O}(5)) / {p F}(2)". Otherwise they are inserted bare, as in "(x - {p O}5) /
				// {p F}2". ReplaceInGenCode checks the same flag.
				if (CompilerVersions.GE_V35_13)
					revert= "(" + stVariable + " - {p " + offsetRevertPos.Position + "}(" + _offset.ToString() + ")) / {p "
						+ factorRevertPos.Position + "}(" + _factor.ToString() + ")";
				else
					revert = "(" + stVariable + " - {p " + offsetRevertPos.Position + "}" + _offset.ToString() + ") / {p "
						+ factorRevertPos.Position + "}" + _factor.ToString();
				return revert;
			}
			else if (!string.IsNullOrEmpty(_offset))	// nur Offset
			{
				string revert;
				if (CompilerVersions.GE_V35_13)
					revert = stVariable + " - {p " + offsetRevertPos.Position + "}(" + _offset.ToString() + ")";
				else
					revert = stVariable + " - {p " + offsetRevertPos.Position + "}" + _offset.ToString();
				return revert;
			}
			else if (!string.IsNullOrEmpty(_factor))	// nur Faktor
			{
				string revert;
				if (CompilerVersions.GE_V35_13)
					revert = stVariable + " / {p " + factorRevertPos.Position + "}(" + _factor.ToString() + ")";
				else
					revert = stVariable + " / {p " + factorRevertPos.Position + "}" + _factor.ToString();
				return revert;
			}
			else
			{
				// If both fields are empty, the reverse conversion is the identity.
				return stVariable;
			}
		}

		#endregion

		#region IImportExportV2TypeSettings Member

		/// <summary>
		/// The order is factor, then offset. UpdateTypeSetting reads a list in this same order.
		/// </summary>
		public List<string> GetTypeSetting()
		{
			return new List<string>() { _factor, _offset };
			
		}

		public void UpdateTypeSetting(List<string> lstUpdatedValues)
		{
			// Only a list of exactly two entries is applied. A list with any other count is
			// ignored without error, and a null list would throw on Count.
			if (lstUpdatedValues.Count == 2)
			{
				_factor = lstUpdatedValues[0];
				_offset = lstUpdatedValues[1];
			}
		}

		#endregion

		#region IConversionTypeUsesErrorPosition Member

		/// <summary>
		/// Only forward positions get a label. Reverse positions 3 and 4, and any unknown number,
		/// give an empty string.
		/// </summary>
		public string GetPositionText(int iPosition)
		{
			if (iPosition == _FactorPos)
				return Strings.Factor;
			if (iPosition == _OffsetPos)
				return Strings.Offset;
			return string.Empty;
		}

		/// <summary>
		/// Forward and reverse positions map to the same stored field, because both expressions
		/// insert the same text. nLength and bWord do not affect the result.
		/// </summary>
		public string GetContentString(int iPosition, int nLength, bool bWord)
		{
			if (iPosition == _FactorPos || iPosition == _FactorRevertPos)
				return _factor;

			if (iPosition == _OffsetPos || iPosition == _OffsetRevertPos)
				return _offset;

			return string.Empty;
		}

		#endregion

		#region IConversionTypeUsesErrorPosition Member

		public void Select(Control control, int iPosition)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			if (!(control is TypeOffsetAndFactorControl))
			{
				throw new ArgumentException("control");
			}

			TypeOffsetAndFactorControl myCtrl = (TypeOffsetAndFactorControl)control;

			// Any position other than factor or offset is ignored after the control has been
			// checked, so no focus moves.
			if (iPosition == _FactorPos)
			{
				myCtrl.SetFocusToFactor();
			}
			else if (iPosition == _OffsetPos)
			{
				myCtrl.SetFocusToOffset();
			}
		}

		public int GetSelection(Control control)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			if (!(control is TypeOffsetAndFactorControl))
			{
				throw new ArgumentException("control");
			}


			return ((TypeOffsetAndFactorControl)control).GetSelection();
		}

		#endregion

		#region IConversionTypeUsesErrorPosition2 Members

		public void Select2(Control control, int iPosition, long nPositionOffset, int nLength)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			if (!(control is TypeOffsetAndFactorControl))
			{
				throw new ArgumentException("control");
			}

			TypeOffsetAndFactorControl myCtrl = (TypeOffsetAndFactorControl)control;

			if (iPosition == _FactorPos)
			{
				myCtrl.SetFocusToFactor();
				// The long offset is cast to int before it is handed to the control, and the
				// selection is made after focus has been set on the same field.
				myCtrl.SelectFactor((int)nPositionOffset, nLength);
			}
			else if (iPosition == _OffsetPos)
			{
				myCtrl.SetFocusToOffset();
				myCtrl.SelectOffset((int)nPositionOffset, nLength);
			}
		}

		#endregion

		#region IConversionTypeReplacer Member

		public IConversionType Replace(int iPosition, short nPositionOffset, int nLength, string stReplacement)
		{
			// Edits go into a clone, so the current object stays unchanged and the caller gets a
			// separate result. Positions that are not factor or offset return this same instance.
			if (iPosition == _FactorPos)
			{
				TypeOffsetAndFactorObject res = (TypeOffsetAndFactorObject)Clone();
				res.Factor = Utilities.Replace(Factor, iPosition, nPositionOffset, nLength, stReplacement);
				return res;
			}
			if (iPosition == _OffsetPos)
			{
				TypeOffsetAndFactorObject res = (TypeOffsetAndFactorObject)Clone();
				res.Offset = Utilities.Replace(Offset, iPosition, nPositionOffset, nLength, stReplacement);
				return res;
			}
			return this;
		}

		public IConversionType ReplaceInGenCode(int iPosition, short nPositionOffset, int nLength, string stReplacement)
		{
			// Only reverse positions are handled here, because only they occur in the generated
			// reverse code. Forward positions and unknown numbers return this instance unedited.
			if (iPosition == _FactorRevertPos)
			{
				TypeOffsetAndFactorObject res = (TypeOffsetAndFactorObject)Clone();
				// With GE_V35_13 set, the bracket-aware replacement is used, matching the
				// parenthesised operands that GetRevertExpression emits under the same flag.
				if (CompilerVersions.GE_V35_13)
					res.Factor = Utilities.ReplaceConsideringBrackets(Factor, iPosition, nPositionOffset, nLength, stReplacement);
				else
					res.Factor = Utilities.Replace(Factor, iPosition, nPositionOffset, nLength, stReplacement);
				return res;
			}
			if (iPosition == _OffsetRevertPos)
			{
				TypeOffsetAndFactorObject res = (TypeOffsetAndFactorObject)Clone();
				if (CompilerVersions.GE_V35_13)
					res.Offset = Utilities.ReplaceConsideringBrackets(Offset, iPosition, nPositionOffset, nLength, stReplacement);
				else
					res.Offset = Utilities.Replace(Offset, iPosition, nPositionOffset, nLength, stReplacement);
				return res;
			}
			return this;
		}

		#endregion


		public long GetSelection2(Control control, out int nLength, IUnitConversionSourcePosition convPos)
		{
			nLength = 0;
			if (control == null)
			{
				return -1;
			}
			if (!(control is TypeOffsetAndFactorControl))
			{
				return -1;
			}

			int nOffset = 0;
			// ConversionType is set on convPos before the control is queried. It therefore stays
			// set even when the method later returns -1 because no field reports a selection.
			convPos.ConversionType = true;
			TypeOffsetAndFactorControl myCtrl = (TypeOffsetAndFactorControl)control;

			// The factor field is asked first. An nOffset of -1 from it means no usable selection
			// there, so the offset field is asked next.
			myCtrl.GetFactorPositionOffset(out nLength, out nOffset);
			if (nOffset != (-1))
			{
				convPos.InfoEntry = _FactorPos;
			}

			// The offset field is queried only when the factor query gave -1, so a selection in
			// the factor field takes precedence.
			if (nOffset == (-1))
			{
				myCtrl.GetOffsetPositionOffset(out nLength, out nOffset);
				if (nOffset != (-1))
				{
					convPos.InfoEntry = _OffsetPos;
				}
			}

			// -1 from both fields means nothing is selected. The caller then gets -1, with nLength
			// taken from the last query.
			if (nOffset == (-1))
			{
				return -1;
			}
			

			// The character offset is narrowed to short and combined with the position already
			// held by convPos, which the caller supplies.
			return PositionHelper.CombinePosition(convPos.Position, (short)nOffset);
		}
	}
}
