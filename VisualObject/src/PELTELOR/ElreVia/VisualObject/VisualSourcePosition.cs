using System;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using PELTELOR.ElreVia.Core.Components;


namespace PELTELOR.ElreVia.VisualObject
{
    #region General declarations -------------------------------------------------------------

    /// <summary>
    /// This class is used in VC#.
    /// VisualSourcePosition is a meta value stored in ElreVia VisuGenerated.
    /// It can be used to retrieve the object behing a generated element.
    /// </summary>
    [TypeGuidAttribute("{9396B9A4-7FBE-41C6-A8AA-ACA7F0FDC04F}")]                             
    public class VisualSourcePosition : ICloneable, IVisualSourcePosition10, IVisualSourcePosition9, IVisualSourcePosition8, IVisualSourcePosition7, IVisualSourcePosition6, IVisualSourcePosition5, IVisualSourcePosition4, IVisualSourcePosition3, IVisualSourcePosition2, IVisualSourcePosition
    {
        // See definitions below
	    private long _lSourcePosition;

        /// <summary>
        /// initializes the source position with the given value
        /// </summary>
	    public VisualSourcePosition(long lSetValue)
	    {
            // The raw value is taken as is. No field is checked or masked.
            _lSourcePosition = lSetValue;
	    }

        /// <summary>
        /// resets the source position to 0
        /// </summary>
	    public VisualSourcePosition()
	    {
	    }

        /// <summary>
        /// Construct the source position object for an element.
        /// This object can be used when querying the source of constant element values
        /// during runtime. The element is identified by its id.
        /// </summary>
        /// <param name="elemIndexOrID">index or ID of the visualization element to use in the source position</param>
        /// <returns>source position object with position type "element"</returns>
        public static VisualSourcePosition GetCompilePositionForElement(VisualElemIndexOrID elemIndexOrID)
        {
            // The int ID is clamped to the short range before storing it. For example, 40000
            // becomes 32767 and -40000 becomes -32768, instead of wrapping.
            short elemIndexOrIDShort = elemIndexOrID._iElemIndexOrID < 0 ? (short)Math.Max(elemIndexOrID._iElemIndexOrID,-0x8000) :  (short)Math.Min(elemIndexOrID._iElemIndexOrID,0x7fff);
            // The object initializer sets CompilePosition before ElementNumber. The element number
            // setter then selects the Element kind because no element-reference kind is active
            // yet.
            return new VisualSourcePosition() { CompilePosition = true, ElementNumber = elemIndexOrIDShort };
        }

        /// <summary>
        /// Construct the source position object for variables of an element.
        /// This object can be used when querying the source of variables used
        /// during runtime. The variable is identified by a zero-based line index
        /// into the visualization input definitions.
        /// </summary>
        /// <param name="iLine">zero-based index of a line in the visualization input declaration</param>
        /// <returns>source position object with position type "element inputs"</returns>
        public static VisualSourcePosition GetCompilePositionForInputLine(int iLine)
        {
            // The initializer order matters. VisuInputdefinition selects the input kind, then
            // VisuInputLine writes bits 16 to 35.
            return new VisualSourcePosition() { CompilePosition = true, VisuInputdefinition = true, VisuInputLine = iLine };
        }

        /// <summary>
        /// retrieve the address range of automatically generated code
        /// for hotkey implementations (see <see cref="HotkeyPosition"/> for details).
        /// </summary>
        /// <remarks>
        /// This method is used by ElreVia Visualization Manager in order to identify 
        /// JIT-runtime hotkey invocations and distinguish them from debug mode error messages.
        /// It is not intended for operational use by visualization clients.
        /// </remarks>
        public static void GetHotkeysRange(out long lStart, out long lMask)
        {
            // The start is the hotkey code in the general position field. Callers combine it with
            // the element number mask to cover every element of that kind.
            lStart = Constants.GeneralPosition.HotkeyInput;
            lMask = Constants.ElementNumberMask;
        }
        
        
        /// <summary>
        /// retrieve the address range of automatically generated code
        /// for bynamic instantiation of visualization managers (see <see cref="IsInstantiationPosition"/> for details).
        /// </summary>
        /// <remarks>
        /// This method is used by ElreVia Compiler in order to identify 
        /// JIT-runtime instantiation invocations and distinguish them from debug mode error messages.
        /// It is not intended for operational use by visualization clients.
        /// </remarks>
        public static void GetVisuInstantiationRange(out long lStart, out long lMask)
        {
            // The start is the instantiation code, paired with the element number mask as in
            // GetHotkeysRange.
            lStart = Constants.GeneralPosition.VisuInstantiation;
            lMask = Constants.ElementNumberMask;
        }

        public long Position { get { return _lSourcePosition; } set { _lSourcePosition = value;} }
        

        // Visu-Initialization and Visu-Update. Must be generated by flag VS_CODE_POSITION

        /// <summary>
        /// Marks the element as one that contains the object's source position
        /// </summary>
        /// <remarks>
        /// This flag marks source position objects as those that will not cause
        /// any code generation. The code generation position's belonging SrcPos will thus be left invalid.
        /// </remarks>
        public bool CompilePosition
        {
            get { return IsGeneralSettingSet(Constants.GeneralSettings.Compile); }
            set { SetGeneralSetting(Constants.GeneralSettings.Compile, value); }
        }

