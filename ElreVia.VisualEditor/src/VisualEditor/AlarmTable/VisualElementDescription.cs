#region

using System.Drawing;

#endregion

namespace PELTELOR.ElreVia.VisualEditor.AlarmTable
{
    /// <summary>
    /// An immutable element-type entry for the dialog's combo box. Equality is by reference, which
    /// SelectVisualElement relies on.
    /// </summary>
    public sealed class VisualElementDescription
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VisualElementDescription"/> class.
        /// </summary>
        /// <param name="icon">The icon.</param>
        /// <param name="stIECTypeName">The IEC type name.</param>
        /// <param name="stDisplayName">The display name.</param>
        internal VisualElementDescription(Icon icon, string stIECTypeName, string stDisplayName)
        {
            _icon = icon;
            _stIECTypeName = stIECTypeName;
            _stDisplayName = stDisplayName;
        }

        internal Icon Icon
        {
            get { return _icon; }
        }

        internal string IECTypeName
        {
            get { return _stIECTypeName; }
        }

        internal string DisplayName
        {
            get { return _stDisplayName; }
        }

        private Icon _icon;
        private string _stIECTypeName;
        private string _stDisplayName;
    }
}
