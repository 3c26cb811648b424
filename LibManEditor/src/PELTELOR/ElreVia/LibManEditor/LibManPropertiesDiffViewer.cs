/*
 * Shows two library items' properties side by side in a read-only dialog whose only button closes
 * it. Initialize fills the left and right columns independently: the namespace and default
 * resolution come from the item itself, the check boxes from its extended attributes, and the
 * parameter text from GetParameterValuesString.
 */
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.OnlineHelp;
using System.Linq;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.LibManEditor
{
    using PELTELOR.ElreVia.LibManObject;
    using PELTELOR.ElreVia.Utilities;

    /// <summary>
    /// Diff viewer to show differences between two properties of library items.
    /// </summary>
    [AssociatedOnlineHelpTopic("elrevia.chm::/_fenvavel_cmd_project_compare.htm")]
    [AssociatedOnlineHelpTopic("core.filecommands.file.chm::/project_compare.htm")]
    public partial class LibManPropertiesDiffViewer : Form
    {

        /// <summary>
        /// The controls keep their resource defaults until Initialize fills them.
        /// </summary>
        public LibManPropertiesDiffViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize the two lists.
        /// </summary>
        /// <param name="lmiLeft">Library item for left panels, use <c>null</c> for none.</param>
        /// <param name="stLeftLabel">Label for left panels, use <c>null</c> for default.</param>
        /// <param name="lmiRight">Library item for right panels, use <c>null</c> for none.</param>
        /// <param name="stRightLabel">Label for right panels, use <c>null</c> for default.</param>
        internal void Initialize(ILibManItem lmiLeft, string stLeftLabel, ILibManItem lmiRight, string stRightLabel)
        {
            // A null label keeps the caption loaded from resources, so callers only pass text when
            // they want to replace it.
            if (stLeftLabel != null)
            {
                _leftLabelTextBox.Text = stLeftLabel;
            }
            // A null item leaves every left-hand field as it is, so the dialog can show a single
            // side.
            if (lmiLeft != null)
            {
                // The extended attributes are read once and supply all five check-box flags below.
                var leftExtendedLMIAttributes = ExtendedLibManItemAttributes.CreateFromItem(lmiLeft);
                _leftNamespaceTextBox.Text = lmiLeft.Namespace;
                // Only placeholder items have a default resolution; any other item shows an empty
                // box.
                _leftDefaultResolutionTextBox.Text = (lmiLeft is IPlaceholderLibManItem) ? ((IPlaceholderLibManItem)lmiLeft).DefaultResolution : string.Empty;
                _leftPublishSymbolsInContainerCheckBox.Checked = leftExtendedLMIAttributes.PublishSymbolsInContainer;
                _leftQualifiedAccessOnlyCheckBox.Checked = leftExtendedLMIAttributes.QualifiedOnly;
                _leftOptionalCheckBox.Checked = leftExtendedLMIAttributes.Optional;
                _leftHideWhenReferencedAsDependencyCheckBox.Checked = leftExtendedLMIAttributes.HideWhenReferencedAsDependency;
                _leftSystemLibraryCheckBox.Checked = leftExtendedLMIAttributes.SystemLibrary;
                _leftParameterValuesTextBox.Text = GetParameterValuesString(lmiLeft);
            }
            // The right side follows the same rules as the left: a null label keeps the default
            // caption and a null item leaves the fields untouched.
            if (stRightLabel != null)
            {
                _rightLabelTextBox.Text = stRightLabel;
            }
            if (lmiRight != null)
            {
                var rightExtendedLMIAttributes = ExtendedLibManItemAttributes.CreateFromItem(lmiRight);
                _rightNamespaceTextBox.Text = lmiRight.Namespace;
                _rightDefaultResolutionTextBox.Text = (lmiRight is IPlaceholderLibManItem) ? ((IPlaceholderLibManItem)lmiRight).DefaultResolution : string.Empty;
                _rightPublishSymbolsInContainerCheckBox.Checked = rightExtendedLMIAttributes.PublishSymbolsInContainer;
                _rightHideWhenReferencedAsDependencyCheckBox.Checked = rightExtendedLMIAttributes.HideWhenReferencedAsDependency;
                _rightQualifiedAccessOnlyCheckBox.Checked = rightExtendedLMIAttributes.QualifiedOnly;
                _rightOptionalCheckBox.Checked = rightExtendedLMIAttributes.Optional;
                _rightSystemLibraryCheckBox.Checked = rightExtendedLMIAttributes.SystemLibrary;
                _rightParameterValuesTextBox.Text = GetParameterValuesString(lmiRight);
            }
        }

        /// <summary>
        /// Returns an empty string when the item does not implement ILibManItem3 or has no
        /// parameter values. Otherwise each entry becomes one line of the form "key := value", and
        /// every line, the last included, ends with a line break. For example, key A with value 5
        /// gives "A := 5" followed by a newline.
        /// </summary>
        internal static string GetParameterValuesString(ILibManItem lmi)
        {
            if (!(lmi is ILibManItem3))
            {
                return string.Empty;
            }
            var parameterValues = ((ILibManItem3)lmi).GetParameterValues();
            if (parameterValues == null)
            {
                return string.Empty;
            }
            LStringBuilder lsb = new LStringBuilder();
            foreach (var item in parameterValues)
            {
                lsb.Append(item.Key);
                lsb.Append(" := ");
                lsb.Append(item.Value.ToString());
                lsb.AppendLine();
            }
            return lsb.ToString();
        }
    }
}