        /// <summary>
        /// Marks the element as one that contains the object's source position
        /// </summary>
        /// <remarks>
        /// see <see cref="CompilePosition"/> for details.
        /// </remarks>
        public void SetCompilePosition(bool bValue)
        {
            CompilePosition = bValue;
        }

        /// <summary>
        /// Marks the element as one that contains the project's settings 
        /// </summary>
        public bool SettingsPosition
        {
            get { return IsGeneralSettingSet(Constants.GeneralSettings.Settings); }
            set { SetGeneralSetting(Constants.GeneralSettings.Settings, value); }
        }

        // settings code for VisuLocalMembers, VisuVariables, VisuExtDefinitions are no longer generated

        /// <summary>
        /// whether the target element handles code generation for VisuInit, VisuUpdate (obsolete)
        /// </summary>
        [Obsolete("This property is obsolete and should not be used anymore because it does not provide any information that is relevant for the user. For that reason there is no replacement.")]
        public bool VisuInitMethod
        {
            get { return AnyGeneratedMethod; }
        }

        /// <summary>
        /// whether the target element handles code generation for VisuUpdate (obsolete)
        /// </summary>
        [Obsolete("This property is obsolete and should not be used anymore because it does not provide any information that is relevant for the user. For that reason there is no replacement.")]
        public bool VisuUpdateMethod
        {
            get { return AnyGeneratedMethod; }
        }

        // settings code for VisuLocalMembers, VisuVariables, VisuExtDefinitions are no longer generated

        /// <summary>
        /// Marks the element as one that handles generation/compilation of any of VisuInit, VisuUpdate.
        /// </summary>
        internal bool AnyGeneratedMethod
        {
            get { return IsGeneralPositionSet(Constants.GeneralPosition.VisualizationAnyGeneratedMethod); }
            set { SetGeneralPosition(Constants.GeneralPosition.VisualizationAnyGeneratedMethod, value); }
        }

        // Variables. Generated by flag VS_VARITEM_POS

        /// <summary>
        /// Whether the target element represents a line in the Visualization's input declaration. 
        /// </summary>
        public bool VisuInputdefinition
        {
            get { return IsGeneralPositionSet(Constants.GeneralPosition.VisualizationInput); }
            set { SetGeneralPosition(Constants.GeneralPosition.VisualizationInput, value); }
        }

        // Variables. Generated by flag VS_VARITEM_POS

        /// <summary>
        /// Whether the target element represents a variable declaration. 
        /// </summary>
        public bool VisuInputDeclaration
        {
            get { return IsGeneralPositionSet(Constants.GeneralPosition.VisualizationInputDeclaration); }
            set { SetGeneralPosition(Constants.GeneralPosition.VisualizationInputDeclaration, value); }
        }

        // Hotkeys. Must be generated by flag VS_MULTITRANSITION_POS

        /// <summary>
        /// whether the target element handles code generation for hotkey implementations
        /// </summary>
        /// <remarks>
        /// for normal operation, ElreVia generates a statement for each Visualization hotkey
        /// that is to be called from debugging on in order to simulate user actions.
        /// The statement calls a method for checking all hotkeys of a given element against given key and modifier codes.
        /// There is a seperate method for each Visualization element.
        /// Its code is generated by the element itself.
        /// The generated element ids are in the range <see cref="GetHotkeysRange"/>.
        /// </remarks>
        public bool HotkeyPosition
        {
            get { return IsGeneralPositionSet(Constants.GeneralPosition.HotkeyInput); }
            set { SetGeneralPosition(Constants.GeneralPosition.HotkeyInput, value); }
        }
        
        /// <summary>
        /// whether the target element handles code generation for dynamic Visualization manager instantiation
        /// </summary>
        /// <remarks>
        /// for normal operation, ElreVia generates a statement for each Visualization element
        /// per Visualization that is to be called on dynamic instantiation in order to manage the necessary
        /// allocation of element ids per Visualization.
        /// There is a seperate method for each Visualization element.
        /// Its code is generated by the element itself.
        /// The generated element ids are in the range <see cref="GetVisuInstantiationRange"/>.
        /// </remarks>
        public bool IsInstantiationPosition
        {
            get { return IsGeneralPositionSet(Constants.GeneralPosition.VisuInstantiation); }
            set { SetGeneralPosition(Constants.GeneralPosition.VisuInstantiation, value); }
        }

        /// <summary>
        /// whether the target element handles code generation for hotkey implementations to check key and modifiers
        /// </summary>
        public bool IsHotkeyKeyPosition
        {
            get { return HotkeyPosition && IsPositionDetailSet(Constants.PositionDetails.Hotkey_Key); }
            // When not a hotkey position, this does nothing. Setting false clears every detail
            // flag, not just Hotkey_Key.
            set { if (HotkeyPosition) {if (value) {SetPositionDetail(Constants.PositionDetails.Hotkey_Key);} else { SetPositionDetail(0); }} }
        }

