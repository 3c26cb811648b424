using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
    /// <summary>
    /// Renders cells of <see cref="LibraryNameTreeTableViewRenderer"/>-columns.
    /// </summary>
    internal class LibraryNameTreeTableViewRenderer : ITreeTableViewRenderer
    {
        public static readonly LibraryNameTreeTableViewRenderer Singleton;

        private static readonly Image s_imageManagedLibrary;
        private static readonly Image s_imageUnavailableLibrary;
        private static readonly Image s_imageUnavailableOptionalLibrary;
        private static readonly Image s_imageUnlicensedLibrary;
        private static readonly Image s_imageTamperedLibrary;
        private static readonly Image s_imageSignedLibrary;
        private static readonly Image s_imageSignedLibraryIncludingDeps;
        private static readonly Image s_imageSignedLegacyLibrary;
        private static readonly Image s_imageNotYetAvailable;

        /// <summary>
        /// All icons are converted to bitmaps once, so every draw call reuses the same images. A
        /// missing resource would make the type initializer throw, and the renderer would then be
        /// unusable.
        /// </summary>
        static LibraryNameTreeTableViewRenderer()
        {
            Singleton = new LibraryNameTreeTableViewRenderer();

            Icon iconManagedLibrary = APEnvironment.Engine.ResourceManager.GetIcon(typeof(LibraryTreeNode), "PELTELOR.ElreVia.LibManEditor.Resources.ManagedLibrary.ico");
            Icon iconUnavailable = APEnvironment.Engine.ResourceManager.GetIcon(typeof(LibraryTreeNode), "PELTELOR.ElreVia.LibManEditor.Resources.UnavailableLibrary.ico");
            Icon iconUnavailableOptional = APEnvironment.Engine.ResourceManager.GetIcon(typeof(LibraryTreeNode), "PELTELOR.ElreVia.LibManEditor.Resources.UnavailableOptionalLibrary.ico");
            Icon iconUnlicensed = APEnvironment.Engine.ResourceManager.GetIcon(typeof(LibraryTreeNode), "PELTELOR.ElreVia.LibManEditor.Resources.UnlicensedLibrary.ico");
            Icon iconTampered = APEnvironment.Engine.ResourceManager.GetIcon(typeof(LibraryTreeNode), "PELTELOR.ElreVia.LibManEditor.Resources.TamperedLibrary.ico");
            Icon iconSigned = APEnvironment.Engine.ResourceManager.GetIcon(typeof(LibraryTreeNode), "PELTELOR.ElreVia.LibManEditor.Resources.SignedLibrary.ico");
            Icon iconSignedIncludingDeps = APEnvironment.Engine.ResourceManager.GetIcon(typeof(LibraryTreeNode), "PELTELOR.ElreVia.LibManEditor.Resources.SignedLibWithDeps.ico");
            Icon iconSignedLegacy = APEnvironment.Engine.ResourceManager.GetIcon(typeof(LibraryTreeNode), "PELTELOR.ElreVia.LibManEditor.Resources.SignedLegacyLibrary.ico");
            Icon iconReload = APEnvironment.Engine.ResourceManager.GetIcon(typeof(LibraryTreeNode), "PELTELOR.ElreVia.LibManEditor.Resources.TryToReload.ico");

            s_imageManagedLibrary = Bitmap.FromHicon(iconManagedLibrary.Handle);
            s_imageUnavailableLibrary = Bitmap.FromHicon(iconUnavailable.Handle);
            s_imageUnavailableOptionalLibrary = Bitmap.FromHicon(iconUnavailableOptional.Handle);
            s_imageUnlicensedLibrary = Bitmap.FromHicon(iconUnlicensed.Handle);
            s_imageTamperedLibrary = Bitmap.FromHicon(iconTampered.Handle);
            s_imageSignedLibrary = Bitmap.FromHicon(iconSigned.Handle);
            s_imageSignedLibraryIncludingDeps = Bitmap.FromHicon(iconSignedIncludingDeps.Handle);
            s_imageSignedLegacyLibrary = Bitmap.FromHicon(iconSignedLegacy.Handle);
            s_imageNotYetAvailable = Bitmap.FromHicon(iconReload.Handle);
        }

        private LibraryNameTreeTableViewRenderer()
        {
        }

        public void DrawCell(TreeTableViewNode node, int nColumnIndex, Graphics g)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            if (g == null)
            {
                throw new ArgumentNullException("g");
            }

            TreeTableView view = node.View;
            if (view == null)
            {
                throw new ArgumentException("The node is not associated with a view.");
            }

            // Cells holding anything other than LibraryTreeNodeData are left blank, with no icon,
            // text or underline.
            LibraryTreeNodeData library = node.CellValues[nColumnIndex] as LibraryTreeNodeData;
            if (library != null)
            {
                // Preliminary solution as there are editable columns. We could use the editable
                // area to force them to align but they are not editable by the user after all.
                Rectangle rect = node.GetBounds(nColumnIndex, CellBoundsPortion.Largest);
                Image image = StateToImage(library);
                if (image != null)
                {
                    // The icon is skipped when the cell is not wider than the icon plus 4 pixels.
                    // With 16-pixel icons a cell of 20 pixels or less shows no icon.
                    if (rect.Width > SystemInformation.SmallIconSize.Width + 4)
                    {
                        g.DrawImageUnscaled(image, rect.Left + 2, rect.Top + (rect.Height - SystemInformation.SmallIconSize.Height) / 2, SystemInformation.SmallIconSize.Width, SystemInformation.SmallIconSize.Height);
                    }
                }

                // The text area always starts after the icon slot, whether or not an icon was
                // drawn. With 16-pixel icons the text is shifted right by 22 pixels, matching
                // GetPreferredWidth.
                rect.X = rect.X + (SystemInformation.SmallIconSize.Width + 6);
                rect.Width = rect.Width - (SystemInformation.SmallIconSize.Width + 6);

                if (library.Info.NodeText != null && rect.Width > 0)
                {
                    // Filling with a transparent brush paints nothing visible. Whatever is already
                    // behind the text area stays as it is.
                    using (SolidBrush erase = new SolidBrush(Color.Transparent))
                    {
                        g.FillRectangle(erase, rect);
                    }

                    Color color = ((library.SystemLibrary) ? Color.Gray : Color.Black);
                    TextRenderer.DrawText(g, library.Info.NodeText, view.Font, rect, color, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
                }

                Rectangle errorRect = rect;
                // The text is measured between angle brackets and the width of "<>" is subtracted.
                // This includes the text's own padding while cancelling the fixed padding
                // TextRenderer adds. For example, 64 minus 12 gives an underline 52 pixels wide.
                errorRect.Width = TextRenderer.MeasureText("<" + library.Info.NodeText + ">", view.Font).Width - TextRenderer.MeasureText("<>", view.Font).Width;

                // The underline is drawn even when NodeText is null or the text area has zero
                // width. It may therefore extend past a truncated label.
                switch (library.Info.ErrorState)
                {
                    case LibraryErrorState.Error:
                        DrawWavyLine(g, Pens.Blue, errorRect);
                        break;
                    case LibraryErrorState.Tampered:
                        DrawWavyLine(g, Pens.Red, errorRect);
                        break;
                    case LibraryErrorState.DependencyError:
                        // A dependency error is underlined only while the node is collapsed. Once
                        // expanded, the failing child nodes carry their own marks.
                        if (!node.Expanded)
                        {
                            DrawWavyLine(g, Pens.Gray, errorRect);
                        }

                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Each 4-pixel step draws a short rise and a two-pixel fall within the bottom four rows of
        /// the rectangle. The last step can extend up to 3 pixels past the right edge.
        /// </summary>
        private void DrawWavyLine(Graphics g, Pen pen, Rectangle rect)
        {
            for (int nWaveOffset = rect.Left; nWaveOffset < rect.Right; nWaveOffset += 4)
            {
                g.DrawLine(pen, nWaveOffset, rect.Bottom - 3, nWaveOffset + 1, rect.Bottom - 4);
                g.DrawLine(pen, nWaveOffset + 1, rect.Bottom - 4, nWaveOffset + 3, rect.Bottom - 2);
            }
        }

        /// <summary>
        /// Maps the library state to its icon. Unknown or unrecognised states return null, and
        /// DrawCell then leaves the icon slot empty.
        /// </summary>
        private static Image StateToImage(LibraryTreeNodeData data)
        {
            LibraryInfo info = data.Info;
            switch (info.State)
            {
                case LibraryState.Available:
                    return s_imageManagedLibrary;
                case LibraryState.Unavailable:
                    return s_imageUnavailableLibrary;
                case LibraryState.UnavailableOptional:
                case LibraryState.UnavailableNotRequired:
                    return s_imageUnavailableOptionalLibrary;
                case LibraryState.Unlicensed:
                    return s_imageUnlicensedLibrary;
                case LibraryState.Tampered:
                    return s_imageTamperedLibrary;
                case LibraryState.SignedLegacy:
                    return s_imageSignedLegacyLibrary;
                case LibraryState.SignedWithCertificate:
                    // A signature with an untrusted self-signed or expired certificate is shown
                    // like an unsigned available library. The signed icons appear only for valid
                    // certificates.
                    if (data.HasUntrustedSelfSignedCertificate || data.HasExpiredCertificate)
                    {
                        return s_imageManagedLibrary;
                    }
                    else if (info.AtLeastOneUnsignedDependency)
                    {
                        return s_imageSignedLibrary;
                    }
                    else
                    {
                        return s_imageSignedLibraryIncludingDeps;
                    }
                case LibraryState.NotYetAvailable:
                    return s_imageNotYetAvailable;
                case LibraryState.Unknown:
                default:
                    return null;
            }
        }

        public Rectangle GetEditableArea(TreeTableViewNode node, int nColumnIndex, Graphics g)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            return node.GetBounds(nColumnIndex, CellBoundsPortion.Largest);
        }

        public int GetPreferredWidth(TreeTableViewNode node, int nColumnIndex, Graphics g)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            if (g == null)
            {
                throw new ArgumentNullException("g");
            }

            TreeTableView view = node.View;
            if (view == null)
            {
                throw new ArgumentException("The node is not associated with a view.");
            }

            LibraryTreeNodeData library = node.CellValues[nColumnIndex] as LibraryTreeNodeData;
            if ((library != null) && (!String.IsNullOrEmpty(library.Info.NodeText)))
            {
                // The 6 pixels match the icon-to-text offset used in DrawCell, so the preferred
                // width fits the icon slot plus the unpadded text.
                return TextRenderer.MeasureText(library.Info.NodeText, view.Font).Width + SystemInformation.SmallIconSize.Width + 6;
            }
            else
            {
                return SystemInformation.SmallIconSize.Width + 6;
            }
        }

        public string GetStringRepresentation(TreeTableViewNode node, int nColumnIndex)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            LibraryTreeNodeData library = node.CellValues[nColumnIndex] as LibraryTreeNodeData;
            if (library == null)
            {
                return String.Empty;
            }

            // This can return null when NodeText is null, whereas a non-library cell returns an
            // empty string.
            return library.Info.NodeText;
        }
    }

    /// <summary>
    /// Editor for cells of <see cref="LibraryNameTreeTableViewRenderer"/>-columns.
    /// </summary>
    internal class LibraryNameTreeTableViewEditor : ITreeTableViewEditor
    {
        /// <summary>
        /// The editor does nothing: no edit control is created and no value is accepted, so name
        /// cells are read-only.
        /// </summary>
        public static readonly LibraryNameTreeTableViewEditor Singleton = new LibraryNameTreeTableViewEditor();

        private LibraryNameTreeTableViewEditor()
        {
        }

        public object AcceptEdit(TreeTableViewNode node, Control control)
        {
            return null;
        }

        public Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
        {
            return null;
        }

        public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex)
        {
            return false;
        }
    }

    /// <summary>
    /// Renders cells of <see cref="LibraryNamespaceTreeTableViewRenderer"/>-columns.
    /// </summary>
    internal class LibraryNamespaceTreeTableViewRenderer : LabelTreeTableViewRenderer
    {
        private LibraryTreeModel _model;

        public LibraryNamespaceTreeTableViewRenderer(LibraryTreeModel model)
            : base(false)
        {
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            _model = model;
        }

        protected override Brush GetForeColorBrush(TreeTableViewNode node, int nColumnIndex)
        {
            // transform the node in the associated view to the node in the associated model
            LibraryTreeNode modelNode = node.View.GetModelNode(node) as LibraryTreeNode;
            // This assumes every model node is a LibraryTreeNode. Any other node type causes a
            // NullReferenceException here.
            if(modelNode.GetNodeData().SystemLibrary)
            {
                // A new brush is allocated on every call. Disposing it is left to the caller.
                return new SolidBrush(Color.Gray);
            }
            else
            {
                return new SolidBrush(Color.Black);
            }
        }
    }

    /// <summary>
    /// Renders cells of <see cref="LibraryEffectiveVersionTreeTableViewRenderer"/>-columns.
    /// </summary>
    internal class LibraryEffectiveVersionTreeTableViewRenderer : LabelTreeTableViewRenderer, ITreeTableViewRenderer2
    {
        private LibraryTreeModel _model;

        public LibraryEffectiveVersionTreeTableViewRenderer(LibraryTreeModel model)
            : base(false)
        {
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            _model = model;
        }

        protected override Brush GetForeColorBrush(TreeTableViewNode node, int nColumnIndex)
        {
            // transform the node in the associated view to the node in the associated model
            LibraryTreeNode modelNode = node.View.GetModelNode(node) as LibraryTreeNode;

            if (modelNode.GetNodeData().SystemLibrary)
            {
                return new SolidBrush(Color.Gray);
            }
            else
            {
                return new SolidBrush(Color.Black);
            }
        }

        #region implementation of ITreeTableViewRenderer2
        public override int GetPreferredWidth(TreeTableViewNode node, int nColumnIndex, Graphics g)
        {
            if (NeedsTooltip(node, nColumnIndex))
            {
                // The 20 extra pixels leave room for the 18-pixel info icon that DrawCell places
                // at the right edge.
                return base.GetPreferredWidth(node, nColumnIndex, g) + 20;
            }
            else
            {
                return base.GetPreferredWidth(node, nColumnIndex, g);
            }
        }

        public override void DrawCell(TreeTableViewNode node, int nModelColumnIndex, Graphics g)
        {
            base.DrawCell(node, nModelColumnIndex, g);
            if (NeedsTooltip(node, nModelColumnIndex))
            {
                // The icon is positioned from the node's overall bounds, not the cell bounds, so
                // it is right-aligned to node.Bounds.
                Rectangle rect = node.Bounds;

                rect.X = rect.Right - 18;
                rect.Width = 18;
                // The icon is centred vertically only when it is shorter than the row. Otherwise
                // it is top-aligned and may be clipped.
                if (Strings.Info.Height < rect.Height)
                {
                    int y = (rect.Height - Strings.Info.Height) / 2;
                    rect.Y += y;
                }
                g.DrawImageUnscaled(Strings.Info, rect);
            }
        }

        /// <summary>
        /// Drawing and width both key off whether the model node has tooltip text for this column.
        /// A view node that does not map to a LibraryTreeNode never gets the marker.
        /// </summary>
        public bool NeedsTooltip(TreeTableViewNode node, int nColumnIndex)
        {
            LibraryTreeNode treeNode = node.View.GetModelNode(node) as LibraryTreeNode;
            return treeNode != null && treeNode.GetToolTipText(nColumnIndex) != null;
        }
        #endregion
    }

    /// <summary>
    /// Information about a library used by the library manager.
    /// </summary>
    public class LibraryInfo
    {
        /// <summary>
        /// The name of the library as displayed in the library tree.
        /// </summary>
        public string DisplayName
        {
            get;
            private set;
        }

        /// <summary>
        /// The state of the library.
        /// </summary>
        public LibraryState State
        {
            get;
            private set;
        }

        /// <summary>
        /// The error state of the library.
        /// </summary>
        public LibraryErrorState ErrorState
        {
            get;
            set;
        }

        /// <summary>
        /// Whether the library has at least one unsigned dependency. This value may only have
        /// a meaningful value, when the library state is <see cref="LibraryState.SignedWithCertificate"/>.
        /// </summary>
        public bool AtLeastOneUnsignedDependency
        {
            get;
            set;
        }

        /// <summary>
        /// The text displayed in the library tree.
        /// </summary>
        public string NodeText
        {
            get;
            private set;
        }

        /// <summary>
        /// The version of the library that should be used.
        /// </summary>
        public string EffectiveVersion
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns a dictionary which maps between device guids and version strings specific to these devices.
        /// </summary>
        public System.Collections.Generic.IDictionary<System.Guid, string> ResolutionByDevice
        {
            get;
            private set;
        }

        public bool ExplicitlyRedirected
        {
            get;
            private set;
        }

        /// <summary>
        /// Whether this instance has children. Should be <c>false</c> here.
        /// </summary>
        public bool HasChildren
        {
            get;
            set;
        }

        /// <summary>
        /// Whether this library is defined in the "Library pool". This value is required to determine whether
        /// this library may be deleted from the project afterwards.
        /// </summary>
        /// <remarks>This field is never an output, instead, it is rather the input value for updating everything.</remarks>
        public bool LibInPool
        {
            get;
            private set;
        }

        /// <summary>
        /// Constructs a new instance of the class.
        /// </summary>
        /// <param name="displayName">The name of the library as displayed in the library tree.</param>
        /// <param name="state">The state of the library.</param>
        /// <param name="nodeText">The text displayed in the library tree.</param>
        /// <param name="effectiveVersion">The version of the library that is used.</param>
        /// <param name="resolutionByDevice">A mapping between device guids and version
        /// strings specific to these devices, or <c>null</c> if no device guid has been
        /// explicitly referenced.</param>
        /// <param name="explicitlyRedirected"><c>true</c> if this library is explicitly
        /// redirected by a resolution element, <c>false</c> otherwise</param>
        /// <param name="bInPool"><c>true</c> if this library is defined in the library pool, <c>false</c> otherwise</param>        
        public LibraryInfo(string displayName, LibraryState state, string nodeText, string effectiveVersion,
            System.Collections.Generic.IDictionary<System.Guid, string> resolutionByDevice, bool explicitlyRedirected, bool bInPool)
        {
            this.DisplayName = displayName;
            this.State = state;
            this.NodeText = nodeText;
            this.EffectiveVersion = effectiveVersion;
            // ResolutionByDevice is never null. A null argument becomes an empty dictionary, so
            // callers can enumerate it without checking.
            this.ResolutionByDevice = resolutionByDevice ?? new System.Collections.Generic.Dictionary<System.Guid, string>();
            this.ExplicitlyRedirected = explicitlyRedirected;
            this.LibInPool = bInPool;
        }
    }

    /// <summary>
    /// Model class holding information about an individual library version which is available
    /// for download. Aggregates the items returned by <see cref="LibraryDownloadUrlProvider"/>.
    /// </summary>
    /// <remarks>
    /// Multiple instances can be hold in a list to display all libraries to download within one list view.
    /// </remarks>
    public class LibraryDownloadItem
    {
        private LibraryDownloadState _downloadState;

        /// <summary>
        /// Initializes a new instance of the <see cref="LibraryDownloadItem"/> class.
        /// </summary>
        public LibraryDownloadItem() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="LibraryDownloadItem"/> class.
        /// </summary>
        /// <param name="title">The title of the library to download.</param>
        /// <param name="version">The version of the library to download.</param>
        /// <param name="company">The company of the library to download.</param>
        public LibraryDownloadItem(string title, string version, string company)
        {
            this.Title = title;
            this.Version = version;
            this.Company = company;
        }

        /// <summary>
        /// Triggered when the <see cref="DownloadState"/> property changes.
        /// </summary>
        public event EventHandler DownloadStateChanged;

        /// <summary>
        /// Returns detailed info about each download url of this library. So far this
        /// is returning information from <see cref="LibraryDownloadUrlProvider"/>,
        /// but it may be changed anytime.
        /// </summary>
        public ILibraryDownloadInfo[] DownloadInfo
        {
            // This property is not cached. Every read asks the provider again for this title,
            // version and company.
            get { return LibraryDownloadUrlProvider.Singleton.GetDownloadUrls(Title, Version, Company); }
        }

        /// <summary>
        /// Gets the title of the library.
        /// </summary>
        public string Title
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the version of the library.
        /// </summary>
        public string Version
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the company of the library.
        /// </summary>
        public string Company
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the current download state of this library.
        /// </summary>
        public LibraryDownloadState DownloadState
        {
            get { return _downloadState; }
            set
            {
                // Assigning the current value again does nothing, so DownloadStateChanged fires
                // only on a real change.
                if (value != _downloadState)
                {
                    _downloadState = value;
                    OnDownloadStateChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Fires the <see cref="DownloadStateChanged"/> event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected virtual void OnDownloadStateChanged(EventArgs e)
        {
            // The handler is read twice, so a subscriber removed between the null check and the
            // invocation can cause a NullReferenceException on another thread.
            if (DownloadStateChanged != null)
            {
                DownloadStateChanged(this, e);
            }
        }

        #region Misc

        /// <summary>
        /// Compares titles, versions and companies of both instances for identity.
        /// </summary>
        public override bool Equals(object obj)
        {
            LibraryDownloadItem other = obj as LibraryDownloadItem;
            if (other == null)
            {
                return false;
            }

            // Title, version and company are compared ignoring case. "Foo, 1.0 (X)" therefore
            // equals "foo, 1.0 (x)".
            return
                string.Equals(this.Title, other.Title, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(this.Version, other.Version, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(this.Company, other.Company, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the hashcode of the result of <see cref="ToString"/>().
        /// </summary>
        public override int GetHashCode()
        {
            // The hash comes from ToString and ignores case, matching Equals, so items that are
            // equal ignoring case get the same hash code.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(ToString());
        }

        /// <summary>
        /// Returns title, version and company.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}, {1} ({2})", Title, Version, Company);
        }

        #endregion
    }
}
