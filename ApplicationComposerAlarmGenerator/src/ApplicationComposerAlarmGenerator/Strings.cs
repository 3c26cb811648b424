/*
 * Exposes the alarm generator's localized texts as static read-only properties, each fetching its
 * string by key from one shared resource manager over this assembly's
 * ApplicationComposerAlarmGenerator.Strings resources. Nothing is cached per property: every read
 * calls GetString again. Because GetString without a culture argument uses the current UI culture,
 * a culture change shows up on the next read.
 */
namespace ApplicationComposerAlarmGenerator
{
    /// <summary>The texts of the alarm generator (Strings.resx).</summary>
    internal static class Strings
    {
        /// <summary>
        /// Built once, when the class is first used. It finds the resources by base name in the
        /// assembly that defines Strings. If that base name does not match the embedded resource,
        /// each GetString call throws MissingManifestResourceException instead of returning a text.
        /// </summary>
        private static readonly global::System.Resources.ResourceManager s_resources = new global::System.Resources.ResourceManager("ApplicationComposerAlarmGenerator.Strings", typeof(Strings).Assembly);

        /// <summary>
        /// Each property passes its own name as the key. Renaming a property without renaming the
        /// resource entry leaves the old key in place, and the reverse leaves the property reading
        /// a key that no longer exists.
        /// </summary>
        internal static string Chk_Err_CannotFindParentAlarm_3 => s_resources.GetString("Chk_Err_CannotFindParentAlarm_3");

        /// <summary>
        /// GetString returns null, not an exception, when the key is missing from the resource set
        /// of the UI culture and from every fallback culture.
        /// </summary>
        internal static string Desc_Generator => s_resources.GetString("Desc_Generator");

        internal static string Err_AtLeastOneAlarmTypeSection => s_resources.GetString("Err_AtLeastOneAlarmTypeSection");

        internal static string Err_CanNotFindInstanceAccesVar_2 => s_resources.GetString("Err_CanNotFindInstanceAccesVar_2");

        internal static string Err_CouldNotCreateFolder_1 => s_resources.GetString("Err_CouldNotCreateFolder_1");

        internal static string Err_CouldNotCreateGVL_2 => s_resources.GetString("Err_CouldNotCreateGVL_2");

        internal static string Err_CouldNotCreateInitializations_1 => s_resources.GetString("Err_CouldNotCreateInitializations_1");

        internal static string Err_HystOnlyIntsAllowed => s_resources.GetString("Err_HystOnlyIntsAllowed");

        internal static string Err_InstVarNotOfNeededType_3 => s_resources.GetString("Err_InstVarNotOfNeededType_3");

        internal static string Err_MissingAlarmClassTemp_1 => s_resources.GetString("Err_MissingAlarmClassTemp_1");

        internal static string Err_NotAllowedExpression => s_resources.GetString("Err_NotAllowedExpression");

        internal static string Err_NotSupportedVariableOrConstant_1 => s_resources.GetString("Err_NotSupportedVariableOrConstant_1");

        internal static string Err_NotTextListEntryParsable => s_resources.GetString("Err_NotTextListEntryParsable");

        internal static string Err_OnlyOneAlarmTypeSection => s_resources.GetString("Err_OnlyOneAlarmTypeSection");

        /// <summary>
        /// This text and the next are read on every access like the rest, so the resources must
        /// hold entries under these exact key strings.
        /// </summary>
        internal static string Err_PleaseInsertACAlarming => s_resources.GetString("Err_PleaseInsertACAlarming");

        internal static string Err_PleaseInsertModuleBase => s_resources.GetString("Err_PleaseInsertModuleBase");

        internal static string Err_ProblemsPreparingExpression_1 => s_resources.GetString("Err_ProblemsPreparingExpression_1");

        internal static string Err_UnableCreateClasses => s_resources.GetString("Err_UnableCreateClasses");

        internal static string Err_UnableCreateGroup => s_resources.GetString("Err_UnableCreateGroup");

        internal static string Err_UnableCreateStorage => s_resources.GetString("Err_UnableCreateStorage");

        internal static string Err_UnableToAddNotifiables => s_resources.GetString("Err_UnableToAddNotifiables");

        internal static string Err_UnableToCreateALC => s_resources.GetString("Err_UnableToCreateALC");

        internal static string Err_UnableToCreateSetAlarms => s_resources.GetString("Err_UnableToCreateSetAlarms");

        internal static string Err_UnableToCreateVisu => s_resources.GetString("Err_UnableToCreateVisu");

        internal static string Err_WrongStorageTemp => s_resources.GetString("Err_WrongStorageTemp");

        internal static string Flags_AlarmCall => s_resources.GetString("Flags_AlarmCall");

        internal static string Name_Generator => s_resources.GetString("Name_Generator");

        internal static string Wrn_ModuleCallsParentButToplevel_1 => s_resources.GetString("Wrn_ModuleCallsParentButToplevel_1");

        internal static string Wrn_NotImplementsModAlarmItf_2 => s_resources.GetString("Wrn_NotImplementsModAlarmItf_2");

        /// <summary>
        /// The key must match the resource entry exactly. Changing one side only makes this
        /// property return null.
        /// </summary>
        internal static string Wrn_TextEntryNotFound_1 => s_resources.GetString("Wrn_TextEntryNotFound_1");
    }
}
