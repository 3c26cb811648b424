/*
 * Gives typed, read-only access to the editor's localized texts. Each static property passes its
 * own name as the key to Get, and Get asks one shared ResourceManager for that string in the
 * current UI culture. The manager is built lazily on the first read and reused for every later
 * lookup. No text is cached per property, so each read does a fresh lookup and picks up any change
 * to CultureInfo.CurrentUICulture made in the meantime. The base name given to the manager must
 * match the embedded resource name of the compiled Strings resources, or no lookup can succeed.
 */
using System.Globalization;
using System.Resources;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>The texts of the CFC editor (Resources/Strings.resx).</summary>
    internal static class Strings
    {
        /// <summary>
        /// Stays null until the ResourceManager property is first read, and from then on holds the
        /// single manager that all lookups share.
        /// </summary>
        private static ResourceManager s_resourceManager;

        /// <summary>
        /// Because it is internal, code in this assembly can use it for lookups of its own, for
        /// example with another culture, against the same resource set the properties read.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            // The ?? operator creates and stores the manager only while the field is null, so the
            // base name and assembly are fixed on first use. The base name is the
            // namespace-qualified name of the embedded Strings resources in the assembly that
            // holds this class. If no matching resource set exists for the culture or the neutral
            // resources, GetString throws MissingManifestResourceException rather than returning a
            // text.
            get { return s_resourceManager ?? (s_resourceManager = new ResourceManager("PELTELOR.ElreVia.CFCEditor.Resources.Strings", typeof(Strings).Assembly)); }
        }

        /// <summary>
        /// This is the shared lookup behind every property below. stName is the resource key, and
        /// each property passes a string equal to its own property name.
        /// </summary>
        private static string Get(string stName)
        {
            // The culture is read on every call, so after CurrentUICulture changes, the next
            // property read already returns the new language. ResourceManager falls back through
            // parent cultures to the neutral resources. When the key is absent from all of them it
            // returns null, so an unknown key yields null rather than an exception.
            return ResourceManager.GetString(stName, CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Commands, toolbox items and editor factories come in _Name and _Description pairs. The
        /// key string repeats the property name, so renaming the property without renaming the
        /// resource entry makes the getter return null.
        /// </summary>
        internal static string AddInputPinToComplexElementCommand_Description
        {
            get { return Get("AddInputPinToComplexElementCommand_Description"); }
        }

        internal static string AddInputPinToComplexElementCommand_Name
        {
            get { return Get("AddInputPinToComplexElementCommand_Name"); }
        }

        internal static string AddOutputToComplexElementCommand_Description
        {
            get { return Get("AddOutputToComplexElementCommand_Description"); }
        }

        internal static string AddOutputToComplexElementCommand_Name
        {
            get { return Get("AddOutputToComplexElementCommand_Name"); }
        }

        /// <summary>
        /// A getter builds nothing itself: reading CFCActionEditorFactory_Name costs one lookup in
        /// the manager's resource set for the current culture, with the culture fallback described
        /// at Get.
        /// </summary>
        internal static string CFCActionEditorFactory_Description
        {
            get { return Get("CFCActionEditorFactory_Description"); }
        }

        internal static string CFCActionEditorFactory_Name
        {
            get { return Get("CFCActionEditorFactory_Name"); }
        }

        /// <summary>
        /// The toolbox item pairs run from here to the CFCSourceConnectionMarkToolBoxItem pair.
        /// Like the whole class, they are ordered alphabetically by key.
        /// </summary>
        internal static string CFCBoxToolBoxItem_Description
        {
            get { return Get("CFCBoxToolBoxItem_Description"); }
        }

        internal static string CFCBoxToolBoxItem_Name
        {
            get { return Get("CFCBoxToolBoxItem_Name"); }
        }

        internal static string CFCCommandCategory_Description
        {
            get { return Get("CFCCommandCategory_Description"); }
        }

        internal static string CFCCommandCategory_Name
        {
            get { return Get("CFCCommandCategory_Name"); }
        }

        internal static string CFCCommentToolBoxItem_Description
        {
            get { return Get("CFCCommentToolBoxItem_Description"); }
        }

        internal static string CFCCommentToolBoxItem_Name
        {
            get { return Get("CFCCommentToolBoxItem_Name"); }
        }

        internal static string CFCComposerToolBoxItem_Description
        {
            get { return Get("CFCComposerToolBoxItem_Description"); }
        }

        internal static string CFCComposerToolBoxItem_Name
        {
            get { return Get("CFCComposerToolBoxItem_Name"); }
        }

        internal static string CFCControlpointPointerToolBoxItem_Description
        {
            get { return Get("CFCControlpointPointerToolBoxItem_Description"); }
        }

        internal static string CFCControlpointPointerToolBoxItem_Name
        {
            get { return Get("CFCControlpointPointerToolBoxItem_Name"); }
        }

        internal static string CFCInputPinToolBoxItem_Description
        {
            get { return Get("CFCInputPinToolBoxItem_Description"); }
        }

        internal static string CFCInputPinToolBoxItem_Name
        {
            get { return Get("CFCInputPinToolBoxItem_Name"); }
        }

        internal static string CFCInputToolBoxItem_Description
        {
            get { return Get("CFCInputToolBoxItem_Description"); }
        }

        internal static string CFCInputToolBoxItem_Name
        {
            get { return Get("CFCInputToolBoxItem_Name"); }
        }

        internal static string CFCJumpToolBoxItem_Description
        {
            get { return Get("CFCJumpToolBoxItem_Description"); }
        }

        internal static string CFCJumpToolBoxItem_Name
        {
            get { return Get("CFCJumpToolBoxItem_Name"); }
        }

        internal static string CFCLabelToolBoxItem_Description
        {
            get { return Get("CFCLabelToolBoxItem_Description"); }
        }

        internal static string CFCLabelToolBoxItem_Name
        {
            get { return Get("CFCLabelToolBoxItem_Name"); }
        }

        internal static string CFCMethodEditorFactory_Description
        {
            get { return Get("CFCMethodEditorFactory_Description"); }
        }

        internal static string CFCMethodEditorFactory_Name
        {
            get { return Get("CFCMethodEditorFactory_Name"); }
        }

        internal static string CFCOutputPinToolBoxItem_Description
        {
            get { return Get("CFCOutputPinToolBoxItem_Description"); }
        }

        internal static string CFCOutputPinToolBoxItem_Name
        {
            get { return Get("CFCOutputPinToolBoxItem_Name"); }
        }

        internal static string CFCOutputToolBoxItem_Description
        {
            get { return Get("CFCOutputToolBoxItem_Description"); }
        }

        internal static string CFCOutputToolBoxItem_Name
        {
            get { return Get("CFCOutputToolBoxItem_Name"); }
        }

        internal static string CFCPOUEditorFactory_Description
        {
            get { return Get("CFCPOUEditorFactory_Description"); }
        }

        internal static string CFCPOUEditorFactory_Name
        {
            get { return Get("CFCPOUEditorFactory_Name"); }
        }

        internal static string CFCPageToolBoxItem_Description
        {
            get { return Get("CFCPageToolBoxItem_Description"); }
        }

        internal static string CFCPageToolBoxItem_Name
        {
            get { return Get("CFCPageToolBoxItem_Name"); }
        }

        internal static string CFCPointerToolBoxItem_Description
        {
            get { return Get("CFCPointerToolBoxItem_Description"); }
        }

        internal static string CFCPointerToolBoxItem_Name
        {
            get { return Get("CFCPointerToolBoxItem_Name"); }
        }

        internal static string CFCPropertyEditorFactory_Description
        {
            get { return Get("CFCPropertyEditorFactory_Description"); }
        }

        internal static string CFCPropertyEditorFactory_Name
        {
            get { return Get("CFCPropertyEditorFactory_Name"); }
        }

        internal static string CFCReturnToolBoxItem_Description
        {
            get { return Get("CFCReturnToolBoxItem_Description"); }
        }

        internal static string CFCReturnToolBoxItem_Name
        {
            get { return Get("CFCReturnToolBoxItem_Name"); }
        }

        internal static string CFCSelectorToolBoxItem_Description
        {
            get { return Get("CFCSelectorToolBoxItem_Description"); }
        }

        internal static string CFCSelectorToolBoxItem_Name
        {
            get { return Get("CFCSelectorToolBoxItem_Name"); }
        }

        internal static string CFCSinkConnectionMarkToolBoxItem_Description
        {
            get { return Get("CFCSinkConnectionMarkToolBoxItem_Description"); }
        }

        internal static string CFCSinkConnectionMarkToolBoxItem_Name
        {
            get { return Get("CFCSinkConnectionMarkToolBoxItem_Name"); }
        }

        internal static string CFCSourceConnectionMarkToolBoxItem_Description
        {
            get { return Get("CFCSourceConnectionMarkToolBoxItem_Description"); }
        }

        internal static string CFCSourceConnectionMarkToolBoxItem_Name
        {
            get { return Get("CFCSourceConnectionMarkToolBoxItem_Name"); }
        }

        internal static string CFCTransitionEditorFactory_Description
        {
            get { return Get("CFCTransitionEditorFactory_Description"); }
        }

        internal static string CFCTransitionEditorFactory_Name
        {
            get { return Get("CFCTransitionEditorFactory_Name"); }
        }

        /// <summary>
        /// Single keys such as this one have no _Name or _Description partner. The getter returns
        /// the stored text unchanged, so any placeholders in the value are left for the caller to
        /// fill.
        /// </summary>
        internal static string ChangedSourceConnectionName
        {
            get { return Get("ChangedSourceConnectionName"); }
        }

        internal static string ClearControlpointsCommand_Description
        {
            get { return Get("ClearControlpointsCommand_Description"); }
        }

        internal static string ClearControlpointsCommand_Name
        {
            get { return Get("ClearControlpointsCommand_Name"); }
        }

        /// <summary>
        /// The collision texts are looked up like all others; each read returns the text for
        /// whichever UI culture is current at that moment.
        /// </summary>
        internal static string CollisionsDetectedText
        {
            get { return Get("CollisionsDetectedText"); }
        }

        /// <summary>
        /// Returns the text stored under the key Color. As a member of Strings it is reached
        /// through the class name, so it does not clash with the System.Drawing type of the same
        /// name in files that import both.
        /// </summary>
        internal static string Color
        {
            get { return Get("Color"); }
        }

        internal static string ConnectSelectedPinsCommand_Description
        {
            get { return Get("ConnectSelectedPinsCommand_Description"); }
        }

        internal static string ConnectSelectedPinsCommand_Name
        {
            get { return Get("ConnectSelectedPinsCommand_Name"); }
        }

        internal static string ConnectedPinInfoMessage
        {
            get { return Get("ConnectedPinInfoMessage"); }
        }

        internal static string ConnectionMarkCommand_Description
        {
            get { return Get("ConnectionMarkCommand_Description"); }
        }

        internal static string ConnectionMarkCommand_Name
        {
            get { return Get("ConnectionMarkCommand_Name"); }
        }

        internal static string CreateControlpointCommand_Description
        {
            get { return Get("CreateControlpointCommand_Description"); }
        }

        internal static string CreateControlpointCommand_Name
        {
            get { return Get("CreateControlpointCommand_Name"); }
        }

        internal static string CreateElementGroupCommand_Description
        {
            get { return Get("CreateElementGroupCommand_Description"); }
        }

        internal static string CreateElementGroupCommand_Name
        {
            get { return Get("CreateElementGroupCommand_Name"); }
        }

        internal static string Datatype
        {
            get { return Get("Datatype"); }
        }

        internal static string EditPageSizeCommand_Description
        {
            get { return Get("EditPageSizeCommand_Description"); }
        }

        internal static string EditPageSizeCommand_Name
        {
            get { return Get("EditPageSizeCommand_Name"); }
        }

        internal static string EditWorkingSheetCommand_Description
        {
            get { return Get("EditWorkingSheetCommand_Description"); }
        }

        internal static string EditWorkingSheetCommand_Name
        {
            get { return Get("EditWorkingSheetCommand_Name"); }
        }

        internal static string EnterThePageDescriptionHere
        {
            get { return Get("EnterThePageDescriptionHere"); }
        }

        internal static string EnterThePageNameHere
        {
            get { return Get("EnterThePageNameHere"); }
        }

        internal static string EnterYourCommentHere
        {
            get { return Get("EnterYourCommentHere"); }
        }

        /// <summary>
        /// The key and the property name are identical, so a search for the property also finds the
        /// resource entry it depends on.
        /// </summary>
        internal static string EnumValueRepresentsRawValue
        {
            get { return Get("EnumValueRepresentsRawValue"); }
        }

        internal static string ErrorCollisionInGroupMultiple
        {
            get { return Get("ErrorCollisionInGroupMultiple"); }
        }

        internal static string ErrorCollisionInGroupSingle
        {
            get { return Get("ErrorCollisionInGroupSingle"); }
        }

        internal static string ExplicitAdvancedRoutingInfoText
        {
            get { return Get("ExplicitAdvancedRoutingInfoText"); }
        }

        /// <summary>
        /// The key is passed exactly as spelled here and must match the resource entry character
        /// for character. Changing the spelling in only one of the two places makes the lookup
        /// return null.
        /// </summary>
        internal static string ExplictRoutingCommand_Description
        {
            get { return Get("ExplictRoutingCommand_Description"); }
        }

        internal static string ExplictRoutingCommand_Name
        {
            get { return Get("ExplictRoutingCommand_Name"); }
        }

        internal static string FillTheRoutingTableFirst_Text
        {
            get { return Get("FillTheRoutingTableFirst_Text"); }
        }

        internal static string FlowValuesCannotBeForcedOrWritten
        {
            get { return Get("FlowValuesCannotBeForcedOrWritten"); }
        }

        internal static string InitialValue
        {
            get { return Get("InitialValue"); }
        }

        /// <summary>
        /// The Invalid* texts and the PageSize*Range texts below are returned raw. Any number or
        /// range placed into them must be supplied by the caller, since Get does no formatting.
        /// </summary>
        internal static string InvalidHeight
        {
            get { return Get("InvalidHeight"); }
        }

        internal static string InvalidWidth
        {
            get { return Get("InvalidWidth"); }
        }

        internal static string InvalidXOffset
        {
            get { return Get("InvalidXOffset"); }
        }

        internal static string InvalidYOffset
        {
            get { return Get("InvalidYOffset"); }
        }

        internal static string More
        {
            get { return Get("More"); }
        }

        internal static string NoPageDescription
        {
            get { return Get("NoPageDescription"); }
        }

        internal static string NoPageName
        {
            get { return Get("NoPageName"); }
        }

        internal static string OptionEditor_Description
        {
            get { return Get("OptionEditor_Description"); }
        }

        internal static string OptionEditor_Name
        {
            get { return Get("OptionEditor_Name"); }
        }

        /// <summary>
        /// Each of the three range texts is a separate key. Changing one in the resources leaves
        /// the other two untouched.
        /// </summary>
        internal static string PageSizeHeightRange
        {
            get { return Get("PageSizeHeightRange"); }
        }

        internal static string PageSizeMarginRange
        {
            get { return Get("PageSizeMarginRange"); }
        }

        internal static string PageSizeWidthRange
        {
            get { return Get("PageSizeWidthRange"); }
        }

        /// <summary>
        /// As with ExplictRoutingCommand, the key keeps the property's spelling exactly. Both must
        /// change together or the lookup returns null.
        /// </summary>
        internal static string ParamatersButtonText
        {
            get { return Get("ParamatersButtonText"); }
        }

        internal static string Parameter
        {
            get { return Get("Parameter"); }
        }

        /// <summary>
        /// Read afresh on every access like every text here, so a prompt shown after a UI culture
        /// change appears in the new language.
        /// </summary>
        internal static string PromptAutoConnect
        {
            get { return Get("PromptAutoConnect"); }
        }

        internal static string RemoveControlpointCommand_Description
        {
            get { return Get("RemoveControlpointCommand_Description"); }
        }

        internal static string RemoveControlpointCommand_Name
        {
            get { return Get("RemoveControlpointCommand_Name"); }
        }

        internal static string RemoveUnusedPinsCommand_Description
        {
            get { return Get("RemoveUnusedPinsCommand_Description"); }
        }

        internal static string RemoveUnusedPinsCommand_Name
        {
            get { return Get("RemoveUnusedPinsCommand_Name"); }
        }

        /// <summary>
        /// This key and ResetPinsForMultipleItems below stand alone rather than in _Name and
        /// _Description pairs, and are read the same way as every other text.
        /// </summary>
        internal static string RemoveUnusedPinsForMultipleItems
        {
            get { return Get("RemoveUnusedPinsForMultipleItems"); }
        }

        internal static string ResetPinsForMultipleItems
        {
            get { return Get("ResetPinsForMultipleItems"); }
        }

        internal static string SelectConnectedPinsCommand_Description
        {
            get { return Get("SelectConnectedPinsCommand_Description"); }
        }

        internal static string SelectConnectedPinsCommand_Name
        {
            get { return Get("SelectConnectedPinsCommand_Name"); }
        }

        internal static string SetExecutionOrderCommand_Description
        {
            get { return Get("SetExecutionOrderCommand_Description"); }
        }

        internal static string SetExecutionOrderCommand_Name
        {
            get { return Get("SetExecutionOrderCommand_Name"); }
        }

        internal static string ShowNextCollisionText
        {
            get { return Get("ShowNextCollisionText"); }
        }

        /// <summary>
        /// Returned without formatting like the other texts; any placeholders the stored value may
        /// contain are filled elsewhere.
        /// </summary>
        internal static string SomeSettingsOutOfRange
        {
            get { return Get("SomeSettingsOutOfRange"); }
        }

        /// <summary>
        /// Reading Strings.Type returns a string, not a System.Type. The member name only matters
        /// inside this class, where it hides the type name.
        /// </summary>
        internal static string Type
        {
            get { return Get("Type"); }
        }

        internal static string UngroupElementsCommand_Description
        {
            get { return Get("UngroupElementsCommand_Description"); }
        }

        internal static string UngroupElementsCommand_Name
        {
            get { return Get("UngroupElementsCommand_Name"); }
        }

        internal static string UnlockConnection_Description
        {
            get { return Get("UnlockConnection_Description"); }
        }

        internal static string UnlockConnection_Name
        {
            get { return Get("UnlockConnection_Name"); }
        }

        /// <summary>
        /// Reads the key Value. Within these getters the name refers only to the resource key, not
        /// to any language keyword.
        /// </summary>
        internal static string Value
        {
            get { return Get("Value"); }
        }

        /// <summary>
        /// To add a text, add a resource entry and a property here whose key string equals its
        /// property name, following the same pattern as every property above.
        /// </summary>
        internal static string WrongFont
        {
            get { return Get("WrongFont"); }
        }
    }
}
