/*
 * Serves the editor's localized texts. One resource manager is built on first use from the
 * resources embedded in this class's assembly under the name
 * "PELTELOR.ElreVia.UnitConversionEditor.Strings", and it is kept for later reads. Each property
 * looks up its own key anew on every read, passing the shared Culture. So changing Culture affects
 * all later reads, and a key the resources lack yields null rather than an exception.
 */
namespace PELTELOR.ElreVia.UnitConversionEditor
{
    /// <summary>
    /// The editor's strings (Strings.resx), as the resource designer gives them.
    /// </summary>
    internal class Strings
    {
        /// <summary>
        /// Null until ResourceManager is first read; from then on it holds the one manager that all
        /// lookups share.
        /// </summary>
        private static System.Resources.ResourceManager s_resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is created lazily, so it is only built if a text is actually read.
                // Later reads return the same instance.
                if (s_resourceMan == null)
                    s_resourceMan = new System.Resources.ResourceManager("PELTELOR.ElreVia.UnitConversionEditor.Strings", typeof(Strings).Assembly);
                return s_resourceMan;
            }
        }

        /// <summary>
        /// When this is null, the ResourceManager.GetString calls use the thread's current UI
        /// culture. Setting it makes every property below answer in that culture instead.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture { get; set; }

        internal static string UnitConversion
        {
            // The key passed to GetString matches the property name here and in every property
            // below, so renaming a resource entry means renaming the string literal too.
            get { return ResourceManager.GetString("UnitConversion", Culture); }
        }

        internal static string UnitConversionDescription
        {
            get { return ResourceManager.GetString("UnitConversionDescription", Culture); }
        }

        internal static string ColumnName
        {
            get { return ResourceManager.GetString("ColumnName", Culture); }
        }

        internal static string ColumnType
        {
            get { return ResourceManager.GetString("ColumnType", Culture); }
        }

        internal static string ColumnSetting
        {
            get { return ResourceManager.GetString("ColumnSetting", Culture); }
        }

        internal static string ColumnCondBase
        {
            get { return ResourceManager.GetString("ColumnCondBase", Culture); }
        }

        /// <summary>
        /// The editor adds ":" to this text and uses it as the label of the condition panel when a
        /// conversion has a language condition.
        /// </summary>
        internal static string ConditionLanguage
        {
            get { return ResourceManager.GetString("ConditionLanguage", Culture); }
        }

        /// <summary>
        /// The editor adds ":" to this text and uses it as the condition panel's label for a
        /// variable condition, which is the case in which the "=" sign and the value box are shown.
        /// </summary>
        internal static string ConditionVariable
        {
            get { return ResourceManager.GetString("ConditionVariable", Culture); }
        }

        /// <summary>
        /// Used as the header of the condition-value column in the switchable conversion table.
        /// </summary>
        internal static string ColumnCondValue
        {
            get { return ResourceManager.GetString("ColumnCondValue", Culture); }
        }

        internal static string OnlyFactor
        {
            get { return ResourceManager.GetString("OnlyFactor", Culture); }
        }

        internal static string OnlyOffset
        {
            get { return ResourceManager.GetString("OnlyOffset", Culture); }
        }

        internal static string OffsetAndFactor
        {
            get { return ResourceManager.GetString("OffsetAndFactor", Culture); }
        }

        internal static string BaseAndTargetRange
        {
            get { return ResourceManager.GetString("BaseAndTargetRange", Culture); }
        }

        internal static string Factor
        {
            get { return ResourceManager.GetString("Factor", Culture); }
        }

        internal static string Offset
        {
            get { return ResourceManager.GetString("Offset", Culture); }
        }

        internal static string BaseStartValue
        {
            get { return ResourceManager.GetString("BaseStartValue", Culture); }
        }

        internal static string BaseEndValue
        {
            get { return ResourceManager.GetString("BaseEndValue", Culture); }
        }

        internal static string TargetStartValue
        {
            get { return ResourceManager.GetString("TargetStartValue", Culture); }
        }

        internal static string TargetEndValue
        {
            get { return ResourceManager.GetString("TargetEndValue", Culture); }
        }

        internal static string message_factor
        {
            get { return ResourceManager.GetString("message_factor", Culture); }
        }

        internal static string message_offset
        {
            get { return ResourceManager.GetString("message_offset", Culture); }
        }

        internal static string message_offsetAndFactor
        {
            get { return ResourceManager.GetString("message_offsetAndFactor", Culture); }
        }

        internal static string message_range
        {
            get { return ResourceManager.GetString("message_range", Culture); }
        }

        internal static string Switchable
        {
            get { return ResourceManager.GetString("Switchable", Culture); }
        }

        /// <summary>
        /// Used as the header of the switchable table's first column, which offers the object's
        /// conversion names as a fixed choice.
        /// </summary>
        internal static string ColumnConversion
        {
            get { return ResourceManager.GetString("ColumnConversion", Culture); }
        }

        internal static string message_switchable
        {
            get { return ResourceManager.GetString("message_switchable", Culture); }
        }

        /// <summary>
        /// Read like the others at each access, so it follows the current Culture as well.
        /// </summary>
        internal static string message_switchcondition
        {
            get { return ResourceManager.GetString("message_switchcondition", Culture); }
        }
    }
}
