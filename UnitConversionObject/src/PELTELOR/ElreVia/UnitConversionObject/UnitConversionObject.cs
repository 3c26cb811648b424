/*
 * Holds an ordered list of unit conversions and turns it into generated code, while also letting
 * find and replace reach every editable text inside it. Search, display and replace share one
 * position encoding. FillSearchableTextBlocks builds a position from a conversion id, section
 * flags and an InfoEntry. GetPositionText, GetContentString and ReplaceConsideringDifferentOffset
 * decode that position the same way and route by the same flags. GetStructuredLanguageModel
 * builds, in order, a global variable list with one instance per conversion, then a function block
 * with Convert and Reverse methods for each conversion, then an init program. The Convert bodies
 * fill _assignmentValues, and the init program reads that list to register data-server variables,
 * so the function blocks must be built before the init program.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using System.Windows.Forms;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.LanguageModel;
using System.Collections;

namespace PELTELOR.ElreVia.UnitConversionObject
{

    /// <summary>
    /// The UnitConversionObject object.
    /// </summary>
    [TypeGuid("{9031C721-D39F-4557-8A8F-AB12B4A71EBC}")]
    [StorageVersionAttribute("3.5.4.0")]
    public class UnitConversionObject : GenericObject2, IUnitConversionObject2, ILanguageModelProvider, IStructuredLanguageModelProvider, IFindReplace2, IReplaceConversionPart
    {
        /// <summary>
        /// Suffix that turns a conversion name into its function block type name: a conversion
        /// "Temp" yields the type "Temp_Impl", while the global variable keeps the plain name
        /// "Temp".
        /// </summary>
        private const string ConversionFBNameExtension = "_Impl";

        /// <summary>
        /// Conversions in display and generation order. The search blocks, the global variables and
        /// the function blocks all follow this order. InsertConversionAt stores a clone of what it
        /// is given, so entries here are owned by this object. The field is cloned on duplication
        /// and serialized under "ConversionList".
        /// </summary>
        [StorageVersionAttribute("3.5.4.0")]
        [DefaultDuplicationAttribute(DuplicationMethod.Clone)]
        [DefaultSerialization("ConversionList")]
        private List<IUnitConversionBase> _ConversionList = new List<IUnitConversionBase>();

        /// <summary>
        /// Last id handed out. It is persisted, so ids keep increasing across save and load and are
        /// not reused after a removal.
        /// </summary>
        [StorageVersionAttribute("3.5.4.0")]
        [DefaultDuplicationAttribute(DuplicationMethod.Clone)]
        [DefaultSerialization("Id")]
        private ushort _lIdNext = 0;

        /// <summary>
        /// Generator handed out through UniqueIdGenerator. Unlike the fields around it, it has no
        /// serialization or duplication attribute.
        /// </summary>
        LocalUniqueIdGenerator _idGen = new LocalUniqueIdGenerator();

        /// <summary>
        /// Guid given to the generated init program POU in CreateProgram. It is serialized under
        /// "InitPrgGuid" and is read and written only through the InitPrgGuid property.
        /// </summary>
        [DefaultDuplicationAttribute(DuplicationMethod.None)]
        [StorageVersionAttribute("3.5.4.0")]
        [DefaultSerialization("InitPrgGuid")]
        private Guid _InitPrgGuid;


        /// <summary>
        /// Owning meta object. Generation reads its name, project handle, object guid and parent
        /// guid. GetStructuredLanguageModel refuses to run while it is null.
        /// </summary>
        IMetaObject _metaObject;
        /// <summary>
        /// Set by the surrounding framework. The setter has a side effect: it triggers the library
        /// load in LoadLibrary.
        /// </summary>
        public IMetaObject MetaObject
        {
            get
            {
                return _metaObject;
            }
            set
            {
                _metaObject = value;
                // Each time the meta object is set, this tries to load the interface library.
                // LoadLibrary itself skips the work once a load has succeeded.
                LoadLibrary();
            }
        }

        #region IGenericObject
        /// <summary>
        /// Fixed namespace guid taken from Guids, the same for every instance.
        /// </summary>
        public Guid Namespace
        {
            get { return Guids.NamespaceGuid; }
        }
        #endregion
        #region IControlNamespaceMappable
        /// <summary>
        /// The name is accepted only when the language scanner reads it as an identifier, as
        /// CheckIdentifier shows.
        /// </summary>
        public bool CheckName(string stName)
        {
            return CheckIdentifier(stName);
        }

        /// <summary>
        /// Renaming is always allowed. No check depends on the current name or on the conversions.
        /// </summary>
        public bool CanRename
        {
            get { return true; }
        }

        /// <summary>
        /// Renaming needs no follow-up work here; the body is empty.
        /// </summary>
        public void HandleRenamed()
        {
        }
        #endregion


        /// <summary>
        /// Stays true until a library load succeeds, so a failed load is retried the next time
        /// MetaObject is set.
        /// </summary>
        private bool bLoadLibrary = true;

        #region IUnitConversionObject2 Members
        /// <summary>
        /// returns a description of the given position
        /// </summary>
        /// <param name="nPosition">Unique position to be described</param>
        /// <returns>a descriptional string</returns>
        public string GetPositionText(long nPosition)
        {
            // The position is split into an upper part and a short offset. The upper part encodes
            // conversion id, section flags and InfoEntry; the offset is a character index inside
            // the addressed text.
            long lUpperPart;
            short nOffset;
            // The low part, nOffset, is not needed to describe a position, because the description
            // names the conversion and section, not a character.
            PositionHelper.SplitPosition(nPosition, out lUpperPart, out nOffset);

            // Decodes the upper part into the id, the section flags and InfoEntry, so the flag
            // tests below read the same bits that FillSearchableTextBlocks encoded.
            UnitConversionPosition conversionPos = new UnitConversionPosition(lUpperPart);

            // The two texts below start as null, so the final selection can tell whether any
            // branch produced a setting or a condition text.
            string stConversion = string.Empty;
            string stpositiontext = null;
            string stConversionCondition = null;

            // A negative id marks a position that belongs to no conversion.
            if (conversionPos.ConversionId < 0)
                return string.Empty;

            //find id
            IUnitConversionBase conversion = _ConversionList.Find(conv => conv.ConversionId == conversionPos.ConversionId);

            // An id that no longer exists, for example after RemoveConversion, gives an empty
            // description rather than an exception.
            if (conversion == null)
                return string.Empty;

            stConversion = conversion.ConversionName;

            // Flags are tested in a fixed order: type setting, then condition setting of a
            // switchable type, then plain condition. A position that carries only the
            // ConversionName flag falls through to the name-only result.
            if (conversionPos.ConversionType)
            {
                //Conversion Instruction
                if (conversion.ConversionType is IConversionTypeUsesErrorPosition)
                {
                    // The type itself turns its InfoEntry into readable text. A type that does not
                    // implement the interface leaves stpositiontext null, and the result then
                    // names only the conversion.
                    IConversionTypeUsesErrorPosition uses = conversion.ConversionType as IConversionTypeUsesErrorPosition;
                    stpositiontext = uses.GetPositionText(conversionPos.InfoEntry);
                }
            }
            else if (conversionPos.TypeUsesConditionSetting)
            {
                // A position flagged SwitchableTypeRefConversionName points at a referenced
                // conversion name, so only the owning conversion is described.
                if (!conversionPos.SwitchableTypeRefConversionName)
                {
                    //Conversion Instruction
                    if (conversion.ConversionType is IConversionTypeUsesErrorPosition)
                    {
                        IConversionTypeUsesErrorPosition uses = conversion.ConversionType as IConversionTypeUsesErrorPosition;
                        stpositiontext = uses.GetPositionText(conversionPos.InfoEntry);
                    }
                }
                else
                    return string.Format("{0}: {1}", Strings.Conversion, stConversion);
            }
            else if (conversionPos.ConditionSetting)
            {
                // Only ConversionVar and Variable conditions get a condition text. Any other
                // condition value leaves it null.
                if (conversion.ConversionCondition == ConversionCondition.ConversionVar)
                {
                    stConversionCondition = Strings.ConvLanguage;
                }
                else if (conversion.ConversionCondition == ConversionCondition.Variable)
                {
                    stConversionCondition = Strings.ConvVariable;
                }
            }

            // A setting text takes precedence over a condition text. When neither applies, only
            // the conversion name is shown.
            if (stpositiontext != null)
                return string.Format("{0}: {1}, {2}: {3}", Strings.Conversion, stConversion, Strings.Setting, stpositiontext);
            else if (stConversionCondition != null)
                return string.Format("{0}: {1}, {2}: {3}", Strings.Conversion, stConversion, Strings.Condition_1, stConversionCondition);
            else
                return string.Format("{0}: {1}", Strings.Conversion, stConversion);

        }

        /// <summary>
        /// Both ref parameters are only read here and never written back. The text returned is the
        /// whole addressed section, not a substring cut by nLength.
        /// </summary>
        public string GetContentString(ref long nPosition, ref int nLength, bool bWord)
        {
            long lUpperPart;
            short nOffset;
            PositionHelper.SplitPosition(nPosition, out lUpperPart, out nOffset);

            UnitConversionPosition conversionPos = new UnitConversionPosition(lUpperPart);

            // A negative id means the position belongs to no conversion, so there is no text to
            // return.
            if (conversionPos.ConversionId < 0)
                return string.Empty;

            //find id
            IUnitConversionBase conversion = _ConversionList.Find(conv => conv.ConversionId == conversionPos.ConversionId);

            // Stays empty when the conversion's type does not implement the interface the flag
            // requires, or when no flag matches.
            string stReturn = string.Empty;

            if (conversionPos.ConversionType)
            {
                if (conversion.ConversionType is IConversionTypeUsesErrorPosition)
                {
                    IConversionTypeUsesErrorPosition uses = conversion.ConversionType as IConversionTypeUsesErrorPosition;
                    // InfoEntry is the 1-based setting number assigned in
                    // AddSourcePositionsConversionType, so the type can pick the matching setting.
                    stReturn = uses.GetContentString(conversionPos.InfoEntry, nLength, bWord);
                }
            }
            else if (conversionPos.TypeUsesConditionSetting)
            {
                if (conversion.ConversionType is IConversionTypeUsesConditionSetting2)
                {
                    IConversionTypeUsesConditionSetting2 uses = conversion.ConversionType as IConversionTypeUsesConditionSetting2;
                    // The type receives the condition-side flag and whether the position is a
                    // condition entry rather than a referenced conversion name. The same encoding
                    // reaches the type's Replace in ReplaceConsideringDifferentOffset.
                    stReturn = uses.GetContentString2(conversionPos.InfoEntry, nLength, bWord,
                        conversionPos.ConditionSettingValueLeft, !conversionPos.SwitchableTypeRefConversionName);
                }
            }
            else if (conversionPos.ConditionSetting)
            {
                // The condition value is stored as "left==right". Dropping the first '=' and
                // splitting on '=' gives the two sides, e.g. "x==5" -> "x=5" -> ["x", "5"]. A
                // value without any '=' makes IndexOf return -1, and Remove then throws.
                string stConditionValue = conversion.ConditionValue;

                int idx = stConditionValue.IndexOf('=');
                stConditionValue = stConditionValue.Remove(idx, 1);

                // Because one '=' was removed, a value such as "a==b" splits into exactly ["a",
                // "b"].
                string[] parts = stConditionValue.Split(new char[] { '=' });

                // InfoEntry 1 addresses the left side; any other value addresses the right side,
                // when one exists.
                if (conversionPos.InfoEntry == Position._CondVar1)
                    return parts[0];
                else if (parts.Length >= 2)
                    return parts[1];

            }
            else if (conversionPos.ConversionName)
            {
                // The whole name is returned, as the name block in FillSearchableTextBlocks starts
                // at offset zero.
                stReturn = conversion.ConversionName;
            }

            return stReturn;
        }


        #endregion

        #region IObject Members

        /// <summary>
        /// The object carries no embedded objects, so null is returned rather than an empty array.
        /// </summary>
        public IEmbeddedObject[] EmbeddedObjects
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the same generator instance on every call.
        /// </summary>
        public IUniqueIdGenerator UniqueIdGenerator
        {
            get
            {
                return _idGen;
            }
        }
        #endregion

        #region IRelationshipObject Members

        public bool AcceptsParentObject(IObject parentObject)
        {
            // The relationship rules live in the Relationships helper. The three members here only
            // forward to it, passing this object's runtime type where the helper needs it.
            return Relationships.AcceptsParentObject(parentObject);
        }

        public bool AcceptsChildObject(Type childObjectType)
        {
            return Relationships.AcceptsChildObject(childObjectType);
        }

        public int CheckRelationships(IObject parentObject, IObject[] childObjects)
        {
            return Relationships.CheckRelationships(parentObject, childObjects, this.GetType());
        }

        #endregion

        /// <summary>
        /// Collects the search text blocks in the conversion list.
        /// </summary>
        private void FillSearchableTextBlocks(List<SearchableTextBlock> lst)
        {
            // Blocks are produced conversion by conversion in list order, so the search results
            // follow the order shown in the editor.
            foreach (IUnitConversionBase conv in _ConversionList)
            {
                SearchableTextBlock block = new SearchableTextBlock();

                // The name block comes first, then the type settings, then the condition sides.
                // Each block carries the encoded position that Replace and GetContentString decode
                // later.
                AddSourcePositionConversionName(conv, lst);
                // Type settings are added only for types that expose them through
                // IConversionTypeReplacer.
                AddSourcePositionsConversionType(conv, lst);

                // Plain types keep a single "left==right" condition on the conversion itself.
                // Types that use condition settings keep one condition per setting inside the
                // type.
                if (!(conv.ConversionType is IConversionTypeUsesConditionSetting))
                {
                    // For plain types, only a Variable condition yields searchable text.
                    // ConversionVar language lists and unconditional conversions add nothing
                    // beyond the name and type settings.
                    if (conv.ConversionCondition == ConversionCondition.Variable)
                    {
                        string[] values = new string[2];
                        // values comes back null for an empty condition, in which case no
                        // condition block is added.
                        GetConditionValues(conv.ConditionValue, out values);

                        if (values != null)
                        {
                            block = new SearchableTextBlock();

                            IUnitConversionSourcePosition2 sourceCondLeft
                                = GetSourcePositionCondition(conv, true);

                            // Left side first. A value with a single '=' yields only this one
                            // block.
                            block.Text = values[0];
                            // The left side is encoded as ConditionSetting with InfoEntry 1,
                            // matching GetSourcePositionCondition and the InfoEntry test in
                            // GetContentString.
                            block.PositionIds = new long[] { sourceCondLeft.Position };
                            block.PositionOffsets = new int[1];
                            lst.Add(block);

                            if (values.Length > 1)
                            {
                                IUnitConversionSourcePosition2 sourceCondRight
                                    = GetSourcePositionCondition(conv, false);
                                block.Text = values[1];
                                block.PositionIds = new long[] { sourceCondRight.Position };
                                block.PositionOffsets = new int[1];
                                lst.Add(block);
                            }

                        }
                    }

                }
                else if (conv.ConversionType is IConversionTypeUsesConditionSetting2)
                {
                    // Switchable types contribute two groups: the names of the conversions they
                    // reference, and the condition values of their settings.
                    IConversionTypeUsesConditionSetting2 typeConversions = conv.ConversionType as IConversionTypeUsesConditionSetting2;

                    // Each referenced name becomes a block whose position carries
                    // SwitchableTypeRefConversionName. GetPositionText then describes it by the
                    // owning conversion only.
                    ICollection<string> vars = typeConversions.AllReferencedConversions();
                    // Counts the referenced conversions in enumeration order. The index must match
                    // the InfoEntry the type expects in GetContentString2 and Replace.
                    int infoentry = 0;
                    foreach (string stConv in vars)
                    {
                        block = new SearchableTextBlock();
                        IUnitConversionSourcePosition2 sourceTypeRef
                            = (IUnitConversionSourcePosition2)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
                        // The position carries the owning conversion's id, not the referenced
                        // conversion's id, so replacing a referenced name edits the owning type.
                        sourceTypeRef.ConversionId = conv.ConversionId;
                        sourceTypeRef.TypeUsesConditionSetting = true;
                        sourceTypeRef.SwitchableTypeRefConversionName = true;
                        sourceTypeRef.InfoEntry = infoentry;
                        block.Text = stConv;
                        block.PositionIds = new long[] { sourceTypeRef.Position };
                        block.PositionOffsets = new int[1];
                        lst.Add(block);

                        ++infoentry;
                    }

                    if (conv.ConversionCondition == ConversionCondition.Variable)
                    {
                        // Condition values are taken from the type itself, one per setting,
                        // instead of from ConditionValue.
                        List<string> lstValues = typeConversions.GetConditionValue();
                        // Restarts at 0 for condition values. It only advances for non-empty
                        // conditions, so empty entries share the index of the next one.
                        infoentry = 0;
                        foreach (string stCondition in lstValues)
                        {
                            string[] values = new string[2];
                            GetConditionValues(stCondition, out values);

                            if (values != null)
                            {
                                block = new SearchableTextBlock();

                                IUnitConversionSourcePosition2 sourceCondLeft
                                    = (IUnitConversionSourcePosition2)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
                                sourceCondLeft.ConversionId = conv.ConversionId;
                                sourceCondLeft.TypeUsesConditionSetting = true;
                                // The left and right blocks share one InfoEntry and differ only in
                                // this flag, which Replace and GetContentString2 receive as the
                                // side selector.
                                sourceCondLeft.ConditionSettingValueLeft = true;
                                sourceCondLeft.InfoEntry = infoentry;

                                block.Text = values[0];
                                block.PositionIds = new long[] { sourceCondLeft.Position };
                                block.PositionOffsets = new int[1];
                                lst.Add(block);

                                if (values.Length > 1)
                                {
                                    IUnitConversionSourcePosition2 sourceCondRight
                                        = (IUnitConversionSourcePosition2)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
                                    sourceCondRight.ConversionId = conv.ConversionId;
                                    sourceCondRight.TypeUsesConditionSetting = true;
                                    sourceCondRight.ConditionSettingValueLeft = false;
                                    sourceCondRight.InfoEntry = infoentry;
                                    block.Text = values[1];
                                    block.PositionIds = new long[] { sourceCondRight.Position };
                                    block.PositionOffsets = new int[1];
                                    lst.Add(block);
                                }
                                // Incremented only after a non-null split. A setting whose
                                // condition is empty therefore consumes no index.
                                ++infoentry;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Types that do not implement IConversionTypeReplacer, or that return a null or empty
        /// settings list, add no blocks here.
        /// </summary>
        private void AddSourcePositionsConversionType(IUnitConversionBase conv, List<SearchableTextBlock> lst)
        {
            //type Setting
            if (conv.ConversionType is IConversionTypeReplacer)
            {
                IConversionTypeReplacer replacer = (IConversionTypeReplacer)conv.ConversionType;
                // Each entry is the editable text of one type setting, in the order the type
                // defines.
                List<string> settings = replacer.GetTypeSetting();
                if (settings != null && settings.Count > 0)
                {
                    for (int i = 0; i < settings.Count; i++)
                    {
                        IUnitConversionSourcePosition sourceTypeSetting
                            = (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
                        SearchableTextBlock block = new SearchableTextBlock();
                        // The ConversionType flag routes later calls to the type's own
                        // GetPositionText, GetContentString and Replace.
                        sourceTypeSetting.ConversionId = conv.ConversionId;
                        sourceTypeSetting.ConversionType = true;
                        // Type settings are numbered from 1, so the first setting has InfoEntry 1.
                        sourceTypeSetting.InfoEntry = i + 1;
                        block.Text = settings[i];
                        block.PositionIds = new long[] { sourceTypeSetting.Position };
                        block.PositionOffsets = new int[1];
                        lst.Add(block);
                    }
                }
            }
        }

        /// <summary>
        /// Adds exactly one block per conversion holding its full name. Replace uses that block to
        /// splice text into ConversionName.
        /// </summary>
        private void AddSourcePositionConversionName(IUnitConversionBase conv, List<SearchableTextBlock> lst)
        {
            IUnitConversionSourcePosition2 sourceConversionName
                = (IUnitConversionSourcePosition2)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
            SearchableTextBlock block = new SearchableTextBlock();
            sourceConversionName.ConversionId = conv.ConversionId;
            // Only the name flag is set. All the other section tests in the decoding methods fail,
            // and the name branch is reached.
            sourceConversionName.ConversionName = true;
            block.Text = conv.ConversionName;
            block.PositionIds = new long[] { sourceConversionName.Position };
            // A single zero offset means the block's text starts at the encoded position itself.
            block.PositionOffsets = new int[1];
            lst.Add(block);
        }

        /// <summary>
        /// Builds the position of one side of a plain "left==right" condition. The same position is
        /// what ReplaceInConditionValue and ReplaceInConditionValueGenerated later receive as
        /// InfoEntry.
        /// </summary>
        private IUnitConversionSourcePosition2 GetSourcePositionCondition(IUnitConversionBase conv, bool bLeftSide)
        {
            IUnitConversionSourcePosition2 sourceConditionsValue
                = (IUnitConversionSourcePosition2)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
            sourceConditionsValue.ConversionId = conv.ConversionId;
            sourceConditionsValue.ConditionSetting = true;
            if (bLeftSide)
                sourceConditionsValue.InfoEntry = Position._CondVar1;
            else
                sourceConditionsValue.InfoEntry = Position._CondVar2;

            return sourceConditionsValue;
        }

        /// <summary>
        /// Splits a "left==right" condition into its sides. values stays null for a null or empty
        /// condition; a value with only one '=' yields a single element.
        /// </summary>
        private void GetConditionValues(string Condition, out string[] values)
        {
            // Cleared first so an empty input leaves the caller with null, which callers test for.
            values = null;
            string stConditionValue = Condition;

            if (!string.IsNullOrEmpty(stConditionValue))
            {
                // Traces: "x==5" becomes "x=5", which splits into ["x", "5"]; "x=5" becomes "x5",
                // a single element; "a==b==c" becomes "a=b==c", which splits into ["a", "b", "",
                // "c"].
                int idx = stConditionValue.IndexOf('=');
                if (idx >= 0)
                    stConditionValue = stConditionValue.Remove(idx, 1);
                values = stConditionValue.Split(new char[] { '=' });
            }
        }

        /// <summary>
        /// Replaces the specified text in the given range.
        /// </summary>
        /// <param name="nPosition">A position in the range.</param>
        /// <param name="nLength">The length of the range.</param>
        /// <param name="stReplacement">The replacement.</param>
        public void Replace(long nPosition, int nLength, string stReplacement)
        {
            // The editor-text variant, used by the find-and-replace interface.
            ReplaceConsideringDifferentOffset(nPosition, nLength, stReplacement, true);
        }

        /// <summary>
        /// The generated-code variant, reached through IReplaceConversionPart, where offsets count
        /// the parentheses added around condition sides.
        /// </summary>
        public void ReplaceConversionPart(long nPosition, int nLength, string stReplacement)
        {
            ReplaceConsideringDifferentOffset(nPosition, nLength, stReplacement, false);
        }

        /// <summary>
        /// With bControlText true the offset refers to the text as shown in the editor. With false
        /// it refers to the generated code, where condition sides are wrapped in parentheses.
        /// </summary>
        private void ReplaceConsideringDifferentOffset(long nPosition, int nLength, string stReplacement, bool bControlText)
        {
            long lUpperPart;
            short nOffset;
            // The low part becomes the character offset inside the addressed text, and the upper
            // part selects conversion and section.
            PositionHelper.SplitPosition(nPosition, out lUpperPart, out nOffset);

            IUnitConversionSourcePosition2 conversionPos
                = (IUnitConversionSourcePosition2)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
            // Assigning Position sets the id, the flags and InfoEntry in one step, the reverse of
            // how FillSearchableTextBlocks composed them.
            conversionPos.Position = lUpperPart;

            if (conversionPos.ConversionId < 0)
                return;

            // Lookup is by id. An unknown id leaves everything unchanged.
            IUnitConversionBase conversion = this.GetConversion(conversionPos.ConversionId);

            if (conversion != null)
            {
                // The flags are tested in the same order as in GetPositionText and
                // GetContentString, so all three agree on which section a position means.
                if (conversionPos.ConversionType)
                {
                    if (conversion.ConversionType is IConversionTypeUsesErrorPosition2)
                    {
                        IConversionTypeUsesErrorPosition2 uses = (IConversionTypeUsesErrorPosition2)conversion.ConversionType;
                        // Replace returns a type object, which is assigned back, so the conversion
                        // holds whatever instance the type hands out.
                        if (bControlText)
                            conversion.ConversionType = uses.Replace(conversionPos.InfoEntry, nOffset, nLength, stReplacement);
                        else
                            conversion.ConversionType = uses.ReplaceInGenCode(conversionPos.InfoEntry, nOffset, nLength, stReplacement);
                    }
                    // The type may have been replaced, so the cached setting text is rebuilt from
                    // it.
                    conversion.ConversionSetting = conversion.ConversionType.TypeSettingsInfo();
                }
                else if (conversionPos.TypeUsesConditionSetting)
                {
                    // A type that does not implement IConversionTypeUsesConditionSetting2 ignores
                    // the request without error.
                    if (conversion.ConversionType is IConversionTypeUsesConditionSetting2)
                    {
                        IConversionTypeUsesConditionSetting2 uses = (IConversionTypeUsesConditionSetting2)conversion.ConversionType;
                        if (!conversionPos.SwitchableTypeRefConversionName)
                        {
                            // Condition entries take different calls for the editor view and the
                            // generated view, because offsets in generated code include the added
                            // wrapping.
                            if (bControlText)
                                conversion.ConversionType = uses.Replace(conversionPos.InfoEntry, conversionPos.ConditionSettingValueLeft,
                                    true, nOffset, nLength, stReplacement, false, null, 0);
                            else
                                conversion.ConversionType = uses.ReplaceInGenCode(conversionPos.InfoEntry, conversionPos.ConditionSettingValueLeft,
                                    true, nOffset, nLength, stReplacement);
                        }
                        else
                        {
                            // Referenced conversion names are the same in both views, so the
                            // editor-text Replace is used whatever bControlText is.
                            conversion.ConversionType = uses.Replace(conversionPos.InfoEntry, conversionPos.ConditionSettingValueLeft,
                                false, nOffset, nLength, stReplacement, false, null, 0);
                            // Only this branch refreshes ConversionSetting. A referenced name is
                            // part of the settings text, while a condition value is not.
                            conversion.ConversionSetting = conversion.ConversionType.TypeSettingsInfo();
                        }
                    }
                }
                else if (conversionPos.ConditionSetting)
                {
                    // Only Variable conditions have editable sides here. A position on any other
                    // kind of condition is ignored.
                    if (bControlText)
                    {
                        if (conversion.ConversionCondition == ConversionCondition.Variable)
                        {
                            ReplaceInConditionValue(conversion, conversionPos.InfoEntry, nOffset, nLength, stReplacement);
                        }
                    }
                    else
                    {
                        if (conversion.ConversionCondition == ConversionCondition.Variable)
                        {
                            ReplaceInConditionValueGenerated(conversion, conversionPos.InfoEntry, nOffset, nLength, stReplacement);
                        }
                    }
                }
                else if (conversionPos.ConversionName)
                {
                    // nOffset and nLength must lie inside the current name, otherwise Remove
                    // throws.
                    string stConversionValue = conversion.ConversionName;
                    // Example: name "Temp", offset 1, length 2, replacement "ra" gives "Tp" after
                    // Remove and "Trap" after Insert.
                    stConversionValue = stConversionValue.Remove(nOffset, nLength);
                    stConversionValue = stConversionValue.Insert(nOffset, stReplacement);
                    // Setting ConversionName changes both the global variable name and the "_Impl"
                    // block name at the next generation.
                    conversion.ConversionName = stConversionValue;
                }
            }
        }

        /// <summary>
        /// Splits ConditionValue into its two sides, edits the side chosen by InfoEntry, and writes
        /// both back. Example: "x==5", InfoEntry 2, offset 0, length 1, "7" gives "x==7". An
        /// InfoEntry other than 1 or 2 only rewrites the value in canonical form.
        /// </summary>
        private void ReplaceInConditionValue(IUnitConversionBase conversion, int InfoEntry, short nPosOffset, int nLength, string stReplacement)
        {
            // Null or empty values are left alone, so no condition is created by a replace.
            if (!string.IsNullOrEmpty(conversion.ConditionValue))
            {
                string stConditionValue = conversion.ConditionValue;

                // The first '=' is removed before splitting, as in GetConditionValues, so "x==5"
                // yields ["x", "5"].
                int idx = stConditionValue.IndexOf('=');
                stConditionValue = stConditionValue.Remove(idx, 1);
                string[] parts = stConditionValue.Split(new char[] { '=' });

                if (parts != null)
                {
                    string stLeft = string.Empty;
                    string stRight = string.Empty;
                    if (parts.Length >= 1)
                        stLeft = parts[0];
                    if (parts.Length >= 2)
                        stRight = parts[1];

                    // 1 selects the left side and 2 the right side, matching the InfoEntry values
                    // given to the condition positions in CreateMethodBody.
                    if (InfoEntry == 1)
                    {
                        if (parts.Length >= 1)//Left
                            stLeft = ReplaceString(stLeft, nPosOffset, nLength, stReplacement);
                    }
                    else if (InfoEntry == 2)
                    {
                        if (parts.Length >= 2)//Right
                            stRight = ReplaceString(stRight, nPosOffset, nLength, stReplacement);
                    }

                    // The condition is written back in the canonical "left==right" form. A value
                    // that had no right side gains an empty one.
                    conversion.ConditionValue = string.Format("{0}=={1}", stLeft, stRight);
                }
            }
        }

        /// <summary>
        /// The generated condition reads "{p pos}(left) = {p pos}(right)", so offsets there count
        /// the opening parenthesis. The side is wrapped, edited, then unwrapped, e.g. "x" -&gt;
        /// "(x)", replace offset 1 length 1 with "y" -&gt; "(y)" -&gt; "y".
        /// </summary>
        private void ReplaceInConditionValueGenerated(IUnitConversionBase conversion, int InfoEntry, short nPosOffset, int nLength, string stReplacement)
        {
            // Same structure as ReplaceInConditionValue. The only difference is that the edited
            // side is temporarily wrapped in parentheses, so offsets from generated code line up.
            if (!string.IsNullOrEmpty(conversion.ConditionValue))
            {
                string stConditionValue = conversion.ConditionValue;

                int idx = stConditionValue.IndexOf('=');
                stConditionValue = stConditionValue.Remove(idx, 1);
                string[] parts = stConditionValue.Split(new char[] { '=' });

                if (parts != null)
                {
                    string stLeft = string.Empty;
                    string stRight = string.Empty;
                    if (parts.Length >= 1)
                        stLeft = parts[0];
                    if (parts.Length >= 2)
                        stRight = parts[1];

                    if (InfoEntry == 1)
                    {
                        // Wrapping before editing shifts every character by one. An offset of 1 in
                        // generated code thus addresses the first character of the side.
                        stLeft = string.Format("({0})", stLeft);
                        if (parts.Length >= 1) //Left
                            stLeft = ReplaceString(stLeft, nPosOffset, nLength, stReplacement);
                        // Removing the first and last characters drops the parentheses again. This
                        // assumes the edit left both of them in place.
                        stLeft = stLeft.Remove(0, 1);
                        stLeft = stLeft.Remove(stLeft.Length - 1, 1);
                    }
                    else if (InfoEntry == 2)
                    {
                        stRight = string.Format("({0})", stRight); ;
                        if (parts.Length >= 2)//Right
                            stRight = ReplaceString(stRight, nPosOffset, nLength, stReplacement);
                        stRight = stRight.Remove(0, 1);
                        stRight = stRight.Remove(stRight.Length - 1, 1);
                    }

                    conversion.ConditionValue = string.Format("{0}=={1}", stLeft, stRight);
                }
            }
        }

        /// <summary>
        /// nPosOffset + nLength must not exceed the string length, or Remove throws.
        /// </summary>
        private string ReplaceString(string value, short nPosOffset, int nLength, string stReplacement)
        {
            // Strings are immutable, so the result is a new string returned to the caller. The
            // argument is not modified.
            string stValue = value;

            stValue = stValue.Remove(nPosOffset, nLength);
            stValue = stValue.Insert(nPosOffset, stReplacement);

            return stValue;
        }

        /// <summary>
        /// Returns an array of the searchable text blocks.
        /// </summary>
        /// <returns>The array of the searchable text blocks.</returns>
        public SearchableTextBlock[] GetSearchableTextBlocks()
        {
            // Blocks are rebuilt on every call, so they always reflect the current list and the
            // current positions.
            List<SearchableTextBlock> lst = new List<SearchableTextBlock>();

            FillSearchableTextBlocks(lst);

            return lst.ToArray();
        }

        /// <summary>
        /// Gets all searchable text blocks; the range is not evaluated.
        /// </summary>
        /// <param name="nPosition">Position in the searchable range.</param>
        /// <param name="nLength">Length in the searchable range.</param>
        /// <returns>The array of the searchable text blocks.</returns>
        public SearchableTextBlock[] GetSearchableTextBlocks(long nPosition, int nLength)
        {
            List<SearchableTextBlock> lst = new List<SearchableTextBlock>();

            // Same result as the parameterless overload, whatever nPosition and nLength hold.
            FillSearchableTextBlocks(lst);

            return lst.ToArray();
        }

        /// <summary>
        /// Each call takes a fresh id, even if the result is never added to the list.
        /// </summary>
        public IUnitConversionBase CreateConversion(string name, IConversionType type, string setting, ConversionCondition condition, string conditionvalue)
        {
            // The new object is returned without being stored. A caller must pass it to
            // AddConversion or InsertConversionAt to keep it.
            return new UnitConversionBaseObjects(NextId(), name, type, setting, condition, conditionvalue);
        }

        public IUnitConversionBase AddConversion(IUnitConversionBase conversion)
        {
            // Appends by inserting at Count, so the same cloning and checks apply, and the
            // returned clone is the stored one.
            return this.InsertConversionAt(this._ConversionList.Count, conversion);
        }

        /// <summary>
        /// iIndex may equal Count, which appends. The list stores a clone and returns it, so later
        /// edits must go to the returned object, not to input.
        /// </summary>
        public IUnitConversionBase InsertConversionAt(int iIndex, IUnitConversionBase input)
        {
            // Example with three conversions: indexes 0 to 3 are accepted, 3 appends, and 4 or -1
            // throws.
            if (iIndex < 0 || iIndex > this._ConversionList.Count) throw new System.IndexOutOfRangeException(string.Format(Strings.OutOfRange, iIndex));
            if (input == null) throw new ArgumentNullException("input");

            // The input must be ICloneable, and its clone must be a UnitConversionBaseObjects, or
            // the casts throw.
            UnitConversionBaseObjects newConv = (UnitConversionBaseObjects)((ICloneable)input).Clone();
            this._ConversionList.Insert(iIndex, newConv);
            return newConv;
        }

        public void SetConversionId(IUnitConversionBase conversion, int Id)
        {
            // Ids must stay unique within the list. The checks use reference equality, so the
            // conversion passed in must be the instance stored here, not a copy.
            if (conversion == null) throw new ArgumentNullException("input");

            IUnitConversionBase convChk = this.GetConversion(Id);
            // Example: if id 7 already belongs to another stored conversion, assigning 7 throws.
            // Reassigning a conversion's own id is allowed.
            if (convChk != null && convChk != conversion) throw new InvalidOperationException("Cannot reuse a id");
            // FindAll with == compares references, so a clone of a stored conversion is rejected
            // as coming from another list.
            if (this._ConversionList.FindAll(inputParam => conversion == inputParam).Count == 0) throw new InvalidOperationException("Cannot modify the id of a conversion from another ConversionList");
            // _lIdNext is not adjusted, so a manually chosen id may later be handed out again by
            // NextId.
            conversion.ConversionId = Id;
        }


        public void RemoveConversion(string name)
        {
            // Removes every conversion with that name, not just the first one.
            this._ConversionList.RemoveAll(conv => conv.ConversionName == name);
        }


        /// <summary>
        /// Returns the stored list itself. Changes made through it bypass the cloning and index
        /// checks of InsertConversionAt.
        /// </summary>
        public List<IUnitConversionBase> ConversionList
        {
            get { return _ConversionList; }
        }

        public IUnitConversionBase GetConversion(string name)
        {
            // Returns the first match when several conversions share a name, as GetIndexByName
            // does.
            int idx = this.GetIndexByName(name);
            if (idx >= 0) return this._ConversionList[idx];
            return null;
        }

        public IUnitConversionBase CreateConversion(string name, IConversionType type, string setting, ConversionCondition condition
            , string conditionvalue, Guid FBGuid, Guid ConvertGuid, Guid ReverseGuid)
        {
            // Same as the shorter overload, but it also passes the guids for the function block
            // and its two methods. CreateSingleFB, CreateMethodConvert and CreateMethodReverse
            // later read these guids back.
            return new UnitConversionBaseObjects(NextId(), name, type, setting, condition, conditionvalue, FBGuid, ConvertGuid, ReverseGuid);
        }

        /// <summary>
        /// Plain access to the stored init program guid. Setting it changes the guid under which
        /// CreateProgram creates the POU.
        /// </summary>
        public Guid InitPrgGuid
        {
            get
            {
                return _InitPrgGuid;
            }
            set
            {
                _InitPrgGuid = value;
            }
        }

        /// <summary>
        /// Loads the unit conversion interface library into the project that owns the meta object.
        /// It is called from the MetaObject setter, and a load that has not yet succeeded is tried
        /// again at the next assignment.
        /// </summary>
        private void LoadLibrary()
        {
            // Only a successful load clears the flag; any exception is swallowed and leaves it
            // set.
            if (_metaObject != null && bLoadLibrary)
            {
                try
                {
                    Guid ParentGuid = Guid.Empty;

                    // The stub is looked up to find the parent object, so the library can be
                    // loaded for that parent instead of for the project as a whole.
                    IMetaObjectStub metaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(_metaObject.ProjectHandle,
                        _metaObject.ObjectGuid);
                    // Without a stub or parent, Guid.Empty is passed as the parent.
                    if (metaObjectStub != null)
                        if (metaObjectStub.ParentObjectGuid != Guid.Empty)
                            ParentGuid = metaObjectStub.ParentObjectGuid;

                    // The flag is cleared only if this call returns. An exception jumps to the
                    // catch block with the flag still set.
                    Utilities.LoadUnitConversionInterfaceLibrary(_metaObject.ProjectHandle, ParentGuid);
                    bLoadLibrary = false;
                }
                catch
                {
                    bLoadLibrary = true;
                }
            }
        }

        public IUnitConversionBase GetConversion(int id)
        {
            // Lookup is linear over the list, and the first conversion with that id wins.
            int idx = this.GetConversionIndexById(id);
            if (idx >= 0) return this._ConversionList[idx];
            return null;
        }

        private int GetConversionIndexById(int lId)
        {
            // FindIndex already returns -1 when nothing matches, so both paths return the same
            // value as FindIndex.
            int idx = this._ConversionList.FindIndex(arg => arg.ConversionId == lId);
            if (idx >= 0)
                return idx;
            return -1;
        }

        #region ILanguageModelProvider Members

        public string GetLanguageModel()
        {
            // No textual model is offered. The empty string stands for no source text.
            return string.Empty;
        }

        /// <summary>The conversions are no IEC texts: the model comes from GetStructuredLanguageModel.</summary>
        public PELTELOR.ElreVia.TextDocument.ITextDocument[] GetSourceDocuments()
        {
            // An empty array, not null, so callers can enumerate it without a check.
            return new PELTELOR.ElreVia.TextDocument.ITextDocument[0];
        }

        public ILanguageModel GetStructuredLanguageModel(ILanguageModelBuilder lmbuilder)
        {
            // Both checks come before the empty-list test. A missing meta object or builder throws
            // even when there is nothing to generate.
            if (this._metaObject == null)
                throw new InvalidOperationException("This object does not belong to a meta object.");
            if (lmbuilder == null)
                throw new ArgumentNullException("lmbuilder");
            // An empty list produces no language model at all, so neither the variable list, the
            // function blocks nor the init program is generated.
            if (_ConversionList == null)
                return null;
            if (_ConversionList.Count == 0)
                return null;

            // The model is created first, because the later steps add the variable list and the
            // POUs into it.
            ILanguageModel lmRetVal = CreateTheLanguageModel(lmbuilder);
            // The variable list comes before the function blocks, but it names the block types
            // only as text, so this order is not required for the result.
            this.CreateConversionsGVL(ref lmbuilder, ref lmRetVal);
            // This order matters. Building the function blocks fills _assignmentValues, which
            // CreateDataServerActivation then reads to register data-server variables.
            this.CreateTheConversionFBs(ref lmbuilder, ref lmRetVal);
            this.CreateDataServerActivation(ref lmbuilder, ref lmRetVal);

            return lmRetVal;
        }

        #endregion

        #region method LmBuilding

        /// <summary>
        /// Wraps GetNextId so that any failure is reported as ids being exhausted.
        /// </summary>
        private ushort NextId()
        {
            // Every id consumed here comes from the persisted counter, so the ids of removed
            // conversions are not reused.
            try
            {
                return GetNextId();
            }
            catch (Exception)
            {
                throw new InvalidOperationException("All conversion ids have been used up. To be able to add further conversions, "
                            + "please use a new conversion editor");
            }
        }

        /// <summary>
        /// Public, so ids can also be taken outside CreateConversion. Each such call still advances
        /// the persisted counter.
        /// </summary>
        public ushort GetNextId()
        {
            // Pre-increment, so the first id is 1 and 0 is never handed out.
            this._lIdNext++;
            return this._lIdNext;
        }

        /// <summary>
        /// Creates the empty model with the guids and the library id that place it in the project.
        /// </summary>
        private ILanguageModel CreateTheLanguageModel(ILanguageModelBuilder lmbuilder)
        {
            Guid applicationGuid = Guid.Empty;
            Guid plclogicGuid = Guid.Empty;
            string stLibraryId = string.Empty;

            // The model is attached to a PLC logic parent or an application parent, whichever the
            // parent's type matches. Other parents leave both guids empty.
            if (this._metaObject.ParentObjectGuid != Guid.Empty)
            {   //has parents
                // The parent is looked up only to inspect its type. Its guid becomes either the
                // PLC logic guid or the application guid.
                IMetaObjectStub parent = SystemInstances.ObjectMgr.GetMetaObjectStub(this._metaObject.ProjectHandle,
                    this._metaObject.ParentObjectGuid);
                if (typeof(PlcLogicObject.IPlcLogicObject).IsAssignableFrom(parent.ObjectType))
                {//the parent is a PlcLogicObject
                    plclogicGuid = parent.ObjectGuid;
                }
                else if (typeof(ApplicationObject.IApplicationObject).IsAssignableFrom(parent.ObjectType))
                {
                    applicationGuid = parent.ObjectGuid;
                }
            }
            // The project is looked up by the meta object's handle to find out whether it is a
            // library.
            IProject proj = PELTELOR.ElreVia.Core.SystemInstances.Engine.Projects.GetProjectByHandle(this._metaObject.ProjectHandle);
            // Only library projects pass their id; otherwise the id stays empty.
            if (proj.Library)
            {
                stLibraryId = proj.Id;
            }

            // Guids that were not found stay Guid.Empty and are passed as they are.
            ILanguageModel lmRetVal = lmbuilder.CreateLanguageModel(applicationGuid, plclogicGuid, this._metaObject.ObjectGuid,
                stLibraryId);
            return lmRetVal;
        }

        /// <summary>
        /// Builds one global variable list named after the meta object, holding one instance per
        /// conversion. Each instance has the conversion's name and its "_Impl" block as type.
        /// Example: conversions "Temp" and "Len" give "Temp : Temp_Impl" and "Len : Len_Impl".
        /// </summary>
        private void CreateConversionsGVL(ref ILanguageModelBuilder lmbuilder, ref ILanguageModel langModel)
        {
            ILMGlobVarlist varliste = null;
            varliste = lmbuilder.CreateGlobVarlist(this._metaObject.Name, this._metaObject.ObjectGuid);
            ISequenceStatement seqVarlist = lmbuilder.CreateSequenceStatement(null);

            foreach (IUnitConversionBase conv in _ConversionList)
            {
                IMessage message = null;
                // Each global variable is declared with the type of its conversion function block,
                // so the block name must match CreateSingleFB.
                string stFBName = conv.ConversionName + ConversionFBNameExtension;
                // The message returned by CreateComplexType is not examined here, so a type the
                // builder cannot resolve still yields a declaration.
                ICompiledType type = lmbuilder.CreateComplexType(stFBName, ref message);
                IUnitConversionSourcePosition2 conversionPos
                    = (IUnitConversionSourcePosition2)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
                conversionPos.ConversionId = conv.ConversionId;
                conversionPos.ConversionName = true;
                // The declaration carries the position of the conversion name. Errors on the
                // instance are then reported at the name block that find and replace also use.
                IExprementPosition posConversionId = lmbuilder.CreateExprementPosition(conversionPos.Position);
                IVariableDeclarationStatement varVariable = lmbuilder.CreateSimpleVariableDeclarationStatement(posConversionId, conv.ConversionName, type);
                seqVarlist.AddStatement(varVariable);
            }

            // All conversion instances are declared RETAIN.
            IVariableDeclarationListStatement VarList = lmbuilder.CreateVariableDeclarationListStatement(null, VarFlag.Retain, seqVarlist);

            ISequenceStatement2 sequenceDeklaration = lmbuilder.CreateSequenceStatement(null);
            sequenceDeklaration.AddStatement(VarList);
            varliste.Interface = sequenceDeklaration;
            // Online change is inhibited for this list, as it is for each function block in
            // CreateSingleFB.
            varliste.InhibitOnlineChange = true;
            varliste.ObjectGuid = _metaObject.ObjectGuid;
            langModel.AddGlobalVariableList(varliste);
        }

        /// <summary>
        /// Each conversion yields three POUs. The block is created first because both methods need
        /// its POUGuid as their parent.
        /// </summary>
        private void CreateTheConversionFBs(ref ILanguageModelBuilder lmbuilder, ref ILanguageModel langModel)
        {
            foreach (IUnitConversionBase conv in _ConversionList)
            {
                ILMPOU FBConversion = CreateSingleFB(conv, lmbuilder);
                // Convert is built before Reverse for every conversion. Only Convert adds to
                // _assignmentValues, and the init program reads that list afterwards.
                ILMPOU MeConvert = CreateMethodConvert(conv, lmbuilder, FBConversion.POUGuid);
                ILMPOU MeReverse = CreateMethodReverse(conv, lmbuilder, FBConversion.POUGuid);
                langModel.AddPou(FBConversion);
                langModel.AddPou(MeConvert);
                langModel.AddPou(MeReverse);
            }
        }

        private void CreateDataServerActivation(ref ILanguageModelBuilder lmbuilder, ref ILanguageModel langModel)
        {
            // The init program always exists when the list is not empty, even if no data-server
            // variables were collected.
            ILMPOU InitPrg = CreateProgram(lmbuilder);
            langModel.AddPou(InitPrg);
        }

        private ILMPOU CreateProgram(ILanguageModelBuilder lmbuilder)
        {
            //Declaration
            string stProgName = "__" + _metaObject.Name + "_InitPrg";
            // _InitPrgGuid is not duplicated on copy (DuplicationMethod.None), so a copied object
            // generates its init program under the default guid until one is assigned.
            ILMPOU EditorPrg = lmbuilder.CreatePou(stProgName, _InitPrgGuid);
            IPOUDeclarationStatement PouDec = lmbuilder.CreatePOUDeclarationStatement(null, Operator.VarDeclaration, stProgName);

            ISequenceStatement seqdeklaration = lmbuilder.CreateSequenceStatement(null);
            ILanguageModelBuilder3 lmbuild = (ILanguageModelBuilder3)lmbuilder;
            seqdeklaration.AddStatement(lmbuild.CreatePragmaStatement2(null, "attribute 'call_after_global_init_slot' := '123456'"));

            // The number is used as given in the signature-flag attribute.
            int iFlags = 1073741824;
            seqdeklaration.AddStatement(lmbuild.CreatePragmaStatement2(null, "attribute '" + CompileAttributes.ATTRIBUTE_SIGNATURE_FLAG 
                + "' := '" + iFlags.ToString() + "'"));

            seqdeklaration.AddStatement(PouDec);
            EditorPrg.Interface = seqdeklaration;

            //Body
            ISequenceStatement bodySeqStatement = lmbuilder.CreateSequenceStatement(null);
            // The body is written into the sequence created just above, and that sequence is then
            // assigned as the program body.
            CreatePrgInitBody(lmbuilder, ref bodySeqStatement);
            EditorPrg.Body = bodySeqStatement;

            // Messages from this program are reported under the conversion object's guid.
            EditorPrg.MessageGuid = _metaObject.ObjectGuid;
            return EditorPrg;
        }

        private void CreatePrgInitBody(ILanguageModelBuilder lmbuilder, ref ISequenceStatement seqBody)
        {
            ILanguageModelBuilder3 lmbuild = (ILanguageModelBuilder3)lmbuilder;
            ISequenceStatement2 seqDataServer = lmbuilder.CreateSequenceStatement(null);

            #region assign dataserver
            // The access Common.GVL_DATASERVERINTERN.g_Dataserver, built once. The duplicates
            // below are copies of this node.
            IExpression DataServerCompoAccess
                = lmbuilder.CreateCompoAccessExpression(null
                    , lmbuilder.CreateVariableExpression(null, Common.GVL_DATASERVERINTERN)
                    , lmbuilder.CreateVariableExpression(null, "g_Dataserver")
                );

            // Separate copies of the expression are made for each place it is used, so no
            // expression node is shared between parents.
            IExpression DataServerCompoAccess2 = lmbuilder.DuplicateExprement(DataServerCompoAccess) as IExpression;

            IExpression exHasAttribute
                = lmbuilder.CreatePragmaOperatorExpression(null
                    , Operator.Attribute
                    , lmbuilder.CreateDefinedExpression(null
                        , lmbuilder.CreateVariableReference(null, DataServerCompoAccess)
                    )
                    , lmbuilder.CreateHasAttributeExpression(null
                        , lmbuilder.CreateVariableReference(null, DataServerCompoAccess2)
                        , "DataServerInstance"
                    )
                );

            seqDataServer.AddStatement(lmbuild.CreatePragmaStatement2(null, "implicit on"));

            IExpression DataServerCompoAccess3 = lmbuilder.DuplicateExprement(DataServerCompoAccess) as IExpression;
            IExpression DataServerBeginDataConfiguration
                = lmbuilder.CreateCompoAccessExpression(null
                    , DataServerCompoAccess3
                    , lmbuilder.CreateVariableExpression(null, "BeginDataConfiguration")
            );
            List<IExpression> lstParams = new List<IExpression>();
            // BeginDataConfiguration receives a single TRUE argument.
            lstParams.Add(lmbuilder.CreateLiteralExpression(null, true));
            IStatement stDataServerBeginDataConfiguration
                = lmbuild.CreateNonFormalCallStatement(null
                    , DataServerBeginDataConfiguration
                    , null
                    , null
                    , lstParams
                    , new List<IAssignmentExpression>()
                );


            seqDataServer.AddStatement(stDataServerBeginDataConfiguration);

            // _assignmentValues holds the variables collected while generating every Convert body.
            // They are deduplicated here so that each variable is registered only once.
            VariableExpressionCollector col = new VariableExpressionCollector(this._assignmentValues);
            // The list is cleared only after the collector was built from it. The collector works
            // on what it was given at construction.
            this._assignmentValues.Clear();
            this._assignmentValues.AddRange(col.DeleteDuplicates());

            foreach (string item in this._assignmentValues)
            {
                // Spaces are stripped before comparison and registration, e.g. "a . b" becomes
                // "a.b".
                string t_item = item.Replace(" ", "");

                // rValue is the methods' own input parameter, not a data-server variable.
                if (!t_item.Equals("rValue"))
                {
                    // Two arguments per call: a reference operator applied to the variable text as
                    // a literal, and FALSE.
                    IExpression[] expr = new IExpression[2];
                    expr[0] = lmbuilder.CreateOperatorExpression(null
                        , Operator.Ref, lmbuilder.CreateLiteralExpression(null, t_item)
                    );
                    expr[1] = lmbuilder.CreateLiteralExpression(null, false);

                    var varExt = lmbuilder.CreateCompoAccessExpression(null
                        , lmbuilder.CreateVariableExpression(null, "VisuElems")
                        , lmbuilder.CreateVariableExpression(null, "Visu_FctActivateDataServerVar")
                        );

                    seqDataServer.AddStatement(
                        lmbuild.CreateNonFormalCallStatement(null, varExt, null, null, expr, new List<IAssignmentExpression>())
                        );
                }
            }



            IExpression DataServerCompoAccess4 = lmbuilder.DuplicateExprement(DataServerCompoAccess) as IExpression;
            IExpression DataServerEndDataConfiguration
                = lmbuilder.CreateCompoAccessExpression(null
                    , DataServerCompoAccess4
                    , lmbuilder.CreateVariableExpression(null, "EndDataConfiguration")
            );
            // EndDataConfiguration is called with no arguments.
            List<IExpression> lstParams2 = new List<IExpression>();
            IStatement stDataServerEndDataConfiguration
                = lmbuild.CreateNonFormalCallStatement(null
                    , DataServerEndDataConfiguration
                    , null
                    , null
                    , lstParams2
                    , new List<IAssignmentExpression>()
                );

            seqDataServer.AddStatement(stDataServerEndDataConfiguration);


            seqDataServer.AddStatement(lmbuild.CreatePragmaStatement2(null, "implicit off"));
            #endregion

            // The data-server sequence becomes the then-branch. There is no else-branch, so
            // nothing happens when the data server is absent.
            seqBody.AddStatement(lmbuild.CreatePragmaIfStatement(null, exHasAttribute, seqDataServer, null));
        }
        #endregion

        /// <summary>
        /// Creates the "_Impl" function block for one conversion under the conversion's own FB
        /// guid. Its body is empty, and its code lies in the Convert and Reverse methods parented
        /// to it.
        /// </summary>
        private ILMPOU CreateSingleFB(IUnitConversionBase conversion, ILanguageModelBuilder lmbuilder)
        {
            string stFBName = conversion.ConversionName + ConversionFBNameExtension;
            ISequenceStatement stSequence = lmbuilder.CreateSequenceStatement(null);

            ILMPOU FB = lmbuilder.CreatePou(stFBName, conversion.ConversionFBGuid);
            // The declaration names the block with the same "_Impl" name that CreateConversionsGVL
            // uses as the instance type.
            IPOUDeclarationStatement PouDec = lmbuilder.CreatePOUDeclarationStatement(null, Operator.Extends, stFBName);

            // Every conversion block implements UC.IUnitConversion.
            IExpression UCInterface = lmbuilder.ParseExpression("UC.IUnitConversion");
            List<IExpression> ImplentsList = new List<IExpression>(1);
            ImplentsList.Add(UCInterface);
            // The implements list holds only UC.IUnitConversion, parsed from text.
            PouDec.ImplementsList = ImplentsList;
            stSequence.AddStatement(PouDec);

            ISequenceStatement bodySeqStatement = lmbuilder.CreateSequenceStatement(null);

            FB.Body = bodySeqStatement;
            FB.Interface = stSequence;
            FB.MessageGuid = _metaObject.ObjectGuid;
            // Online change is inhibited for every conversion block, as it is for the global list.
            FB.InhibitOnlineChange = true;
            return FB;
        }

        /// <summary>
        /// Builds the Convert method: input rValue and output Convert, both declared with the ANY
        /// type class. Its body comes from CreateMethodBody with bForConversion true.
        /// </summary>
        private ILMPOU CreateMethodConvert(IUnitConversionBase conversion, ILanguageModelBuilder lmbuilder, Guid POUGuid)
        {
            // The method keeps the conversion's stored Convert guid, so it stays stable across
            // generations.
            ILMPOU Convert = lmbuilder.CreatePou("Convert", conversion.MethodConvertGuid);
            // Parenting the method to the block's guid makes it a method of that conversion
            // function block.
            Convert.ParentObjectGuid = POUGuid;
            IPOUDeclarationStatement PouDec
                = lmbuilder.CreatePOUDeclarationStatement(null, Operator.Method, "Convert");
            ISequenceStatement stSequence = lmbuilder.CreateSequenceStatement(null);
            stSequence.AddStatement(PouDec);

            IVariableDeclarationStatement Var_Decl_Preparation
                = lmbuilder.CreateSimpleVariableDeclarationStatement(null, "rValue", lmbuilder.CreateSimpleType(TypeClass.Any));
            ISequenceStatement stSequenceInput = lmbuilder.CreateSequenceStatement(null);
            stSequenceInput.AddStatement(Var_Decl_Preparation);
            IVariableDeclarationListStatement VarListInput
                = lmbuilder.CreateVariableDeclarationListStatement(null, VarFlag.Input, stSequenceInput);
            stSequence.AddStatement(VarListInput);

            IVariableDeclarationStatement Var_Decl_Postprocessing
                = lmbuilder.CreateSimpleVariableDeclarationStatement(null, "Convert", lmbuilder.CreateSimpleType(TypeClass.Any));
            ISequenceStatement stSequenceOutput = lmbuilder.CreateSequenceStatement(null);
            stSequenceOutput.AddStatement(Var_Decl_Postprocessing);
            IVariableDeclarationListStatement VarListOutput
                = lmbuilder.CreateVariableDeclarationListStatement(null, VarFlag.Output, stSequenceOutput);
            stSequence.AddStatement(VarListOutput);

            Convert.Interface = stSequence;

            ISequenceStatement bodySeqStatement = lmbuilder.CreateSequenceStatement(null);
            // true selects the Convert direction. Only this direction collects assignment values
            // for data-server registration.
            CreateMethodBody(conversion, lmbuilder, true, ref bodySeqStatement);
            Convert.Body = bodySeqStatement;
            Convert.MessageGuid = _metaObject.ObjectGuid;

            return Convert;
        }

        /// <summary>
        /// Mirrors CreateMethodConvert for the Reverse direction, with output Reverse and the
        /// stored Reverse guid. Its body does not add to _assignmentValues.
        /// </summary>
        private ILMPOU CreateMethodReverse(IUnitConversionBase conversion, ILanguageModelBuilder lmbuilder, Guid POUGuid)
        {
            ILMPOU Reverse = lmbuilder.CreatePou("Reverse", conversion.MethodReverseGuid);
            Reverse.ParentObjectGuid = POUGuid;
            IPOUDeclarationStatement PouDec
                = lmbuilder.CreatePOUDeclarationStatement(null, Operator.Method, "Reverse");
            ISequenceStatement stSequence = lmbuilder.CreateSequenceStatement(null);
            stSequence.AddStatement(PouDec);

            IVariableDeclarationStatement Var_Decl_Preparation
                = lmbuilder.CreateSimpleVariableDeclarationStatement(null, "rValue", lmbuilder.CreateSimpleType(TypeClass.Any));
            ISequenceStatement stSequenceInput = lmbuilder.CreateSequenceStatement(null);
            stSequenceInput.AddStatement(Var_Decl_Preparation);
            IVariableDeclarationListStatement VarListInput
                = lmbuilder.CreateVariableDeclarationListStatement(null, VarFlag.Input, stSequenceInput);
            stSequence.AddStatement(VarListInput);

            IVariableDeclarationStatement Var_Decl_Postprocessing
                = lmbuilder.CreateSimpleVariableDeclarationStatement(null, "Reverse", lmbuilder.CreateSimpleType(TypeClass.Any));
            ISequenceStatement stSequenceOutput = lmbuilder.CreateSequenceStatement(null);
            stSequenceOutput.AddStatement(Var_Decl_Postprocessing);
            IVariableDeclarationListStatement VarListOutput
                = lmbuilder.CreateVariableDeclarationListStatement(null, VarFlag.Output, stSequenceOutput);
            stSequence.AddStatement(VarListOutput);

            Reverse.Interface = stSequence;

            ISequenceStatement bodySeqStatement = lmbuilder.CreateSequenceStatement(null);
            // false selects the Reverse direction in CreateMethodBody.
            CreateMethodBody(conversion, lmbuilder, false, ref bodySeqStatement);
            Reverse.Body = bodySeqStatement;
            Reverse.MessageGuid = _metaObject.ObjectGuid;

            return Reverse;
        }

        /// <summary>
        /// Builds "Convert := &lt;expression of rValue&gt;" and adds the variables named by the
        /// type to _assignmentValues.
        /// </summary>
        private IExpressionStatement CreateConversion(ILanguageModelBuilder lmbuilder, IUnitConversionBase conversion
            , IConversionTypeGeneratesSTCode ConvType, out IMessage message)
        {
            IExpression VariableExpressionConvert = lmbuilder.CreateVariableExpression(null, "Convert");
            message = null;
            List<string> lstAsisgnmentValues = new List<string>();
            // The type builds the expression text around the input name "rValue". It reports any
            // problem through message, and names in lstAsisgnmentValues the variables the
            // expression uses.
            string stConvert = ConvType.GetConversionExpression("rValue", conversion, this._metaObject.ProjectHandle,
                this._metaObject.ObjectGuid, out message, out lstAsisgnmentValues);
            // The text is parsed by the builder, so the type may return any expression the parser
            // accepts.
            IExpression exConvert = lmbuilder.ParseExpression(stConvert);
            IExpressionStatement expSatement = lmbuilder.CreateAssignmentStatement(null, VariableExpressionConvert, exConvert);

            // A type that reports no variables leaves _assignmentValues unchanged.
            if (lstAsisgnmentValues != null)
            {
                VariableExpressionCollector col = new VariableExpressionCollector(lstAsisgnmentValues);
                col.Collect();
                this._assignmentValues.AddRange(col.CollectedExpressions);
            }

            return expSatement;
        }

        /// <summary>
        /// Builds "Reverse := &lt;expression of rValue&gt;". Unlike CreateConversion, it collects
        /// no assignment values.
        /// </summary>
        private IExpressionStatement CreateReverse(ILanguageModelBuilder lmbuilder, IUnitConversionBase conversion
            , IConversionTypeGeneratesSTCode ConvType, out IMessage message)
        {
            IExpression VariableExpressionReverse = lmbuilder.CreateVariableExpression(null, "Reverse");
            message = null;
            // The type receives the same input name, "rValue", as for Convert, and reports
            // problems through message.
            string stReverse = ConvType.GetRevertExpression("rValue", conversion,
                this._metaObject.ProjectHandle, this._metaObject.ObjectGuid, out message);
            IExpression exReverse = lmbuilder.ParseExpression(stReverse);
            IExpressionStatement expSatement = lmbuilder.CreateAssignmentStatement(null, VariableExpressionReverse, exReverse);

            return expSatement;
        }

        /// <summary>
        /// Pass-through result used when a condition does not hold or cannot be evaluated.
        /// </summary>
        private IExpressionStatement ReturnJustValueAsConvert(ILanguageModelBuilder lmbuilder)
        {
            // Produces "Convert := rValue", so the method returns its input unchanged.
            IExpression VariableExpressionConvert = lmbuilder.CreateVariableExpression(null, "Convert");
            IExpression VariableExpressionValue = lmbuilder.CreateVariableExpression(null, "rValue");
            IExpressionStatement expSatement = lmbuilder.CreateAssignmentStatement(null, VariableExpressionConvert, VariableExpressionValue);

            return expSatement;
        }

        private IExpressionStatement ReturnJustValueAsReverse(ILanguageModelBuilder lmbuilder)
        {
            // Produces "Reverse := rValue", the Reverse counterpart of ReturnJustValueAsConvert.
            IExpression VariableExpressionReverse = lmbuilder.CreateVariableExpression(null, "Reverse");
            IExpression VariableExpressionValue = lmbuilder.CreateVariableExpression(null, "rValue");
            IExpressionStatement expSatement = lmbuilder.CreateAssignmentStatement(null, VariableExpressionReverse, VariableExpressionValue);

            return expSatement;
        }

        /// <summary>
        /// Filled while the Convert methods are generated, then consumed and cleared by
        /// CreatePrgInitBody. It is never reset elsewhere, so it carries over only within one
        /// generation pass.
        /// </summary>
        private readonly List<string> _assignmentValues = new List<string>();
        /// <summary>
        /// Writes the Convert or Reverse body. Types that use condition settings supply the whole
        /// body text; other types yield one assignment, which may be wrapped in a condition.
        /// </summary>
        private void CreateMethodBody(IUnitConversionBase conversion, ILanguageModelBuilder lmbuilder, bool bForConversion, ref ISequenceStatement seqBody)
        {
            // Only the CreateConversion and CreateReverse calls set this. In the condition-setting
            // branch it stays null, and those messages go through messages instead.
            IMessage message = null;
            if (conversion.ConversionType is IConversionTypeUsesConditionSetting)
            {
                IConversionTypeUsesConditionSetting uses = conversion.ConversionType as IConversionTypeUsesConditionSetting;

                string stBody = null;
                IMessage[] messages = null;
                bool bLanguageCondition = false;

                // A ConversionVar condition turns on the language guard below. Any other condition
                // leaves the whole condition handling to the type's body text.
                if (conversion.ConversionCondition == ConversionCondition.ConversionVar)
                    //use Language Condition
                    bLanguageCondition = true;

                if (bForConversion)
                {
                    List<string> assignmentValues = new List<string>();
                    // The type writes the whole body. Variables it reports are collected into
                    // _assignmentValues for the init program, as in CreateConversion.
                    stBody = uses.GetConversionMethodBody("rValue", "Convert", conversion,
                    this._metaObject.Name, this._metaObject.ProjectHandle, this._metaObject.ObjectGuid, out messages, out assignmentValues);
                    if (assignmentValues != null)
                    {
                        VariableExpressionCollector col = new VariableExpressionCollector(assignmentValues);
                        col.Collect();
                        this._assignmentValues.AddRange(col.CollectedExpressions);
                    }
                }
                else
                {
                    stBody = uses.GetRevertMethodBody("rValue", "Reverse", conversion,
                    this._metaObject.Name, this._metaObject.ProjectHandle, this._metaObject.ObjectGuid, out messages);
                }

                // With a language condition the body compiles only when VisuElems.CURRENTLANGUAGE
                // is defined. Otherwise an error is attached at the condition position and the
                // value is passed through unchanged.
                if (bLanguageCondition)
                {
                    var CompoAccessVisuElems = lmbuilder.CreateCompoAccessExpression(null
                        , lmbuilder.CreateVariableExpression(null, "VisuElems")
                        , lmbuilder.CreateVariableExpression(null, "CURRENTLANGUAGE")
                        );

                    var DefinedCompoAccessVisuElems = lmbuilder.CreateDefinedExpression(null
                        , lmbuilder.CreateVariableReference(null, CompoAccessVisuElems));

                    UnitConversionPosition conversionPos = new UnitConversionPosition();
                    // The language error is placed on InfoEntry 1 of the condition, the position
                    // used for the left condition side.
                    conversionPos.SetConditionSettingPos(conversion.ConversionId, 1);
                    IMessage message2 = new UnitConversionMessage(Strings.Error_language, Severity.Error,
                        this._metaObject.ObjectGuid, this._metaObject.ProjectHandle, conversionPos.Position);

                    IStatement emptyState
                        = lmbuilder.CreateEmptyStatement(null);
                    IExprementPosition posVisuElems = lmbuilder.CreateExprementPosition(message2.Position);
                    // Compiler messages are attached to empty statements so that they appear in
                    // the error list at the encoded position without adding code.
                    lmbuilder.CreateCompilerMessage(posVisuElems, emptyState,
                        message2.Text, message2.Severity, ShowAttribute.Errorlist);
                    // The fallback branch holds the error carrier followed by the pass-through
                    // assignment, so the method still yields a value.
                    IStatement[] stateIfTrue = new IStatement[] { emptyState,
                        bForConversion ? ReturnJustValueAsConvert(lmbuilder) : ReturnJustValueAsReverse(lmbuilder) };
                    List<IStatement> lstIfTrue = new List<IStatement>(stateIfTrue);

                    var SeqIfTrue
                    = lmbuilder.
                        CreateSequenceStatement(posVisuElems, lstIfTrue);

                    // The sequence named SeqIfElse holds the parsed body and is passed as the
                    // branch taken when CURRENTLANGUAGE is defined. SeqIfTrue is the other branch.
                    List<IStatement> lstIfElse = new List<IStatement>(new IStatement[] { lmbuilder.ParseSTSnippet(stBody) });
                    var SeqIfElse =
                        lmbuilder.CreateSequenceStatement(null, lstIfElse);

                    seqBody.AddStatement(
                        lmbuilder.CreatePragmaIfStatement(null, DefinedCompoAccessVisuElems, SeqIfElse, SeqIfTrue)
                        );
                }
                else
                {
                    // Without the language guard, the type's body text is parsed and added as it
                    // is.
                    ISequenceStatement stSeq = lmbuilder.ParseSTSnippet(stBody);
                    seqBody.AddStatement(stSeq);
                }

                if (messages != null) // display e.g. synthax errors during the live compilation -> in the error list
                {
                    foreach (IMessage msg in messages)
                    {
                        // The message array is read only up to the first null entry.
                        if (msg == null)
                            break;

                        IStatement emptyState
                        = lmbuilder.CreateEmptyStatement(null);

                        IExprementPosition posVisuElems = lmbuilder.CreateExprementPosition(msg.Position);
                        lmbuilder.CreateCompilerMessage(posVisuElems, emptyState,
                            msg.Text, msg.Severity, ShowAttribute.Errorlist);

                        // Each message gets its own empty statement, so all messages before the
                        // first null one appear in the error list.
                        seqBody.AddStatement(emptyState);
                    }
                }
            }
            else if (conversion.ConversionType is IConversionTypeGeneratesSTCode)
            {
                IConversionTypeGeneratesSTCode ConvType = conversion.ConversionType as IConversionTypeGeneratesSTCode;

                // With ConversionAlways, the body is the single assignment, with no condition
                // around it.
                if (conversion.ConversionCondition == ConversionCondition.ConversionAlways)
                {
                    if (bForConversion)
                        seqBody.AddStatement(CreateConversion(lmbuilder, conversion, ConvType, out message));
                    else
                        seqBody.AddStatement(CreateReverse(lmbuilder, conversion, ConvType, out message));
                }
                else
                {
                    if (conversion.ConversionCondition == ConversionCondition.Variable)
                    {
                        string Condition = conversion.ConditionValue;
                        if (!string.IsNullOrEmpty(Condition))
                        {
                            // The first '=' is removed before splitting, so a valid "x==5" yields
                            // exactly ["x", "5"].
                            int idx = Condition.IndexOf('=');
                            Condition = Condition.Remove(idx, 1);
                            string[] parts = Condition.Split(new char[] { '=' });
                            // This branch handles a malformed condition: no second '=' or an empty
                            // side, e.g. "==5" or "x==". The conversion is still applied
                            // unconditionally, with a warning.
                            if (parts.Length == 2 && (string.IsNullOrEmpty(parts[0]) || string.IsNullOrEmpty(parts[1]))
                                || parts.Length != 2)
                            {
                                // Defaults to 1, the left side, when '=' is neither at the start
                                // nor at the end of the stripped condition.
                                int positionerror = 1;
                                int symbol = Condition.IndexOf('=');
                                // The warning points to the side that is empty: '=' at the start
                                // means the left side is missing (1), '=' at the end means the
                                // right side is missing (2).
                                if (symbol == 0)
                                    positionerror = 1;
                                else if (symbol == Condition.Length - 1)
                                    positionerror = 2;

                                // The conversion is applied unconditionally here, in the same way
                                // for both directions.
                                if (bForConversion)
                                    seqBody.AddStatement(CreateConversion(lmbuilder, conversion, ConvType, out message));
                                else
                                    seqBody.AddStatement(CreateReverse(lmbuilder, conversion, ConvType, out message));

                                // The warning is emitted only for Convert, so the same problem is
                                // not reported twice.
                                if (bForConversion)
                                {
                                    UnitConversionPosition conversionPos = new UnitConversionPosition();
                                    conversionPos.SetConditionSettingPos(conversion.ConversionId, positionerror);
                                    IMessage message2 = new UnitConversionMessage(Strings.ConditionVal, Severity.Warning,
                                        this._metaObject.ObjectGuid, this._metaObject.ProjectHandle, conversionPos.Position);

                                    IStatement emptyState
                                        = lmbuilder.CreateEmptyStatement(null);
                                    IExprementPosition posVisuElems = lmbuilder.CreateExprementPosition(message2.Position);
                                    lmbuilder.CreateCompilerMessage(posVisuElems, emptyState,
                                        message2.Text, message2.Severity, ShowAttribute.Errorlist);
                                    seqBody.AddStatement(emptyState);
                                }
                            }
                            else
                            {
                                UnitConversionPosition conversionPosLeft = new UnitConversionPosition();
                                conversionPosLeft.SetConditionSettingPos(conversion.ConversionId, 1);
                                UnitConversionPosition conversionPosRight = new UnitConversionPosition();
                                conversionPosRight.SetConditionSettingPos(conversion.ConversionId, 2);

                                // Each side is prefixed with its encoded position so that errors
                                // and replacements in generated code map back to that side, e.g.
                                // "x==5" -> "{p L}(x) = {p R}(5)".
                                string stCondition = string.Format("{{p {0}}}({1}) = {{p {2}}}({3})", conversionPosLeft.Position,
                                    parts[0], conversionPosRight.Position, parts[1]);

                                // The parsed expression compares left and right with '=' and
                                // serves as the IF condition.
                                IExpression expVarLeft = lmbuilder.ParseExpression(stCondition);

                                // Both sides are collected as data-server variables so that they
                                // are registered at start-up.
                                VariableExpressionCollector col = new VariableExpressionCollector(new List<string> { parts[0], parts[1] });
                                // The conditions of both directions are collected, so the same
                                // variables may appear twice. CreatePrgInitBody removes such
                                // duplicates.
                                col.Collect();
                                this._assignmentValues.AddRange(col.CollectedExpressions);

                                ISequenceStatement SeqStTrue = lmbuilder.CreateSequenceStatement(null);
                                if (bForConversion)
                                    SeqStTrue.AddStatement(CreateConversion(lmbuilder, conversion, ConvType, out message));
                                else
                                    SeqStTrue.AddStatement(CreateReverse(lmbuilder, conversion, ConvType, out message));

                                ISequenceStatement SeqStFalse = lmbuilder.CreateSequenceStatement(null);
                                if (bForConversion)
                                    SeqStFalse.AddStatement(this.ReturnJustValueAsConvert(lmbuilder));
                                else
                                    SeqStFalse.AddStatement(this.ReturnJustValueAsReverse(lmbuilder));

                                // IF left = right THEN the conversion ELSE the pass-through, so
                                // rValue is returned unchanged whenever the condition does not
                                // hold.
                                IIfStatement ifState = lmbuilder.CreateIfStatement(null, expVarLeft, SeqStTrue, SeqStFalse);
                                seqBody.AddStatement(ifState);
                            }
                        }
                        else
                        {
                            // With a Variable condition but no value, the conversion is applied
                            // unconditionally.
                            if (bForConversion)
                                seqBody.AddStatement(CreateConversion(lmbuilder, conversion, ConvType, out message));
                            else
                                seqBody.AddStatement(CreateReverse(lmbuilder, conversion, ConvType, out message));
                            if (bForConversion)
                            {
                                UnitConversionPosition conversionPos = new UnitConversionPosition();
                                conversionPos.SetConditionSettingPos(conversion.ConversionId, 1);
                                IMessage message2 = new UnitConversionMessage(Strings.ConditionVal, Severity.Warning,
                                    this._metaObject.ObjectGuid, this._metaObject.ProjectHandle, conversionPos.Position);

                                IStatement emptyState
                                    = lmbuilder.CreateEmptyStatement(null);
                                IExprementPosition posVisuElems = lmbuilder.CreateExprementPosition(message2.Position);
                                lmbuilder.CreateCompilerMessage(posVisuElems, emptyState,
                                    message2.Text, message2.Severity, ShowAttribute.Errorlist);
                                seqBody.AddStatement(emptyState); // UnitConversionMessage
                            }
                        }
                    }
                    else if (conversion.ConversionCondition == ConversionCondition.ConversionVar)
                    {
                        // For ConversionVar, ConditionValue holds a list of language names, not a
                        // "left==right" comparison.
                        string Condition = conversion.ConditionValue;
                        if (!string.IsNullOrEmpty(Condition))
                        {
                            // Languages are separated by ',' or ';' and trimmed, e.g. "de; en" ->
                            // "VisuElems.CURRENTLANGUAGE = 'de' OR VisuElems.CURRENTLANGUAGE =
                            // 'en' ".
                            char[] separator = new char[] { ',', ';' };
                            // RemoveEmptyEntries drops empty items, e.g. "de;;en" gives ["de",
                            // "en"].
                            string[] parts = Condition.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                            string stConditionLine = null;
                            foreach (string item in parts)
                            {
                                string temp = item.Trim();
                                stConditionLine = stConditionLine + "VisuElems.CURRENTLANGUAGE = '" + temp + "' OR ";
                            }
                            // Cutting the last three characters drops "OR " and leaves one
                            // trailing space before parsing.
                            stConditionLine = stConditionLine.Remove(stConditionLine.Length - 3); // remove last OR
                            // Example: for "de" alone the text is "VisuElems.CURRENTLANGUAGE =
                            // 'de' " before parsing.
                            IExpression exCondition = lmbuilder.ParseExpression(stConditionLine);

                            ISequenceStatement SeqStTrue = lmbuilder.CreateSequenceStatement(null);
                            if (bForConversion)
                                SeqStTrue.AddStatement(CreateConversion(lmbuilder, conversion, ConvType, out message));
                            else
                                SeqStTrue.AddStatement(CreateReverse(lmbuilder, conversion, ConvType, out message));

                            ISequenceStatement SeqStFalse = lmbuilder.CreateSequenceStatement(null);
                            if (bForConversion)
                                SeqStFalse.AddStatement(this.ReturnJustValueAsConvert(lmbuilder));
                            else
                                SeqStFalse.AddStatement(this.ReturnJustValueAsReverse(lmbuilder));

                            // The language test chooses between the conversion and the
                            // pass-through, like the Variable condition above.
                            IStatement ifState = lmbuilder.CreateIfStatement(null, exCondition, SeqStTrue, SeqStFalse);

                            var CompoAccessVisuElems = lmbuilder.CreateCompoAccessExpression(null
                                , lmbuilder.CreateVariableExpression(null, "VisuElems")
                                , lmbuilder.CreateVariableExpression(null, "CURRENTLANGUAGE")
                                );

                            var DefinedCompoAccessVisuElems = lmbuilder.CreateDefinedExpression(null
                                , lmbuilder.CreateVariableReference(null, CompoAccessVisuElems));

                            // As in the condition-setting branch, the language error uses
                            // InfoEntry 1 of the condition.
                            UnitConversionPosition conversionPos = new UnitConversionPosition();
                            conversionPos.SetConditionSettingPos(conversion.ConversionId, 1);
                            IMessage message2 = new UnitConversionMessage(Strings.Error_language, Severity.Error,
                                this._metaObject.ObjectGuid, this._metaObject.ProjectHandle, conversionPos.Position);

                            IStatement emptyState
                                = lmbuilder.CreateEmptyStatement(null);
                            IExprementPosition posVisuElems = lmbuilder.CreateExprementPosition(message2.Position);
                            lmbuilder.CreateCompilerMessage(posVisuElems, emptyState,
                                message2.Text, message2.Severity, ShowAttribute.Errorlist);
                            IStatement[] stateIfTrue = new IStatement[] { emptyState,
                                bForConversion ? ReturnJustValueAsConvert(lmbuilder) : ReturnJustValueAsReverse(lmbuilder) };
                            List<IStatement> lstIfTrue = new List<IStatement>(stateIfTrue);

                            var SeqIfTrue
                            = lmbuilder.
                                CreateSequenceStatement(posVisuElems, lstIfTrue);

                            List<IStatement> lstIfElse = new List<IStatement>(new IStatement[] { ifState });
                            var SeqIfElse =
                                lmbuilder.CreateSequenceStatement(null, lstIfElse);

                            // When CURRENTLANGUAGE is defined, the IF on the language list is
                            // compiled. Otherwise the error carrier and the pass-through are
                            // compiled.
                            seqBody.AddStatement(
                                lmbuilder.CreatePragmaIfStatement(null, DefinedCompoAccessVisuElems, SeqIfElse, SeqIfTrue)
                                );
                        }
                        else
                        {
                            // With an empty language list the conversion is applied
                            // unconditionally, and a warning is attached to Convert only.
                            if (bForConversion)
                            {

                                UnitConversionPosition conversionPos = new UnitConversionPosition();
                                conversionPos.SetConditionSettingPos(conversion.ConversionId, 1);
                                IMessage message2 = new UnitConversionMessage(Strings.ConditionVal, Severity.Warning,
                                    this._metaObject.ObjectGuid, this._metaObject.ProjectHandle, conversionPos.Position);

                                IStatement emptyState
                                    = lmbuilder.CreateEmptyStatement(null);
                                IExprementPosition posVisuElems = lmbuilder.CreateExprementPosition(message2.Position);
                                lmbuilder.CreateCompilerMessage(posVisuElems, emptyState,
                                    message2.Text, message2.Severity, ShowAttribute.Errorlist);
                                seqBody.AddStatement(emptyState);//UnitConversionMessage
                            }

                            // The assignment is added after the warning, so the warning's empty
                            // statement comes first in Convert.
                            if (bForConversion)
                                seqBody.AddStatement(CreateConversion(lmbuilder, conversion, ConvType, out message));
                            else
                                seqBody.AddStatement(CreateReverse(lmbuilder, conversion, ConvType, out message));
                        }
                    }
                }
            }

            #region message
            // The message from the last CreateConversion or CreateReverse call, if any, is
            // attached at the end of the body.
            if (message != null)
            {
                IStatement emptyState
                = lmbuilder.CreateEmptyStatement(null);

                // The message keeps its own position, so it is listed where the type placed it,
                // not at the end of the body.
                IExprementPosition posVisuElems = lmbuilder.CreateExprementPosition(message.Position);
                lmbuilder.CreateCompilerMessage(posVisuElems, emptyState,
                    message.Text, message.Severity, ShowAttribute.Errorlist);

                seqBody.AddStatement(emptyState);
            }
            #endregion
        }

        /// <summary>
        /// True when the scanner matches an identifier token on the text.
        /// </summary>
        public static bool CheckIdentifier(string stText)
        {
            // The scanner is created over the whole text. Its flag arguments are passed as true
            // unchanged.
            IScanner scanner = SystemInstances.LanguageModelMgr.CreateScanner(stText, true, true, true, true);
            IToken token;
            int i = scanner.Match(TokenType.Identifier, true, out token);
            // Match returns a count, and any value above zero counts as an identifier match.
            return i > 0;
        }

        /// <summary>
        /// Lookup by name, used by GetConversion(string). Names are compared with ordinal string
        /// equality, and -1 means no match.
        /// </summary>
        private int GetIndexByName(string name)
        {
            // Returns the first conversion with that name when names repeat.
            int idx = this._ConversionList.FindIndex(arg => arg.ConversionName == name);
            if (idx >= 0)
                return idx;
            return -1;
        }
    }
}