        /// <summary>
        /// whether the target element handles code generation for hotkey implementations invoke their action
        /// </summary>
        public bool IsHotkeyActionPosition
        {
            get { return HotkeyPosition && IsPositionDetailSet(Constants.PositionDetails.Hotkey_Action); }
            set { if (HotkeyPosition) {if (value) {SetPositionDetail(Constants.PositionDetails.Hotkey_Action);} else { SetPositionDetail(0); }} }
        }
        /// <summary>
        /// whether this element handles code generation for the Visualization manager at compile time (for element instantiations)
        /// </summary>
        public bool IsVisuManagerGeneralPosition
        {
            get { return IsGeneralPositionSet(Constants.GeneralPosition.VisuManagerGeneral); }
            set { SetGeneralPosition(Constants.GeneralPosition.VisuManagerGeneral,value); }
        }

        /// <summary>
        /// ids set by the VisualManager for an object occurrence in the VisuManager [0..(0xFFFF - ?)] 
        /// </summary>
        /// <remarks>
        /// Visu manager may set ids [0..(0xFFFF - ?)], The last ids will be need eg. for calculating new element ids, ...
        /// The maximum number of elements can be calculated by "0xFFFF - max used id number" =>  is result of getElementCount()
        /// </remarks>
        public ushort VisuManagerGeneralPosition
        {
            // All 16 low bits are cleared before the id is ORed in. Otherwise, bits from a
            // previous id would remain.
            set { _lSourcePosition &= ~(long)ushort.MaxValue; _lSourcePosition |= value; } // clear low 16 bits completely and set instance id afterwards
            // Masking with the details mask and then with the position mask leaves just bits 0 to
            // 15.
            get { return (ushort)((_lSourcePosition & Constants.PositionDetails.Mask) & Constants.PositionDetails.PositionMask); }
        }

        /// <summary>
        /// tells whether the element represents a sub value within an adressable element
        /// </summary>
        /// <remarks>
        /// Regular VisualSourcePosition refer to monolithic elements in the visualization.
        ///1 bit is repurposed to indicate that they can refer to properties within elements.
        /// This currently affects
        /// - conversion targets within Textlists
        /// - gradient coordinates within a Tube element
        /// </remarks>
        public bool IsSubValueConversion
        {
            get
            {
                return this.IsSubValueDetailSet(Constants.PositionDetails.ConversionValue);
            }
            set
            {
                if (value)
                {
                    this.SetSubValueDetail(Constants.PositionDetails.ConversionValue);
                }
                else
                {
                    this.SetSubValueDetail(0);
                }

            }
        }


        /// <summary>
        /// whether this element represents a typical VisuManagerTextlist position (for element instantiations)
        /// </summary>
        public bool VisuManagerTextlistPosition
        {
            get { return IsGeneralPositionSet(Constants.GeneralPosition.VisuMangerTextlist); }
            set { SetGeneralPosition(Constants.GeneralPosition.VisuMangerTextlist,value); }
        }
        
        /// <summary>
        /// whether this element is currently calculating the font position
        /// this also tells which matrix is to be accessed - the font matrix or the size matrix
        /// </summary>
        public bool IsTextlistFontPosition
        {
            get { return VisuManagerTextlistPosition && IsPositionDetailSet(Constants.PositionDetails.Textlist_Font); }
            // The setter has effect only for the textlist kind. Setting false clears the size flag
            // too, since both share the detail nibble.
            set {if (VisuManagerTextlistPosition) {   if (value) {SetPositionDetail(Constants.PositionDetails.Textlist_Font);} else { SetPositionDetail(0);}} }
        }

        /// <summary>
        /// whether this element is currently calculating the size position
        /// </summary>
        public bool IsTextlistSizePosition
        {
            get { return VisuManagerTextlistPosition && IsPositionDetailSet(Constants.PositionDetails.Textlist_Size); }
            set {if (VisuManagerTextlistPosition) {if (value) {SetPositionDetail(Constants.PositionDetails.Textlist_Size);} else { SetPositionDetail(0);}} }
        }

        /// <summary>
        /// Sets an element-specific source position data value in the low 16 bits of this object.
        /// Will set the other bits of this object to 0.
        /// </summary>
        /// <param name="usPosition">The value to store.</param>
        public void SetElementSpecificPosition(ushort usPosition)
        {
            // Bits 0 to 19 are cleared so that an earlier value or flag cannot mix with the new
            // one. Bits above 19 are kept.
            ErasePositionDetails();
            _lSourcePosition |= usPosition;
            // The flag is set after the value is stored. SetPositionDetail touches only bits 16 to
            // 19, so the stored value is preserved.
            SetPositionDetail(Constants.PositionDetails.ElementSpecificPosition);
        }

