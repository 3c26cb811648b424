/*
 * Models the offset-and-factor conversion type: a value is multiplied by a factor expression and
 * then an offset expression is added, both kept as strings with defaults "1" and "0". Load, Update
 * and Save move these strings between the object and a TypeOffsetAndFactorControl. The object also
 * builds the forward and reverse ST code, with {p ...} markers that tie each part to a source
 * position. Positions 1 and 2 address the factor and offset in the editor and in forward code, and
 * 3 and 4 do so in reverse code; error navigation, selection and text replacement all dispatch on
 * these numbers. A factory at the end creates new instances.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.UnitConversionObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;

#endregion

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls
{
	/// <summary>
	/// Conversion type that multiplies by a factor and adds an offset.
	/// </summary>
    [TypeGuid("{0D133102-249D-474D-B62C-D96688507825}")]
    [StorageVersion("3.5.4.0")]
    public class TypeOffsetAndFactorObject : GenericObject2, IConversionType, IConversionTypeGeneratesSTCode, IConversionTypeUsesErrorPosition2, IConversionTypeUsesErrorPosition, IImportV2TypeSettings, IConversionTypeReplacer
	{
        #region Constants

        //Used for iPosition. Determines which component shall be selected.
        //1 indicates Factor, 2 indicates Offset, 3 indicates FactorRevert, 4 indicates OffsetRevert
        private static readonly int _FactorPos = 1;
        private static readonly int _OffsetPos = 2;
        /// <summary>
        /// Separate reverse-code positions let ReplaceInGenCode tell positions found in generated
        /// reverse code apart from those in the editor fields.
        /// </summary>
        private static readonly int _FactorRevertPos = 3;
        private static readonly int _OffsetRevertPos = 4;
        #endregion


        #region Objects

        /// <summary>
        /// defines a serializable and copyable property. <br/>
        /// The default value is a string with the content zero.<br/>
        /// Serializationname is Offset. Duplication mode is set
        /// to <c>DuplcationMethod.Clone</c>.
        /// </summary>
        [StorageVersion("3.5.4.0")]
        [DefaultDuplication(DuplicationMethod.Clone), DefaultSerialization("Offset")]
        string _offset = "0";

        /// <summary>
        /// defines a serializable and copyable property. <br/>
        /// The default value is a string with the value 1.<br/>
        /// Serializationname is Factor. Duplication mode is set
        /// to <c>DuplcationMethod.Clone</c>.
        /// </summary>
        [StorageVersion("3.5.4.0")]
        [DefaultDuplication(DuplicationMethod.Clone), DefaultSerialization("Factor")]
        string _factor = "1";

        #endregion


		#region Methods

		/// <summary>
		/// Default constructor
		/// </summary>
		public TypeOffsetAndFactorObject()
		{
		}

		/// <summary>
		/// Gets/ sets the factor value
		/// </summary>
		/// <value>The factor value.</value>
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

        /// <summary>
        /// Gets/ sets the offset value
        /// </summary>
        /// <value>The offset value.</value>
        public string Offset
        {
            get
            {
                return _offset;
            }
            set
            {
                _offset = value;
            }
        }

        /// <summary>
        /// Has the same effect as the Factor setter and writes the field directly, so a null
        /// argument is kept as null.
        /// </summary>
        public void SetFactorValue(string factor)
        {
            _factor = factor;
        }

        public void SetOffsetValue(string offset)
        {
            _offset = offset;
        }

		#region IConversionType Members

		/// <summary>
		/// </summary>
		/// <remarks>
		/// The method is normally used to create an instance of type table control. This
		/// implementation returns always an isntance of type <see cref="TypeOffsetAndFactorControl"/>
		/// </remarks>
		/// <param name="Hosteditor">The host editor.</param>
		/// <returns></returns>
		/// <seealso cref="TypeOffsetAndFactorControl"/>
		public Control CreateControl(IConversionTypeControlHost Hosteditor)
		{
			// A new control is made on each call; Load must then be called to set up its
			// IntelliSense and handlers and to fill it.
			return new TypeOffsetAndFactorControl(Hosteditor);
		}

		/// <summary>
		/// Name of this type definition. The name is used to list all possible
		/// user settings in the settings tree.
		/// </summary>
		/// <value></value>
		public string Name
		{
			get { return Strings.OffsetAndFactor; }
		}

		public Icon SmallIcon
		{
			// The icon is fetched by resource name through the engine's resource manager.
			get { return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.UnitConversionEditor.Resources.OffsetAndFactor.ico"); }
		}

		/// <summary>
		/// This method is called from the user interface if the infotip is shown. The method
		/// gets the information which should be shown.
		/// </summary>
		/// <remarks>
		/// This method is initially created for the settings tree
		/// </remarks>
		/// <returns></returns>
		public string TypeSettingsInfo()
		{
			// Examples: factor "2" and offset "5" give "* 2 + 5"; only offset "5" gives "+ 5";
			// both null or empty give an empty string.
			string stText = string.Empty;
			if ((_offset != null) && (_offset.Length > 0) &&
				(_factor != null) && (_factor.Length > 0))
			{
				//return e. g.: * Factor + Offset
				stText = string.Format("* {0} + {1}", _factor, _offset);
			}
			else
			{
                if ((_offset != null) && (_offset.Length > 0))
                {
                    //return e. g.: + Offset
                    stText = string.Format("+ {0}", _offset);
                }
                else if ((_factor != null) && (_factor.Length > 0))
                {
                    //return e. g.: * Factor
                    stText = string.Format("* {0}", _factor);
                }
			}
			return stText;
		}


		public void Load(Control control, int nProjectHandle, Guid gdOwningObject, IUnitConversionBase conversion)
		{
			// Arguments are checked before any state changes, so a wrong control leaves this
			// object untouched.
			if (control == null)
				throw new ArgumentNullException("control");
			if (control is TypeOffsetAndFactorControl == false)
				throw new ArgumentException("control");

			TypeOffsetAndFactorControl linearScaleControl = control as TypeOffsetAndFactorControl;
			// IntelliSense and the change handlers are set up before the editors are filled.
			linearScaleControl.InitializeIntellisense(nProjectHandle, gdOwningObject);

			// The flag keeps the Offset and Factor writes below from producing undo actions.
			linearScaleControl.DuringLoad = true;

			// The values of the conversion's current type are copied into this object. If that
			// type is of another class, this object's own values are shown instead; a fresh object
			// has "0" and "1".
			if(conversion.ConversionType is TypeOffsetAndFactorObject)
			{
				TypeOffsetAndFactorObject typeLinearScaleObject = conversion.ConversionType as TypeOffsetAndFactorObject;
										
				_offset = typeLinearScaleObject._offset;								
                _factor = typeLinearScaleObject._factor;								
			}

            
            // The control's setters turn null values into empty strings.
            linearScaleControl.Offset = _offset;
            linearScaleControl.Factor = _factor;
			linearScaleControl.DuringLoad = false;
		}

		public void Save(Control control)
		{
			if (control == null)
				throw new ArgumentNullException("control");
			if (control is TypeOffsetAndFactorControl == false)
				throw new ArgumentException("control");

			TypeOffsetAndFactorControl linearScaleControl = control as TypeOffsetAndFactorControl;
			
			// Copies the current editor texts into this object's fields as they are.
			_offset = linearScaleControl.Offset;			
			_factor = linearScaleControl.Factor;
		}

        /// <summary>
        /// Refreshes an already loaded control from typeValues and takes its values into this
        /// object first. Unlike Load, it does not call InitializeIntellisense again.
        /// </summary>
        public void Update(Control control, IConversionType typeValues)
        {
            if (control == null)
                throw new ArgumentNullException("control");
            if (control is TypeOffsetAndFactorControl == false)
                throw new ArgumentException("control");

            TypeOffsetAndFactorControl linearScaleControl = control as TypeOffsetAndFactorControl;

            linearScaleControl.DuringLoad = true;

            if (typeValues is TypeOffsetAndFactorObject)
            {
                TypeOffsetAndFactorObject typeLinearScaleObject = typeValues as TypeOffsetAndFactorObject;

                _offset = typeLinearScaleObject._offset;
                _factor = typeLinearScaleObject._factor;
            }
            
            linearScaleControl.Offset = _offset;
            linearScaleControl.Factor = _factor;
            
            linearScaleControl.DuringLoad = false;
        }

        #endregion

        #region IConversionTypeGeneratesSTCode Members

        /// <summary>
        /// Builds the forward expression. Example: variable "x", factor "2" and offset "5" give "(x
        /// * {p F}(2)) + {p O}(5)", where F and O are the Position values of the factor (1) and
        /// offset (2) source-position objects. If only one part is set, just that operation is
        /// emitted and an error message pointing at that part is returned. With neither part set,
        /// the variable is returned unchanged and the error points at the factor position.
        /// </summary>
        public string GetConversionExpression(string stVariable, IUnitConversionBase conversion, int nProjectHandle, Guid ObjGuid, out IMessage message, out List<string> lstVariableForAssignment)
        {
            message = null;
            lstVariableForAssignment = null;
            // Each call creates two source-position objects for this conversion: one tagged with
            // the offset position and one with the factor position.
            IUnitConversionSourcePosition curUnitConversionSourcePos = (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
            curUnitConversionSourcePos.SetConversionTypePos(conversion.ConversionId, _OffsetPos);
            IUnitConversionSourcePosition curUnitConversionSourcePos2 = (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
            curUnitConversionSourcePos2.SetConversionTypePos(conversion.ConversionId, _FactorPos);
            if (!string.IsNullOrEmpty(_offset) && !string.IsNullOrEmpty(_factor))
            {
                //if both is set a list with the input values for the create function should be generated
                lstVariableForAssignment = new List<string>();
                // The list order is offset then factor, whereas GetTypeSetting returns factor then
                // offset.
                lstVariableForAssignment.Add(_offset);
                lstVariableForAssignment.Add(_factor);
              
                 string stGenCode = "(" + stVariable + " * {p " + curUnitConversionSourcePos2.Position + "}(" + _factor.ToString() + ")) + " + "{p " + curUnitConversionSourcePos.Position + "}(" + _offset.ToString() + ")";
                 return stGenCode;
            }
            else if (!string.IsNullOrEmpty(_offset) && string.IsNullOrEmpty(_factor))
            {
                lstVariableForAssignment = new List<string>();
                lstVariableForAssignment.Add(_offset);

                string stGenCode = stVariable + " + " + "{p " + curUnitConversionSourcePos.Position + "}(" + _offset.ToString() + ")";
                message = new UnitConversionMessage(Strings.message_offsetAndFactor, Severity.Error, ObjGuid, nProjectHandle, curUnitConversionSourcePos.Position);
                return stGenCode;
            }
            else if (!string.IsNullOrEmpty(_factor) && string.IsNullOrEmpty(_offset))
            {
                lstVariableForAssignment = new List<string>();
                lstVariableForAssignment.Add(_factor);

                string stGenCode = stVariable + " * " + "{p " + curUnitConversionSourcePos2.Position + "}(" + _factor.ToString() + ")";
                message = new UnitConversionMessage(Strings.message_offsetAndFactor, Severity.Error, ObjGuid, nProjectHandle, curUnitConversionSourcePos2.Position);
                return stGenCode;
            }
            else
            {
                // lstVariableForAssignment stays null in this case.
                message = new UnitConversionMessage(Strings.message_offsetAndFactor, Severity.Error, ObjGuid, nProjectHandle, curUnitConversionSourcePos2.Position);
                return stVariable;
            }
        }

        #endregion

        #region IConversionTypeGeneratesSTCode Members (GetRevertExpression)

        /// <summary>
        /// Builds the reverse expression: subtract the offset, then divide by the factor, with
        /// markers for positions 4 and 3. Example: variable "y", offset "5" and factor "2" give "(y
        /// - {p O}(5)) / {p F}(2)". No message is ever produced here, and empty parts are left out.
        /// </summary>
        public string GetRevertExpression(string stVariable, IUnitConversionBase conversion, int nProjectHandle, Guid ObjGuid, out IMessage message)
        {
            message = null;
            IUnitConversionSourcePosition curUnitConversionSourcePos = (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
            curUnitConversionSourcePos.SetConversionTypePos(conversion.ConversionId, _OffsetRevertPos);
            IUnitConversionSourcePosition curUnitConversionSourcePos2 = (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
            curUnitConversionSourcePos2.SetConversionTypePos(conversion.ConversionId, _FactorRevertPos);
            if (!string.IsNullOrEmpty(_offset) && !string.IsNullOrEmpty(_factor))
            {
                string stGenCode = "(" + stVariable + " - " + "{p " + curUnitConversionSourcePos.Position + "}(" + _offset.ToString() + ")) / " + "{p " + curUnitConversionSourcePos2.Position + "}(" + _factor.ToString() + ")";
                return stGenCode;
            }
            else if (!string.IsNullOrEmpty(_offset))
            {
                string stGenCode = stVariable + " - " + "{p " + curUnitConversionSourcePos.Position + "}(" + _offset.ToString() + ")";
                return stGenCode;
            }
            else if (!string.IsNullOrEmpty(_factor))
            {
                string stGenCode = stVariable + " / " + "{p " + curUnitConversionSourcePos2.Position + "}(" + _factor.ToString() + ")";
                return stGenCode;
            }
            else
            {
               return stVariable;
            }
        }

        #endregion

        #region IImportV2TypeSettings Members

        /// <summary>
        /// This method should be used to get the old type settings. (used for import v2)
        /// </summary>
        /// <returns>the type settings (factor and offset)</returns>
        public List<string> GetTypeSetting()
        {
            // The order is factor then offset, which is the order UpdateTypeSetting expects.
            return new List<string>() { _factor, _offset };
        }

        public void UpdateTypeSetting(List<string> lstUpdatedValues)
        {
            // Lists with any count other than 2 are ignored. A null list throws because Count is
            // read first.
            if (lstUpdatedValues.Count == 2)
            {
                this._factor = lstUpdatedValues[0];
                this._offset = lstUpdatedValues[1];
            }
        }
        #endregion

        #region IConversionTypeUsesErrorPosition Members

        /// <summary>
        /// Only positions 1 and 2 have a name; the reverse positions 3 and 4, and any other value,
        /// give an empty string.
        /// </summary>
        public string GetPositionText(int iPosition)
        {
            switch (iPosition)
            {
                case 1:
                    return Strings.Factor;
                case 2:
                    return Strings.Offset;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the whole factor or offset string for position 1 or 2, and an empty string for
        /// any other position.
        /// </summary>
        public string GetContentString(int iPosition, int nLength, bool bWord)
        {
            switch (iPosition)
            {
                case 1:
                    return _factor;
                case 2:
                    return _offset;
            }
            return string.Empty;
        }

        /// <summary>
        /// Moves focus to the matching editor and does nothing for other positions. A null or
        /// foreign control throws before any focus change.
        /// </summary>
        public void Select(Control control, int iPosition)
        {
            if (control == null)
                throw new ArgumentNullException("control");
            if (control is TypeOffsetAndFactorControl == false)
                throw new ArgumentException("control");

            TypeOffsetAndFactorControl typeOffsetAndFactorControl = control as TypeOffsetAndFactorControl;
            switch (iPosition)
            {
                case 1:
                    typeOffsetAndFactorControl.SetFocusToFactor();
                    break;
                case 2:
                    typeOffsetAndFactorControl.SetFocusToOffset();
                    break;
            }
        }

        /// <summary>
        /// Delegates to the control, which returns 1 for the factor, 2 for the offset and -1 for
        /// neither.
        /// </summary>
        public int GetSelection(Control control)
        {
            if (control == null)
                throw new ArgumentNullException("control");
            if (control is TypeOffsetAndFactorControl == false)
                throw new ArgumentException("control");

            TypeOffsetAndFactorControl typeOffsetAndFactorControl = control as TypeOffsetAndFactorControl;            
            return typeOffsetAndFactorControl.GetSelection();
        }

        /// <summary>
        /// Focuses the editor first, then selects nLength characters from nPositionOffset, which is
        /// narrowed from long to int. Positions other than 1 and 2 are ignored.
        /// </summary>
        public void Select2(Control control, int iPosition, long nPositionOffset, int nLength)
        {
            if (control == null)
                throw new ArgumentNullException("control");
            if (control is TypeOffsetAndFactorControl == false)
                throw new ArgumentException("control");

            TypeOffsetAndFactorControl typeOffsetAndFactorControl = control as TypeOffsetAndFactorControl;
            if (iPosition == _FactorPos)
            {
                typeOffsetAndFactorControl.SetFocusToFactor();
                typeOffsetAndFactorControl.SelectFactor((int)nPositionOffset, nLength);
            }
            else if (iPosition == _OffsetPos)
            {
                typeOffsetAndFactorControl.SetFocusToOffset();
                typeOffsetAndFactorControl.SelectOffset((int)nPositionOffset, nLength);
            }            
        }

        #endregion

        #region IConversionTypeReplacer Members

        /// <summary>
        /// Returns a clone with the text replaced, so the original object stays unchanged; for
        /// other positions it returns the object itself. Example: factor "2*a", nPositionOffset 2,
        /// nLength 1 and replacement "b": Remove gives "2*" and Insert gives "2*b". An offset or
        /// length beyond the string makes Remove throw ArgumentOutOfRangeException.
        /// </summary>
        public IConversionType Replace(int iPosition, short nPositionOffset, int nLength, string stReplacement)
        {
            if (iPosition == _FactorPos)
            {
                TypeOffsetAndFactorObject clonedTypeOffsetObject = this.Clone() as TypeOffsetAndFactorObject;
                string stExpression = Factor;
                string stExpression2 = stExpression.Remove(nPositionOffset, nLength);
                stExpression = stExpression2.Insert(nPositionOffset, stReplacement);
                clonedTypeOffsetObject.Factor = stExpression;
                return clonedTypeOffsetObject;
            }
            else if (iPosition == _OffsetPos)
            {
                TypeOffsetAndFactorObject clonedTypeFactorObject = this.Clone() as TypeOffsetAndFactorObject;
                string stExpression = Offset;
                string stExpression2 = stExpression.Remove(nPositionOffset, nLength);
                stExpression = stExpression2.Insert(nPositionOffset, stReplacement);
                clonedTypeFactorObject.Offset = stExpression;
                return clonedTypeFactorObject;
            }
            else
            {
                return this;
            }
        }

        /// <summary>
        /// Works like Replace, but for the reverse-code positions 3 and 4, and nPositionOffset
        /// counts from 1. For factor "2*a", offset 3, length 1 and replacement "b", the character
        /// at index 2 is replaced, giving "2*b".
        /// </summary>
        public IConversionType ReplaceInGenCode(int iPosition, short nPositionOffset, int nLength, string stReplacement)
        {
            if (iPosition == _FactorRevertPos)
            {
                TypeOffsetAndFactorObject clonedTypeOffsetObject = this.Clone() as TypeOffsetAndFactorObject;
                string stExpression = Factor;
                string stExpression2 = stExpression.Remove(nPositionOffset - 1, nLength);
                stExpression = stExpression2.Insert(nPositionOffset - 1, stReplacement);
                clonedTypeOffsetObject.Factor = stExpression;
                return clonedTypeOffsetObject;
            }
            else if (iPosition == _OffsetRevertPos)
            {
                TypeOffsetAndFactorObject clonedTypeFactorObject = this.Clone() as TypeOffsetAndFactorObject;
                string stExpression = Offset;
                string stExpression2 = stExpression.Remove(nPositionOffset - 1, nLength);
                stExpression = stExpression2.Insert(nPositionOffset - 1, stReplacement);
                clonedTypeFactorObject.Offset = stExpression;
                return clonedTypeFactorObject;
            }
            else
            {
                return this;
            }
        }

        #endregion

        /// <summary>
        /// Finds the selection in the control and turns it into a combined source position. The
        /// factor editor is checked first and wins whenever its selection start is not -1; the
        /// offset editor is read only otherwise. nLength comes from the chosen editor. The method
        /// returns -1 for a null or foreign control, or when neither start is valid.
        /// </summary>
        public long GetSelection2(Control control, out int nLength, IUnitConversionSourcePosition convPos)
        {
            nLength = 0;
            if (control == null)
                return -1;
            if (control is TypeOffsetAndFactorControl == false)
                return -1;
            int nOffset = 0;
            // convPos is marked as pointing into the conversion type before the entry is chosen.
            convPos.ConversionType = true;
            TypeOffsetAndFactorControl typeLinearScaleControl = control as TypeOffsetAndFactorControl;
            typeLinearScaleControl.GetFactorPositionOffset(out nLength, out nOffset);
            if (nOffset != -1)
            {
                convPos.InfoEntry = _FactorPos;
            }
            if (nOffset == -1)
            {
                typeLinearScaleControl.GetOffsetPositionOffset(out nLength, out nOffset);
                if (nOffset != -1)
                {
                    convPos.InfoEntry = _OffsetPos;
                }
            }
            if (nOffset == -1)
            {
                return -1;
            }
            // The selection start is narrowed to short before it is combined with
            // convPos.Position.
            return PositionHelper.CombinePosition(convPos.Position, (short)nOffset);
        }

		#endregion
	}

    /// <summary>
    /// Factory for this type; each created object starts with factor "1" and offset "0". Its name
    /// and icon are the same as the object's.
    /// </summary>
    [TypeGuid("{5E5CCBE6-FCC9-45B8-A3B8-292606D1AB3D}")]
    public class TypeOffsetAndFactorFactory : IConversionTypeFactory
    {
        #region IConversionTypeFactory Members

        public int Index
        {
            get { return 30; }
        }

        public string Name
        {
            get { return Strings.OffsetAndFactor; }
        }

        public Icon SmallIcon
        {
            get { return SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.UnitConversionEditor.Resources.OffsetAndFactor.ico"); }
        }

        public IConversionType CreateConversionType()
        {
            return new TypeOffsetAndFactorObject();
        }

        #endregion
    }

} //namespace
