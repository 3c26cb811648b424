/*
 * Represents a font setting of a trace axis in the compare view. It holds a plain font descriptor,
 * a font description with style and color, or a named style font. The constructor picks the
 * displayed value and the configuration entry from whichever arguments are given. GetString
 * formats that value as semicolon-separated text, and EqualsFlat compares contents only when both
 * nodes hold a plain descriptor. AssignValue writes a font value back to the time axis or the
 * common Y axis of the packet found by GetPacketToModify.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.VisualElem.Trace.Compare.AssignmentDescription;
using PELTELOR.ElreVia.VisualPaintCommands;

namespace PELTELOR.ElreVia.VisualElem.Trace.Compare.Nodes
{
    /// <summary>
    /// Stellt einen IFontDesc oder IFontDescription in Compare View dar.
    /// </summary>
    internal sealed class FontDescEditableDiffNode : EditableDiffNode
    {
        /// <summary>
        /// Einzelnoch der IFontDesc.
        /// </summary>
        private IFontDesc _fontDesc;

        /// <summary>
        /// Einzelnoch der IFontDescription.
        /// </summary>
        private IFontDescription _fontDescription;

        /// <summary>
        /// Einzelnoch der INamedFontDescription.
        /// </summary>
        private INamedFontDescription _namedFontDescription;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="provider">Contentprovider.</param>
        /// <param name="fontDesc">IFontDesc.</param>
        /// <param name="fontDescription">IFontDescription.</param>
        /// <param name="namedFontDescription">INamedFontDescription.</param>
        /// <param name="assignmentDescription">Assignment Description.</param>
        internal FontDescEditableDiffNode(IDiffGenericContentProviderBase provider, IFontDesc fontDesc, IFontDescription fontDescription, INamedFontDescription namedFontDescription, IAssignmentDescription assignmentDescription)
            : this(-1, provider, fontDesc, fontDescription, namedFontDescription, assignmentDescription)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="iElemId">VisuElementId des VisuElems dem das Trace-Objekt zugeordnet ist. Kann auch -1 sein.</param>
        /// <param name="provider">Contentprovider.</param>
        /// <param name="fontDesc">IFontDesc.</param>
        /// <param name="fontDescription">IFontDescription.</param>
        /// <param name="namedFontDescription">INamedFontDescription.</param>
        /// <param name="assignmentDescription">Assignment Description.</param>
        internal FontDescEditableDiffNode(int iElemId, IDiffGenericContentProviderBase provider, IFontDesc fontDesc, IFontDescription fontDescription, INamedFontDescription namedFontDescription, IAssignmentDescription assignmentDescription)
            : base(iElemId, provider, (fontDesc==null? (object)fontDescription : fontDesc), ConfigurationEntry.Undefined, assignmentDescription)
        {
            // All three inputs are kept. The base constructor received a provisional value and the
            // Undefined entry, and the lines below replace both.
            _fontDesc = fontDesc;
            _fontDescription = fontDescription;
            _namedFontDescription = namedFontDescription;

            // A named style font takes precedence. When it is given it becomes the value and the
            // entry is StyleFont, even if the other two are also set. Otherwise the entry is Font,
            // and the plain descriptor is preferred over the description.
            if (namedFontDescription==null)
            {
                _eConfigurationEntry = ConfigurationEntry.Font;
                if (fontDesc!=null)
                    _value = fontDesc;
                else
                    _value = fontDescription;
            }
            else
            {
                _eConfigurationEntry = ConfigurationEntry.StyleFont;
                _value = namedFontDescription;
            }
        }

        /// <summary>
        /// See <see cref="EditableDiffNode.GetString"/>.
        /// </summary>
        public override string GetString()
        {
            // For a plain descriptor the text is the name and the size cast to int. The style
            // flags are added only when the descriptor supports flags and they are non-zero, so an
            // unstyled font shows as Name;Size.
            if (_value is IFontDesc)
            {
                IFontDesc fontDesc = (IFontDesc) _value;
                IFontDesc2 fontDesc2 = fontDesc as IFontDesc2;
                if (fontDesc2==null)
                    return String.Format("{0};{1}", fontDesc.Name, (int)fontDesc.Size);

                if (fontDesc2.Flags==0U)
                    return String.Format("{0};{1}", fontDesc.Name, (int)fontDesc.Size);

                FontStyleFlags fontStyleFlags = (FontStyleFlags)fontDesc2.Flags;  // FontStyleFlags == IFontDesc2.Flags, s.IFontDesc2.cs
                return String.Format("{0};{1};{2}", fontDesc2.Name, (int)fontDesc2.Size, fontStyleFlags);
            }
            else if (_value is IFontDescription)
            {
                IFontDescription fontDescription = (IFontDescription) _value;

                // A non-zero additional font style replaces the normal style in the third field.
                // The fourth field is the color in both branches.
                if (fontDescription is IAdditionalFontStyle && ((IAdditionalFontStyle)fontDescription).AdditionalFontStyle!=0 )  // keine Angabe==0 (AdditionalFontStyle.NoAdditionalFontStyle)
                    return String.Format("{0};{1};{2};{3}", fontDescription.Name, fontDescription.Size, ((IAdditionalFontStyle)fontDescription).AdditionalFontStyle, fontDescription.Color);
                else
                    return String.Format("{0};{1};{2};{3}", fontDescription.Name, fontDescription.Size, fontDescription.Style, fontDescription.Color);
            }
            else if (_value is INamedFontDescription)
            {
                // A named style font shows only its localized name.
                return ((INamedFontDescription)_value).LocalizedName;
            }
            // A value of any other kind falls back to the base text. A null value fails every type
            // test above and so shows as an empty string.
            return base.GetString();
        }

        /// <summary>
        /// See <see cref="EditableDiffNode.EqualsFlat"/>.
        /// </summary>
        public override bool EqualsFlat(IDiffGenericNode other)
        {
            FontDescEditableDiffNode node = other as FontDescEditableDiffNode;
            if (node==null)
                return false;   // andere Klasse

            // If neither node holds a plain descriptor, the nodes are reported equal without
            // comparing contents. Two plain descriptors are equal when their GetString texts
            // match, that is, the same name, int size and flags.
            IFontDesc fontDesc_this = _value as IFontDesc;
            IFontDesc fontDesc_other = node._value as IFontDesc;
            if (fontDesc_this==null && fontDesc_other==null)
                return true;    // FontDescription
            else if (fontDesc_this!=null && fontDesc_other!=null)
                return GetString().Equals(node.GetString());    // IFontDesc
            else
                return false;   // Art der Zuweisung unterschiedlich
        }

        /// <summary>
        /// See <see cref="EditableDiffNode.AssignValue"/>.
        /// </summary>
        public override void AssignValue(IObject modifiableObject, object value)
        {
            // Only an axis description can target a font. Without a packet or such a description,
            // nothing is written.
            ITraceMgrPacket packet = GetPacketToModify(modifiableObject);
            IAxisSettings iAxisSettings = null;
            IAxisSettings3 iAxisSettings3 = null;

            IAxisSettingsAssignmentDescription assignmentDescription = _assignmentDescription as IAxisSettingsAssignmentDescription;
            if (assignmentDescription!=null && packet!=null && assignmentDescription!=null)
            {
                if (assignmentDescription.TimeAxis)
                    iAxisSettings = packet.Appearance.TimeAxis;
                else
                    iAxisSettings = packet.Appearance.YAxisCommon;

                iAxisSettings3 = iAxisSettings as IAxisSettings3;
            }

            // Both interface versions are required, even for a plain descriptor, which is written
            // through IAxisSettings alone.
            if (iAxisSettings!=null && iAxisSettings3!=null)
            {
                switch (_eConfigurationEntry)
                {
                    case ConfigurationEntry.Font:
                    case ConfigurationEntry.StyleFont:
                        // The runtime type of value picks the property, not the entry. A plain
                        // descriptor sets Font, a named description sets StyleFont, and any other
                        // value is not assigned.
                        if (value is IFontDesc)
                            iAxisSettings.Font = (IFontDesc) value;
                        else if (value is INamedFontDescription)
                            iAxisSettings3.StyleFont = (INamedFontDescription) value;
                        break;
                }
            }
        }
    }   // FontDescEditableDiffNode
}