        /// <summary>
        /// Checks whether this object contains element-specific source position data
        /// and returns the contained element-specific data if available.
        /// </summary>
        /// <param name="usPosition">On success, the contained element-specific data.</param>
        /// <returns>true if the object contains element-specific data, false otherwise.</returns>
        public bool IsElementSpecificPosition(out ushort usPosition)
        {
            usPosition = 0;
            if (0 != (this._lSourcePosition & Constants.PositionDetails.ElementSpecificPosition))
            {
                usPosition = (ushort)(this._lSourcePosition & Constants.PositionDetails.PositionMask);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Marks the element as one that contains the object's source sub position
        /// </summary>
        public bool IsSubValue
        {
            get
            {
                return IsSubValueDetailSet(Constants.PositionDetails.SubValue);
            }
            set
            {
                if (value)
                {
                    SetSubValueDetail(Constants.PositionDetails.SubValue);
                }
                else
                {
                    SetSubValueDetail(0);
                }
            }
        }

        /// <summary>
        /// Sets an element-specific source position data value in the low 16 bits of this object.
        /// Will set the other bits of this object to 0.
        /// </summary>
        /// <param name="usPosition">The value to store.</param>
        public void SetAdditionalElementPosition(ushort usPosition)
        {
            // This follows the same order as SetElementSpecificPosition: clear the details, store
            // the value in bits 0 to 15, then set the flag.
            ErasePositionDetails();
            _lSourcePosition |= usPosition;
            SetPositionDetail(Constants.PositionDetails.AdditionalElementPosition);
        }

        /// <summary>
        /// Checks whether this object contains additional element-specific source position data
        /// and returns the contained element-specific data if available.
        /// </summary>
        /// <returns>true if the object contains element-specific data, false otherwise.</returns>
        public bool IsAdditionalElementPosition()
        {
            if (0 != (this._lSourcePosition & Constants.PositionDetails.AdditionalElementPosition))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// ViewNodeId of the property view node that belongs to the given element specific source position.
        /// </summary>
        public string PropertyViewNodeId
        {
            get
            {
                ushort usPosition = 0;
                if (0 != (this._lSourcePosition & Constants.PositionDetails.AdditionalElementPosition))
                {
                    usPosition = (ushort)(this._lSourcePosition & Constants.PositionDetails.PositionMask);
                    // Only positions 0 and 1 have a view node id. Every other value falls through
                    // to the empty string.
                    switch(usPosition)
                    {
                        case 0: return "AnimationDuration";
                        case 1: return "BringToForeground";
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// Source document position for application wizard
        /// </summary>
        public ushort AdditionalElementPosition
        {
            get
            {
                if (0 != (this._lSourcePosition & Constants.PositionDetails.AdditionalElementPosition))
                {
                    return (ushort)(this._lSourcePosition & Constants.PositionDetails.PositionMask);
                }
                // When no additional element position is stored, 2 is returned. This is a value
                // outside the two positions that PropertyViewNodeId maps.
                return 2;
            }
        }


        // --- some overlay definitions -----------------------------------------------------------------------

        private bool IsPositionDetailSet(long lValue)
        {
            // The whole flag nibble is compared for equality, so only one detail flag can be
            // reported as set. A value with two flag bits matches none of the single-flag
            // constants.
            return ((_lSourcePosition & Constants.PositionDetails.Flags) == lValue);
        }

        private void SetPositionDetail(long lValue)
        {
            // Only bits 16 to 19 are replaced. The low 16-bit value survives, which
            // SetElementSpecificPosition relies on when it sets the flag after storing the value.
            _lSourcePosition &= ~Constants.PositionDetails.Flags;
            _lSourcePosition |= lValue & Constants.PositionDetails.Flags;
        }

        private bool IsSubValueDetailSet(long lValue)
        {
            return ((_lSourcePosition & Constants.PositionDetails.TypeNodeMask_SubValue) == lValue);
        }

        private void SetSubValueDetail(long lValue)
        {
            // Only bits 0 to 3 are replaced. Setting false clears all of them.
            _lSourcePosition &= ~Constants.PositionDetails.TypeNodeMask_SubValue;
            _lSourcePosition |= lValue & Constants.PositionDetails.TypeNodeMask_SubValue;
        }

        // Name-Access. Must be generated by flag VS_VAR_NAME

        /// <summary>
        /// whether this element handles code generation for name lookups of visualization elements
        /// </summary>
        /// <remarks>
        /// for normal operation, ElreVia generates a statement for each visualization element
        /// per visualization that is the retrieval of the corresponding element's name.
        /// The statement calls a method that searches the list of visualization element names for a name that is paired with the element's id.
        /// The names can thus be used to identify visualization elements from clients, e.g. in online monitoring situations, without using the VisualManager.
        /// This works independently of the compilation mode selected for the visualization.
        /// </remarks>
        public bool ElementName
        {
            get { return IsGeneralPositionSet(Constants.GeneralPosition.ElementName); }
            set { SetGeneralPosition(Constants.GeneralPosition.ElementName,value); }
        }


        /// <summary>
        /// whether this element handles code generation for name lookups of visualization elements
        /// </summary>
        /// <remarks>
        /// <param name="bValue"><c>true</c> to enable access to the element's name, <c>false</c> otherwise</param>
        /// see <see cref="ElementName"/> for details.
        /// </remarks>
        public void SetElementName(bool bValue)
        {
            ElementName = bValue;
        }

        /// <summary>
        /// Indicates whether the <see cref="ElementNumber"/> property is set to refer to some element in the visualization.
        /// </summary>
        public bool GeneratedCode
        {
            get { 
                // Element input and name kinds also carry an element number, but they do not count
                // as generated code here.
                return AnyGeneratedMethod || IsGeneralPositionSet(Constants.GeneralPosition.Element);
            }
        }

        // Visualisation-Element pointer. Generated by flag VS_ELEMENT_POS

        /// <summary>
        /// the element id of the element generated by other methods (see <see cref="GeneratedCode"/>).
        /// </summary>
        /// <remarks>
        /// Some methods receive element ids as arguments.
        /// these are computed in the form of source positions. Element id = -1 marks an invalid element.
        /// </remarks>
        public short ElementNumber
        {
            set
            {
                // Kinds that already carry an element number, such as ElementInput, ElementName or
                // an input declaration, are kept. Any other kind is replaced by Element so that
                // the number can be read back.
                if (!IsElementReference())
                    SetGeneralPosition(Constants.GeneralPosition.Element, true);
                _lSourcePosition &= ~Constants.ElementNumberMask;
                // The value is masked to 16 bits before shifting, so a negative short does not
                // spread sign bits into the flag fields. For example, -1 becomes 0xFFFF and is
                // stored as 0xFFFF00000.
                _lSourcePosition |= ((((long)value)&0xFFFFL) << 20); //0xFFFF since there is no generics building right now for bit shifting in CS
            }
            get
            {
                if (IsElementReference())
                    return (short)((_lSourcePosition & Constants.ElementNumberMask) >> 20);
                // -1 is returned whenever the position kind carries no element number. It also
                // marks an invalid element.
                return -1;
            }
        }

        /// <summary>
        /// set the element id of the element generated by other methods (see <see cref="ElementNumber"/>).
        /// </summary>
        public void SetElementNumber(short iElementIndexOrID)
        {
            this.ElementNumber = iElementIndexOrID;
        }

        /// <summary>
        /// whether this element refers to a type node - not an element
        /// </summary>
        public bool IsTypeNodePosition
        {
            get
            {
                if (this.GeneratedCode || this.VisuInputDeclaration)
                {
                    // Hotkey positions use the same flag bit for Hotkey_Key, so a hotkey position
                    // is never treated as a type node.
                    if (!this.HotkeyPosition)
                    {
                        return (this._lSourcePosition & Constants.PositionDetails.TypeNode) != 0;
                    }
                }
                return false;
            }
            set
            {
                if (this.GeneratedCode || this.VisuInputDeclaration)
                {
                    if (!this.HotkeyPosition)
                    {
                        // The details are erased before the flag is set. This drops any earlier
                        // detail flag or value so that TypeNode is the only flag present.
                        this.ErasePositionDetails();
                        if (value)
                        {
                            this._lSourcePosition |= Constants.PositionDetails.TypeNode;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// type node id, only valid if IsTypeNodePosition is true. Both together replace ElementNumber.
        /// </summary>
        public short TypeNodeId
        {
            get
            {
                if (this.IsTypeNodePosition)
                {
                    // No sign is restored from the 12-bit field. A stored id of -2 (0xFFE) reads
                    // back as 4094.
                    return (short)((this._lSourcePosition & Constants.PositionDetails.TypeNodeMask) >> 4);
                }
                return -1;
            }
            set
            {
                if (value == -1)
                {
                    // -1 clears the type node flag and, through the setter, all position details.
                    this.IsTypeNodePosition = false;
                }
                else
                {
                    // This must come before writing the id, because the IsTypeNodePosition setter
                    // erases bits 0 to 19, including any id already written.
                    this.IsTypeNodePosition = true;
                    // The id is limited to 12 bits and stored in bits 4 to 15. For example, 0x1234
                    // is stored as 0x234, giving 0x2340. Bits 0 to 3 stay free for the sub value
                    // flags.
                    short typeId = (short)(value & 0xFFF);
                    this._lSourcePosition &= ~Constants.PositionDetails.TypeNodeMask;
                    this._lSourcePosition |= ((long)typeId << 4);
                }
            }
        }

        /// <summary>
        /// sets the type node id. see <see cref="TypeNodeId"/>
        /// </summary>
        public void SetTypeNodeId(short id)
        {
            this.TypeNodeId = id;
        }

        // Visualisation-Inputdefinition. Generated by flags: VS_VISUINPUT_POS or VS_VARITEM_POS

        /// <summary>
        /// Zero-based line in the input declaration list (see <see cref="VisuInputdefinition"/>).
        /// </summary>
        /// <remarks>
        /// for operational use, the line number is -1 if unset.
        /// Client can use that to construct an absolute position into the input declaration that can be worked upon using POU API.
        /// </remarks>
	    public int VisuInputLine
    	{
            get
            {
                if (!this.VisuInputdefinition)
                {
                    // -1 means the position is not an input definition line.
                    return -1;
                }
                // The line is stored zero-based. ToString adds one when displaying it.
                return (int)(_lSourcePosition & Constants.InputPosition.LineMask) >> 16;
            }
            set
            {
                // The input definition kind is set first, which replaces any other general
                // position kind.
                this.VisuInputdefinition = true;
                _lSourcePosition &= ~Constants.InputPosition.LineMask;
                // The line is shifted into bits 16 and up and masked. For example, line 3 is
                // stored as 0x30000.
                _lSourcePosition |= (value<<16) & Constants.InputPosition.LineMask;
            }
	    }

        // ConfiguredInput. Must be generated by flag VS_CONFIGURATION_INPUT_POS
        
        /// <summary>
        /// whether this element handles code generation for configured input function calls
        /// </summary>
        /// <remarks>
        /// for normal operation, ElreVia generates a statement for each configured input and visualization element
        /// per visualization that is a call to the element's configured input handler method.
        /// The input handler is called whenever the element's input configuration requires input function input.
        /// Input function input contains the information about the global event, the action and the data required.
        /// 
        /// Each handler method is generated by the element itself.
        /// Its code is generated from the element's input configuration data (see TargetVisuConfigurableProvider).
        /// Input function calls are generated by the element into a switch statement.
        /// The switch statement is generated by the VisualManager once per element.
        /// </remarks>
        public bool ConfiguredInput
        {
            get
            {
                // All three conditions are required: the compile setting, the ElementInput kind
                // and the detail flag. ElementInput alone does not make a configured input.
                return CompilePosition && IsGeneralPositionSet(Constants.GeneralPosition.ElementInput) && ((_lSourcePosition & Constants.PositionDetails.ConfiguredInput.InputPosition) != 0);
            }
            set
            {
                // Without the compile setting, the setter does nothing, not even clearing.
                if (CompilePosition)
                {
                    // Erasing first resets the action, event and data fields. Set this property
                    // before ConfiguredInputActionNr, ConfiguredInputEventNr and
                    // ConfiguredInputActionData.
                    this.ErasePositionDetails();
                    if (value)
                    {
                        this.SetGeneralPosition(Constants.GeneralPosition.ElementInput,true);
                        this._lSourcePosition |= (Constants.PositionDetails.ConfiguredInput.InputPosition);
                    }
                }
            }
        }

        /// <summary>
        /// whether this element refers to a background image, color or any possibly other type of decorative element
        /// </summary>
        public bool VisuBackground
        {
            get { return IsGeneralPositionSet(Constants.GeneralPosition.VisuBackground); }
            set { SetGeneralPosition(Constants.GeneralPosition.VisuBackground, value); }
        }

        /// <summary>
        /// currently within calculation of background color
        /// </summary>
        public bool IsVisuBackgroundColor
        {
            get { return VisuBackground && IsPositionDetailSet(Constants.PositionDetails.VisuBackground_Color); }
            // The setter has effect only for the background kind. Setting false also clears the
            // image flag.
            set {if (VisuBackground) {   if (value) {SetPositionDetail(Constants.PositionDetails.VisuBackground_Color);} else { SetPositionDetail(0);}} }
        }

        /// <summary>
        /// currently within calculation of background image
        /// </summary>
        public bool IsVisuBackgroundImage
        {
            get { return VisuBackground && IsPositionDetailSet(Constants.PositionDetails.VisuBackground_Image); }
            set {if (VisuBackground) {if (value) {SetPositionDetail(Constants.PositionDetails.VisuBackground_Image);} else { SetPositionDetail(0);}} }
        }

        /// <summary>
        /// whether this element handles code generation for configured input function calls
        /// </summary>
        /// <remarks>
        /// <param name="bValue"><c>true</c> to enable configured input function calls, <c>false</c> otherwise.</param>
        /// see <see cref="ConfiguredInput"/> for details.
        /// </remarks>
        public void SetConfiguredInput(bool bValue)
        {
            ConfiguredInput = bValue;
        }

        /// <summary>
        /// set the action index of a configured input function call (see <see cref="ConfiguredInput"/> for details).
        /// </summary>
        /// <remarks>
        /// see <see cref="ConfiguredInput"/> for details.
        /// action indices are element-specific and generated by the element.
        /// they are the index into the element's input configuration's method mapping list.
        /// they are thus element specific and element managed.
        /// </remarks>
        public int ConfiguredInputActionNr
        {
            // -1 is returned unless ConfiguredInput is true.
            get { return this.ConfiguredInput ? (int)((this._lSourcePosition & Constants.PositionDetails.ConfiguredInput.ActionMask)>>6) : -1; }
            // The value is ORed in without clearing the field, so a second assignment mixes bits
            // with the first. Six bits are kept, 0 to 63, in bits 6 to 11. For example, 5 becomes
            // 0x140.
            set { this._lSourcePosition |= ((value & 0x3F)<<6); }
        }

        /// <summary>
        /// set the event index of a configured input function call (see <see cref="ConfiguredInput"/> for details).
        /// </summary>
        /// <remarks>
        /// see <see cref="ConfiguredInput"/> for details.
        /// global event indices are generated by the Visualization manager and are valid for all elements paired with the assigned input device
        /// the indices are the positions in the input device's global event configuration list/table 
        /// </remarks>
        public int ConfiguredInputEventNr
        {
            get { return this.ConfiguredInput ? (int)((this._lSourcePosition & Constants.PositionDetails.ConfiguredInput.EventMask)>>12) : -1; }
            // The value is ORed in without clearing. Four bits are kept, 0 to 15, in bits 12 to
            // 15. For example, 3 becomes 0x3000.
            set { this._lSourcePosition |= ((value & 0xF)<<12); }
        }

        /// <summary>
        /// set the data index of a configured input function call (see <see cref="ConfiguredInput"/> for details).
        /// </summary>
        /// <remarks>
        /// see <see cref="ConfiguredInput"/> for details.
        /// Data indices are element-specific and are generated by the element.
        /// They are the index into the element's method mapping's parameter list.
        /// They are thus element specific and element managed.
        /// </remarks>
        public int ConfiguredInputActionData
        {
            get { return this.ConfiguredInput ? (int) (this._lSourcePosition & Constants.PositionDetails.ConfiguredInput.ActionDataMask) : -1; }
            // The value is ORed in without clearing. Six bits are kept, 0 to 63, in bits 0 to 5.
            set { this._lSourcePosition |= (value & Constants.PositionDetails.ConfiguredInput.ActionDataMask); }
        }


        #endregion
        #region Overridden -------------------------------------------------------------

        //=== OVERRIDES ==========================================================

	    public override string ToString()
	    {
            // The order matters. An input line is checked first, and ConfiguredInput is reached
            // only when the kind is not Element or AnyGeneratedMethod, since the kinds exclude
            // each other.
            if (this.VisuInputdefinition)
            {
                return string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "VisualSourcePosition_VisualizationInput_Pattern"), this.VisuInputLine+1);
            }
            else if (this.GeneratedCode)
            {
		        return string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "VisualSourcePosition_ElementID_Pattern"), this.ElementNumber);
            }
            else if (this.ConfiguredInput)
            {
    		    return string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "VisualSourcePosition_ElementIDInput_Pattern"), this.ElementNumber);
            }
            else if (this.ElementName)
            {
		        return string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "VisualSourcePosition_ElementIDName_Pattern"), this.ElementNumber);
            }
            else if (this.HotkeyPosition)
            {
		        return Strings.VisualSourcePosition_Hotkey;
            }
            else if (this.VisuBackground)
            {
		        return Strings.VisualSourcePosition_VisuBackground;
            }
            else
            {
                // Positions with no recognised kind show as an empty string.
                return string.Empty;
            }
        }

        #endregion
        #region Internal ---------------------------------------------------------------

        //=== HELPERS ============================================================

        public void SetVisuInputLine(int nLine)
        {
            this.VisuInputLine = nLine;
        }

        /// <summary>
        /// The doubled braces are literal braces in string.Format. A value of 42 gives "{p 42}",
        /// with the raw value in decimal.
        /// </summary>
        internal string PositionPragma { get { return string.Format("{{p {0}}}",_lSourcePosition); } }

        // --- some overlay definitions -----------------------------------------------------------------------

        private bool IsGeneralSettingSet(long lVal)
        {
            // Only the bits of lVal are tested, so Compile reads true even when other setting bits
            // are also present.
            return ((_lSourcePosition & lVal) == lVal);
        }

        private void SetGeneralSetting(long lVal, bool bSet)
        {
            // The whole settings nibble is cleared first, so setting Compile clears Settings and
            // the other way round. Setting false clears both.
            _lSourcePosition &= ~Constants.GeneralSettings.Mask;
            if (bSet)
                _lSourcePosition |= (lVal & Constants.GeneralSettings.Mask);
        }

        private bool IsGeneralPositionSet(long lValPos)
        {
            // This is an equality test against the whole general position field, so exactly one
            // general position kind can be true at a time.
            return ((_lSourcePosition & Constants.GeneralPosition.Mask) == lValPos);
        }

        private void SetGeneralPosition(long lValPos,bool bSet)
        {
            // The field is cleared before writing, so setting any general position replaces the
            // previous kind. Setting false leaves the field at zero, which is no kind, even if
            // another kind was active.
            _lSourcePosition &= ~Constants.GeneralPosition.Mask;
            if (bSet)
                _lSourcePosition |= (lValPos & Constants.GeneralPosition.Mask);
        }

        private void ErasePositionDetails()
        {
            _lSourcePosition &= ~Constants.PositionDetails.Mask;
        }

        private bool IsElementReference()
        {
            // These are the kinds whose bits 20 to 35 hold an element number. For every other
            // kind, ElementNumber reads -1.
            return (IsGeneralPositionSet(Constants.GeneralPosition.VisualizationAnyGeneratedMethod) || 
                    IsGeneralPositionSet(Constants.GeneralPosition.ElementInput) ||
                    IsGeneralPositionSet(Constants.GeneralPosition.ElementName) ||
                    IsGeneralPositionSet(Constants.GeneralPosition.Element) ||
                    IsGeneralPositionSet(Constants.GeneralPosition.VisualizationInputDeclaration));
        }

        public object Clone()
        {
            // The instance holds only the long value, so copying it gives a fully independent
            // clone.
            return new VisualSourcePosition(_lSourcePosition);
        }

        #endregion
        internal abstract class Constants
        {
            /// <summary>
            /// The element number occupies bits 20 to 35 (16 bits). Example: element 5 is stored as
            /// 0x500000, and element -1 as 0xFFFF00000.
            /// </summary>
            public const long ElementNumberMask = 0xFFFF00000;

            /// <summary>
            /// General settings of a source position
            /// These info are valid for all positions in the visualization
            /// </summary>
            public abstract class GeneralSettings
            {
                /// <summary>
                /// The general settings occupy bits 44 to 47, above the general position field, so
                /// settings and position kind can be combined.
                /// </summary>
                public const long Mask                                      = 0xF00000000000;
                public const long Compile                                   = 0x100000000000;         // Element belongs to code generating element
                public const long Settings                                  = 0x200000000000;         // query of settings was performed
            }

            /// <summary>
            /// General position of a source position
            /// This element may appear in the visualization's input definition
            /// </summary>
            public abstract class GeneralPosition
            {
                /// <summary>
                /// The general position occupies bits 36 to 43 and holds one code, not a set of
                /// flags. Codes are compared for equality, so 0x3000000000 is its own kind and is
                /// never read as VisualizationInput together with ElementInput.
                /// </summary>
                public const long Mask                                      = 0xFF000000000;
                public const long VisualizationInput                        = 0x1000000000;         // Visualisation input definition
                public const long ElementInput                              = 0x2000000000;         // Configurated Input position
                public const long VisualizationAnyGeneratedMethod           = 0x3000000000;         // supports method code generation: VisuInit, VisuUpdate
                public const long ElementName                               = 0x5000000000;         // Element-Access. Must be generated by flag VS_VAR_NAME
                public const long Element                                   = 0x6000000000;         // Element-Number
                public const long HotkeyInput                               = 0x7000000000;         // Hotkey. Must be generated by flag VS_MULTITRANSITION_POS
                public const long VisuInstantiation                         = 0x8000000000;         // Instantiation. Must be generated by flag JIT_INST
                public const long VisuManagerGeneral                        = 0x9000000000;
                public const long VisuMangerTextlist                        = 0xA000000000;
                public const long VisuBackground                            = 0xB000000000;
                public const long NextFree                                  = 0xC000000000;
                public const long VisualizationInputDeclaration             = 0xD000000000;         // Visualisation input declaration
            }

            /// <summary>
            /// Details for a general position of a source position
            /// </summary>
            public abstract class PositionDetails
            {
                /// <summary>
                /// The position details are the low 20 bits. Bits 16 to 19 are the detail flags and
                /// bits 0 to 15 carry a value whose meaning depends on the flags and the general
                /// position.
                /// </summary>
                public const long Mask                                      = 0x000FFFFF;
                public const long Flags                                     = 0x000F0000;
                public const long PositionMask                              = 0x0000FFFF;
                public const long TypeNode                                  = 0x00010000;
                /// <summary>
                /// Hotkey_Key, Textlist_Font, VisuBackground_Color and TypeNode share one bit
                /// value. The general position decides which meaning applies, which is why the
                /// accessors check it first.
                /// </summary>
                public const long Hotkey_Key                                = 0x00010000;
                public const long Hotkey_Action                             = 0x00020000;
                public const long Textlist_Font                             = 0x00010000;
                public const long Textlist_Size                             = 0x00020000;
                public const long VisuBackground_Color                      = 0x00010000;
                public const long VisuBackground_Image                      = 0x00020000;
                public const long ElementSpecificPosition                   = 0x00040000;
                public const long AdditionalElementPosition                 = 0x00080000;
                public const long TypeNodeMask                              = 0x0000FFF0;
                /// <summary>
                /// The sub value flags occupy bits 0 to 3, below the type node id. ConversionValue
                /// and SubValue are the same bit, so IsSubValue and IsSubValueConversion always
                /// read the same value.
                /// </summary>
                public const long TypeNodeMask_SubValue = 0xF;
                public const long ConversionValue = 0x0000000000000001;
                public const long SubValue = 0x0000000000000001;
                
                /// <summary>
                /// element ID for configured inputs
                /// </summary>
                public abstract class ConfiguredInput
                {
                    /// <summary>
                    /// This flag lives in the detail nibble. Action, event and data share bits 0 to
                    /// 15 below it.
                    /// </summary>
                    public const long InputPosition                         = 0x00020000;
                    public const long EventMask                             = 0x0000F000;
                    public const long ActionMask                            = 0x00000FC0;
                    public const long ActionDataMask                        = 0x0000003F;
                }

            }

            /// <summary>
            /// Types of input positions
            /// </summary>
            public abstract class InputPosition
            {
                public const long Mask                                      = 0xFFFFFFFFF;
                /// <summary>
                /// The line field covers bits 16 to 35. This overlaps both the detail flags and the
                /// element number bits, so writing a line overwrites both.
                /// </summary>
                public const long LineMask                                  = 0xFFFFF0000;
            }
        }
    }






}
