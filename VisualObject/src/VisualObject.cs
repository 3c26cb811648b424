using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualObject
{
	/// <summary>
	/// Severity levels of visualization errors.
	/// </summary>
	[TypeGuid("{4952EE3C-8F36-46f5-ABAE-3BF6430AA461}")]
    public enum VisualErrorSeverity : uint
    {
        /// <summary>
        /// Not yet defined.
        /// </summary>
        [ReleasedEnumMember]
        NotYetDefined = 0x00,
        /// <summary>
        /// Activate checks for errors that result in application termination.
        /// </summary>
        [ReleasedEnumMember]
        FatalError = 0x01,
        /// <summary>
        /// Activate checks for other errors.
        /// </summary>
        [ReleasedEnumMember]
        Error = 0x02,
        /// <summary>
		/// Activate checks for warnings.
        /// </summary>
        [ReleasedEnumMember]
        Warning = 0x04,
        /// <summary>
        /// Activate checks for informations.
        /// </summary>
        [ReleasedEnumMember]
        Information = 0x08,
        /// <summary>
        /// Show only for target visu.
        /// </summary>
        [ReleasedEnumMember]
        ShowOnlyForTargetVisu = 0x10
    };

    /// <summary>
    /// Flags that specify which constructs are not allowed in visualization texts.
    /// </summary>
    [Flags]
    public enum VisualizationChecks : ulong
    {
        /// <summary>
        /// No checks.
        /// </summary>
        [ReleasedEnumMember]
        DontGenerateErrors = 0x0,
        /// <summary>
        /// Check for variable array accesses.
        /// </summary>
        [ReleasedEnumMember]
        NonConstantArrayAccess = 0x1,
        /// <summary>
        /// Check for variable pointer accesses.
        /// </summary>
        [ReleasedEnumMember]
        PointerUsed = 0x2,
        /// <summary>
        /// Check for variable reference accesses.
        /// </summary>
        [ReleasedEnumMember]
        ReferenceUsed = 0x4,
        /// <summary>
		/// Check for calls in actions.
        /// </summary>
        [ReleasedEnumMember]
        CallUsed = 0x8,
        /// <summary>
        /// Check for direct addresses as variable addresses.
        /// </summary>
        [ReleasedEnumMember]
        DirectAddressUsed = 0x10,
        /// <summary>
        /// Check for constants defined in library global variable lists.
        /// </summary>
        [ReleasedEnumMember]
        LibraryGlobalVariablesUsed = 0x20,
		/// <summary>
		/// Check for alarm elements.
		/// </summary>
		[ReleasedEnumMember]
		AlarmElementUsed = 0x40,
		/// <summary>
        /// Perform all checks.
        /// </summary>
        [ReleasedEnumMember]
        All = 0xFFFFFFFFFFFFFFFF
    }

    /// <summary>
    /// Specifies how the visualization window should be sized.
    /// </summary>
    [TypeGuid("{C37FE731-4F69-4d98-82FE-4F9AEFBE200D}")]
    public enum VisualClientSizeMode : uint
    {
        /// <summary>
        /// Specifies that the client size should be detected automatically.
        /// </summary>
        [ReleasedEnumMember]
        AutoDetect = 0,
        /// <summary>
        /// Specifies that the client size should be specified by ClientHeight and ClientWidth attributes.
        /// </summary>
        [ReleasedEnumMember]
        Specified = 1
    }

    /// <summary>
    /// Specifies how the visualization element should be sized.
    /// </summary>
    [TypeGuid("{34718B76-91F6-43de-8C65-B77E0B1EE621}")]
    public enum VisualVisuSizeMode : uint
    {
        /// <summary>
        /// Specifies that the visualization size should be detected automatically.
        /// </summary>
        [ReleasedEnumMember]
        AutoDetect = 0,
        /// <summary>
        /// Specifies that the visualization size should be detected automatically. The background image size (if any) overrides the detected size of the visualization.
        /// </summary>
        [ReleasedEnumMember]
        AutoDetectWithBgImage = 1,
        /// <summary>
        /// Specifies that the visualization size should be specified by VisuHeight and VisuWidth attributes.
        /// </summary>
        [ReleasedEnumMember]
        Specified = 2
    }

    /// <summary>
    /// Specifies how a visualization is used.
    /// </summary>
    public enum VisualUsageType : uint
    {
        /// <summary>
        /// Used as a visualization.
        /// </summary>
        [ReleasedEnumMember]
        Visualization = 0,
        /// <summary>
        /// Used as a dialog.
        /// </summary>
        [ReleasedEnumMember]
        Dialog = 1,
        /// <summary>
        /// Used as a numeric keypad.
        /// </summary>
        [ReleasedEnumMember]
        NumKeypad = 2
    }

    /// <summary>
    /// Scales used to specify timespans.
    /// </summary>
    [StorageVersion("3.5.2.0"), TypeGuid("{58D66555-1558-40F4-A380-3A4EA48199C6}")]
    public enum TimeUnit
    {
        /// <summary>
        /// Value 0 is Second, not None, so a zero or unset stored value reads as seconds; None sits
        /// at 3 after the real scales.
        /// </summary>
        [ReleasedEnumMember]
        Second = 0,
        /// <summary>
        /// The scales keep their order from smallest to largest, Second, Minute and Hour, with each
        /// step being a factor of sixty.
        /// </summary>
        [ReleasedEnumMember]
        Minute = 1,
        /// <summary>
        /// The stored type carries a StorageVersion attribute, so renumbering or reordering these
        /// members would change how saved projects read back.
        /// </summary>
        [ReleasedEnumMember]
        Hour = 2,
        /// <summary>
        /// None is the last member so that the three real scales keep their values; any new scale
        /// must not take the number 3.
        /// </summary>
        [ReleasedEnumMember]
        None = 3
    }

    /// <summary>
    /// Specifies how user data bitmaps are handled in webvisualization
    /// </summary>
    public enum VisuUserDataDownload
    {
        /// <summary>
        /// Specifies that each bitmap is sent to client.
        /// </summary>
        [ReleasedEnumMember]
        Always = 0,
        /// <summary>
        /// Specifies that bitmaps are never sent at all.
        /// </summary>
        [ReleasedEnumMember]
        Never = 1,
        /// <summary>
        /// Specifies that user has individual options for each bitmap size
        /// </summary>
        [ReleasedEnumMember]
        Ask = 2
    }

	/// <summary>
	/// Specifies how visu objects are created on the client.
	/// </summary>
	[TypeGuid("{2D005429-AE01-4f1e-B2EF-8C7B0DE49C60}")]
	public enum VisualizationClientInstantiationBehaviour
	{
        /// <summary>
        /// Default-Verhalten wird verwendet (Alle Adapter für Visu-Objekte instantiiert).
        /// </summary>
		[ReleasedEnumMember]
		UseDefault = 0,
        /// <summary>
        /// Visu-Objekte werden explizit aktiviert.
        /// </summary>
		[ReleasedEnumMember]
		Activated = 1,
        /// <summary>
        /// Visu-Objekte werden explizit deaktiviert.
        /// </summary>
		[ReleasedEnumMember]
		Deactivated = 2
	}
}
