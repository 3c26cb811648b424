/*
 * Paints a visualization's element list onto a GDI+ Graphics surface for the offline editor. The
 * layers are a device image, a background color and bitmap, a shaded area outside the target
 * display, a dot grid, and then each element from a cached paint command stream. Paint and
 * PaintScaled both go through Paint2, which uses the override object's element list when one is
 * set. Paint2 also keeps a stack of meta object GUIDs so that a visualization drawn inside itself
 * gets a marker instead of endless recursion. Element streams come from DrawVisualElement through
 * a lazily built OfflinePaintHelper and are stored per element in the nested PaintingCache, which
 * the Invalidate methods clear, trim or mark. Initialize or SetElementToPaint must supply an
 * element list first, because Paint2 returns false while it is null.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisualPaintCommands;
using PELTELOR.ElreVia.VisualEditor.OfflinePainting;
using PELTELOR.ElreVia.VisualStyles;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PELTELOR.ElreVia.ImagePool;

namespace PELTELOR.ElreVia.VisualEditor
{
    /// <summary>
    /// Editor-side renderer that turns visual elements into offline paint command streams, executes
    /// them, and exposes the scaling transformation to paint commands through the
    /// transforming-renderer members.
    /// </summary>
    [TypeGuid("{B383568C-993A-4E2E-9E63-DE47EB704BE9}")]
    [StorageVersion("3.3.0.0")]
    public class OfflineRenderer : BaseRenderer, IOfflineEditorRenderer2, IOfflineEditorRenderer, ITransformingRenderer2, ITransformingRenderer, IVisuUsageChecker, IVisualizationRenderer
    {
        /// <summary>
        /// Element list painted when no override object is set; while it is null, Paint2 paints
        /// nothing at all.
        /// </summary>
        IVisualElemList _elements;

        /// <summary>
        /// Visual object whose meta object GUID is pushed onto the recursion stack when no override
        /// object is active.
        /// </summary>
        IVisualObject _vo;


        /// <summary>
        /// True only while PaintScaled runs; it suppresses the device image at the start of Paint2,
        /// the target frame and the grid, and puts scaled painters into top-level mode.
        /// </summary>
        bool _toplevelScaledPainting;
        /// <summary>
        /// Display rectangle from the last PaintScaled call, passed on to
        /// ScaledElementPainterFactory for every element.
        /// </summary>
        Rectangle _displayRect;

        /// <summary>
        /// Cached style background color; Color.Empty means it has not been looked up yet, and
        /// InvalidatePaintCacheAndStyles resets it to that state.
        /// </summary>
        Color _bgColorStyle = Color.Empty;
        /// <summary>
        /// Parent GUID of the top-level object, filled in by DetermineParentObject.
        /// </summary>
        Guid _parentGuid = Guid.Empty;
        TransformationHelper _transformation = new TransformationHelper();
        NotInstalledElementsReporting _missingElementsReporting =
                        new NotInstalledElementsReporting();

        /// <summary>
        /// Style-dependent properties for scaled elements; DetermineParentObject sets its style
        /// context and InvalidatePaintCacheAndStyles clears its style.
        /// </summary>
        ScaledElementPropertiesCache _scaledElementsPropertiesCache =
                        new ScaledElementPropertiesCache();
        /// <summary>
        /// Project handle captured in DetermineParentObject; the paint helper and
        /// TopLevelProjectHandle use it instead of the current handle.
        /// </summary>
        int _originalProjectHandle;

        /// <summary>
        /// When set, its element list, meta object GUID and size replace those of the top-level
        /// object during painting, and ObjectGuid reports its GUID.
        /// </summary>
        IVisualObject _overridePaintObject;
        private OfflinePaintHelper _paintHelper;
        /// <summary>
        /// When it has a value, this color replaces the style background color in Paint2, including
        /// the frame case where no style color would be filled.
        /// </summary>
        private Color? _bgColorOverride;
        private IVisualElemTargetConstraint[] _targetConstraints;
        /// <summary>
        /// Grid dot brush, opaque black until PaintGrid replaces it with the inverted style
        /// background color.
        /// </summary>
        private SolidBrush _brushGrid = new SolidBrush(Color.FromArgb(255, 0, 0, 0));
        TemporaryUngroupingInfo _ungroupingInfo = new TemporaryUngroupingInfo();

        /// <summary>
        /// Editor that is invalidated after a cache update; it stays null with the parameterless
        /// constructor.
        /// </summary>
        private VisualEditor _visualEditor;
        private PaintingCache _paintCache = new PaintingCache();
        /// <summary>
        /// Ensures the recursion error message is added to the message storage only once per
        /// renderer instance, however often the marker is drawn.
        /// </summary>
        private bool _errAlreadyDisp;


        /// <summary>
        /// When true, Paint2 skips the recursion check, so an object already on the paint stack is
        /// painted again.
        /// </summary>
        private bool _artificialToplevelFrame;

        /// <summary>
        /// GUIDs of the meta objects currently being painted, innermost on top; a GUID found here
        /// means a visualization is being painted inside itself.
        /// </summary>
        private Stack<Guid> _objInPaint = new Stack<Guid>();

        /// <summary>
        /// Leaves the editor reference null, so cache updates do not trigger an editor repaint.
        /// </summary>
        public OfflineRenderer()
            : base()
        {
        }

        public OfflineRenderer(VisualEditor visualEditor)
            : base()
        {
            _visualEditor = visualEditor;
            _errAlreadyDisp = false;
            _objInPaint.Clear();
        }

        /// <summary>
        /// Setting the constraints also drops the paint helper, so the next element render builds a
        /// helper with the new constraints and re-renders every element.
        /// </summary>
        internal IVisualElemTargetConstraint[] TargetConstraints
        {
            set
            {
                _targetConstraints = value;
                InvalidatePaintCacheAndStyles();
            }
        }

        /// <summary>
        /// Replaces the painted object and element list and clears the recursion stack; the project
        /// handle and object GUID used for styles stay as they were.
        /// </summary>
        public void SetElementToPaint(IVisualElemList visualElemList, IVisualObject visualObject)
        {
            _vo = visualObject;
            _elements = visualElemList;
            _objInPaint.Clear();
        }

        public override void ClearToBackground(System.Drawing.Rectangle rect)
        {
            Debug.Assert(false, "TODO");
        }
        public override void AddInvalidRect(System.Drawing.Rectangle rect)
        {
            Debug.Assert(false, "TODO");
        }
        public override void UnClipRect(System.Drawing.Rectangle rect)
        {
            Debug.Assert(false, "TODO");
        }

        public override void ClipRect(System.Drawing.Rectangle rect)
        {
            Debug.Assert(false, "TODO");
        }

        /// <summary>
        /// Pads the buffer to a multiple of 4 bytes, then appends the value little-endian. Example:
        /// with 1 byte already in the list, 0x12345678 adds three zero bytes and then 78 56 34 12.
        /// </summary>
        private void WriteDWord(List<byte> cmd, UInt32 val)
        {
            Align(cmd, 4);
            cmd.Add((byte)(val & 0x000000FF));
            cmd.Add((byte)((val & 0x0000FF00) >> 8));
            cmd.Add((byte)((val & 0x00FF0000) >> 16));
            cmd.Add((byte)((val & 0xFF000000) >> 24));
        }

        /// <summary>
        /// Pads the buffer to an even length, then appends the value low byte first.
        /// </summary>
        private void WriteWord(List<byte> cmd, UInt16 val)
        {
            Align(cmd, 2);
            cmd.Add((byte)(val & 0x00FF));
            cmd.Add((byte)((val & 0xFF00) >> 8));
        }

        /// <summary>
        /// Appends zero bytes until the count is a multiple of alignBase. Example: count 5 with
        /// base 4 gives 5 % 4 = 1, so 3 bytes are added and the count becomes 8; a count of 8 gets
        /// no padding.
        /// </summary>
        private void Align(List<byte> cmd, int alignBase)
        {
            int fillBytes = (cmd.Count % alignBase != 0)
                                ? alignBase - cmd.Count % alignBase
                                : 0;
            for (int i = 0; i < fillBytes; i++)
            {
                cmd.Add(0);
            }
        }

        /// <summary>
        /// Always reports an empty size.
        /// </summary>
        public override System.Drawing.Size Size
        {
            get
            {
                return Size.Empty;
            }
        }

        /// <summary>
        /// Draws the background bitmap at the origin at its natural image-pool size. The current
        /// scale factors are passed as raw bytes. A null or empty id draws nothing, and the command
        /// is executed at once rather than cached.
        /// </summary>
        public void PaintBackgroundBitmap(Graphics g, String stBitmapId)
        {
            if (stBitmapId != null && stBitmapId.Length > 0)
            {
                IVisualPaintCommandFactoryEx2 f = APEnvironment.CreateFirstVisualPaintCommandFactory();

                IVisualPaintCommand[] cmds = new IVisualPaintCommand[1];

                System.Drawing.Rectangle r = new Rectangle(0, 0, 0, 0);
                r.Size = GetImageSize(stBitmapId);

                byte[] rndX = BitConverter.GetBytes(_transformation.HorizontalScaleFactor);
                byte[] rndY = BitConverter.GetBytes(_transformation.VerticalScaleFactor);

                cmds[0] = f.CreateDrawBitmap(stBitmapId, r, 4u, (uint)Color.Black.ToArgb(), rndX, rndY);
                cmds[0].Execute(g, this);
            }
        }

        /// <summary>
        /// Builds a one-command stream that draws a fixed placeholder bitmap over the element's
        /// rectangle; it stands in for elements that cannot be rendered.
        /// </summary>
        private IOfflinePaintCommandStream CreateInvalidElement(IVisualElem elem)
        {
            Debug.Assert(elem != null, "");

            Rectangle rElem = new Rectangle();
            elem.GetRect(ref rElem, true, true);

            Guid invalidElemGuid = new Guid("{C14F2200-4A8E-4520-8730-3505CF19C4A6}");

            IVisualPaintCommand[] cmds = new IVisualPaintCommand[1];

            IVisualPaintCommandFactoryEx2 f = APEnvironment.CreateFirstVisualPaintCommandFactory();
            string st = invalidElemGuid.ToString();
            byte[] rndX = BitConverter.GetBytes(_transformation.HorizontalScaleFactor);
            byte[] rndY = BitConverter.GetBytes(_transformation.VerticalScaleFactor);

            cmds[0] = f.CreateDrawBitmap(st, rElem, 1u, 0, rndX, rndY);
            return new OfflinePaintCommandStream(cmds);
        }

        /// <summary>
        /// Looks the image up through the image pool search for the current project and ObjectGuid,
        /// so an override object's pools are searched while it is set. Returns Size.Empty for an
        /// empty id, a pool that is not found or a missing image.
        /// </summary>
        private Size GetImageSize(String stId)
        {
            if (stId != null && stId.Length > 0)
            {
                IImagePoolSearcher2 imagePoolSearcher
                    = APEnvironment.CreateImagePoolSearcher();
                imagePoolSearcher.Initialize(ProjectHandle, ObjectGuid, false);
                IImagePoolObject ipo = imagePoolSearcher.SearchForImagePool(stId);
                if (ipo != null)
                {
                    Image img = ipo.GetImageFromID(stId);
                    if (img != null)
                    {
                        return img.Size;
                    }
                }
            }
            return Size.Empty;
        }

        /// <summary>
        /// Returns the style's background color entry, or Color.Empty when there is no style, no
        /// entry, or an entry that is not a color. Paint2 and the frame and grid painters call it
        /// again on each paint.
        /// </summary>
        private Color GetBackgroundColorStyleEntry()
        {
            IVisualizationStyle vizStyle = Utilities.DeriveStyleCached(this.ProjectHandle, this.ObjectGuid);
            IVisualizationStyleEntry vizEntry = null;
            if(vizStyle != null)
            {
                vizStyle.TryGetEntry("Visualization-Background-Color", out vizEntry);
            }
            if (vizEntry != null && vizEntry.Type == VisualizationStyleEntryType.Color)
            {
                return (Color)vizEntry.Value;
            }
            return Color.Empty;
        }

        /// <summary>
        /// Plain editor painting, so the style background color is not suppressed as it is for
        /// frames.
        /// </summary>
        public override void Paint(Graphics g)
        {
            Paint2(g, false);
        }


        /// <summary>
        /// Reports the override object's GUID while one is set; the setter always writes the
        /// top-level GUID, so a set value only shows once the override is cleared.
        /// </summary>
        public override Guid ObjectGuid
        {
            get
            {
                if(_overridePaintObject != null)
                {
                    return _overridePaintObject.MetaObject.ObjectGuid;
                                                
                }		
                else
                {
                    return _objectGuid;
                }
            }
            set { _objectGuid = value; }
        }

        /// <summary>
        /// Paints background layers and then the elements. Returns true only when the elements were
        /// painted, and false when no list is set or recursion was detected. bFromFrame suppresses
        /// the style background fill.
        /// </summary>
        public bool Paint2(Graphics g, bool bFromFrame)
        {
            bool bIsPainted = false;
            if (_elements == null) return bIsPainted;
            IVisualElemList elements = _elements;

            if (_overridePaintObject != null)
            {
                elements = _overridePaintObject.VisualElemList;
            }

            // Background settings exist only when the list implements IVisualElemList3; otherwise
            // only the style or override color can fill the background.
            IVisualElemList3 vlelements3 = elements as IVisualElemList3;

            IBackgroundSettings bsold = vlelements3 != null ? (IBackgroundSettings)vlelements3.Background : null;

            Size sizeTargetDisplay = CachedTargetDisplaySize();

            // The device image is drawn first, underneath everything, and only for top-level
            // unscaled painting when a target display size is known.
            if ((_overridePaintObject == null)
                && (!_toplevelScaledPainting)
                && (_deviceImageRenderer != null)
                && (_deviceImageRenderer.ShowDeviceImage(false))
                && (sizeTargetDisplay != Size.Empty))
            {
                Size targetDisplaySize = CachedTargetDisplaySize();
                Rectangle rect = new Rectangle(0, 0, targetDisplaySize.Width, targetDisplaySize.Height);
                _deviceImageRenderer.DrawDeviceImageAndTransformOrigin(g, false, false, Rectangle.Empty,
                                                                       rect);
            }

            Rectangle rectComplete = Rectangle.Empty;

            // The first paint looks up the style color and falls back to white. After that the
            // cache is never Empty until the next invalidation, so the check below asks the style
            // again to find out whether a real color exists.
            if (_bgColorStyle == Color.Empty)
            {
                _bgColorStyle = GetBackgroundColorStyleEntry();
                if(_bgColorStyle == Color.Empty) //If we STILL don't have a color, we take white.
                {
                    _bgColorStyle = Color.White;
                }
            }
			
            Color bgcStyle = _bgColorStyle;
            // For frame content, or when a device image is shown and the style has no real color,
            // the style color is dropped, so nothing is filled unless the background settings ask
            // for a color.
            if((bFromFrame) ||
               (_deviceImageRenderer != null &&
                _deviceImageRenderer.ShowDeviceImage(false) &&
				GetBackgroundColorStyleEntry() == Color.Empty))/* No real style color -- use the default (white) one... */
            {
                bgcStyle = Color.Empty;
            }

            if(_bgColorOverride.HasValue)
            {
                bgcStyle = _bgColorOverride.Value;
            }

            // Fills only when the background settings request a color or a style or override color
            // remains. The area is the transformed size of the override object, or else the
            // visible clip bounds.
            if(((bsold != null) && bsold.UseBackgroundColor)
               || (bgcStyle != Color.Empty))
            {
                Color colBackCol;
                if(_overridePaintObject != null)
                {
                    Rectangle rectCurrentRect = CalculateCurrentVisuRectangle();
                    rectComplete = _transformation.TransformRectangleExact(rectCurrentRect);
                }
                else
                {
                    rectComplete = Rectangle.Round(g.VisibleClipBounds);
                }

                // Color precedence: a named color resolved through the style, then the ARGB value
                // stored in the settings, and only without settings color the style or override
                // color.
                if(bsold != null && bsold.UseBackgroundColor)
                {
                    //We try for the color entry:
                    IBackgroundSettings2 bs2Old = bsold as IBackgroundSettings2;
                    if(bs2Old != null &&
                        bs2Old.NamedBackgroundColor != null &&
                        NamedColorHelper.IsNamedColor(bs2Old.NamedBackgroundColor))
                    {
                        IVisualizationStyle vizStyle = Utilities.DeriveStyleCached(this.ProjectHandle, this.ObjectGuid);
                        object o = bs2Old.NamedBackgroundColor;
                        IVisualizationStyleEntry vizEntry;
                        // The named color is treated as an object array to obtain its canonical
                        // style entry name; if the style lacks that entry or it is not a color,
                        // the stored ARGB value is used.
                        if(vizStyle != null &&
                            vizStyle.TryGetEntry(NamedColorHelper.GetCanonicalName((object[])o), out vizEntry) &&
                            vizEntry.Type == VisualizationStyleEntryType.Color)
                        {
                            colBackCol = (Color)vizEntry.Value;
                        }
                        else
                        {
                            colBackCol = Color.FromArgb(bsold.BackgroundColor);
                        }
                    }
                    else
                    {
                        colBackCol = Color.FromArgb(bsold.BackgroundColor);
                    }
                }
                else
                {
                    colBackCol = bgcStyle;
                }
                Brush brush = new SolidBrush(colBackCol);
                g.FillRectangle(brush, rectComplete);
            }

            // The bitmap comes after the color fill, so it is drawn on top of it.
            if (bsold != null && bsold.UseBackgroundBitmap)
            {
                PaintBackgroundBitmap(g, bsold.BackgroundBitmapId);
            }

            // The target frame and grid only appear in top-level unscaled painting, and they
            // always cover the visible clip bounds, whatever area the background used.
            if ((_overridePaintObject == null)
                && (!_toplevelScaledPainting))
            {
                rectComplete = Rectangle.Round(g.VisibleClipBounds);
                PaintTargetSize(g, rectComplete);
                PaintGrid(g, rectComplete);
            }

            // The clipping region for the target display rectangle is set after the background,
            // frame and grid, and before the elements are painted.
            if ((_deviceImageRenderer != null)
                && (_deviceImageRenderer.ShowDeviceImage(false)))
            {
                Size targetDisplaySize = CachedTargetDisplaySize();
                if (targetDisplaySize != Size.Empty)
                {
                    Rectangle rect = new Rectangle(0, 0, targetDisplaySize.Width, targetDisplaySize.Height);

                    _deviceImageRenderer.SetClippingRegion(g, false, false, Rectangle.Empty,
                                                           rect);
                }
            }

            // Recursion means the meta object being painted is already on the stack, for example
            // when painting reaches this visualization again while it is still being painted.
            bool bIsRecursion = false;
            IMetaObject mo = null;
            if (_overridePaintObject != null)
            {
                mo = _overridePaintObject.MetaObject;
            }
            else if (_vo != null)
            {
                mo = _vo.MetaObject;
            }
            if ((mo != null) && (_objInPaint.Contains(mo.ObjectGuid)) &&
               !ArtificialToplevelFrame)
            {
                bIsRecursion = true;
            }
            if (!bIsRecursion)
            {
                // The GUID stays on the stack only while this object's elements are painted, so
                // nested Paint2 calls for the same object see it.
                if (mo != null)
                {
	                _objInPaint.Push(mo.ObjectGuid);
                }
                PaintElements(g, elements);
                if (mo != null)
                {
	                _objInPaint.Pop();
                }
                bIsPainted = true;
            }
            else
            {
                // Recursion marker: a white outline, a black outline one pixel inside it, a white
                // fill two pixels inside, and centered text in the remaining area.
                rectComplete = System.Drawing.Rectangle.Empty;
                if (_overridePaintObject != null)
                {
                    Rectangle rectCurrentRect =
                        CalculateCurrentVisuRectangle();
                    rectComplete = _transformation.TransformRectangleExact(rectCurrentRect);
                }
                else
                {
                    rectComplete = Rectangle.Round(g.VisibleClipBounds);
                }

                Pen p = new Pen(Color.White, 1);
                p.DashStyle = DashStyle.Solid;
                g.DrawRectangle(p, rectComplete);
                rectComplete.Inflate(-1, -1);
                p.Color = Color.Black;
                g.DrawRectangle(p, rectComplete);
                rectComplete.Inflate(-1, -1);
                SolidBrush sbTextBrush = new SolidBrush(Color.White);
                g.FillRectangle(sbTextBrush, rectComplete);
                sbTextBrush.Color = Color.Black;
                Font font = new Font("Arial", 10);
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                g.DrawString("RECURSION !!", font, sbTextBrush, rectComplete, sf);
                // mo is non-null here, because recursion is only detected for a non-null meta
                // object.
                if (!_errAlreadyDisp)
                {
                    _errAlreadyDisp = true;
                    string stError = string.Format(Strings.UpdatingElementError_Recursion,
                                                    mo.Name);
                    APEnvironment.MessageStorage.AddMessage(new VisualMessageCategory(),
                                                           new VisualMessage(Severity.Error,
                                                                             stError));
                }
            }
            return bIsPainted;
        }

        /// <summary>
        /// Shades the area of rect that lies outside the target display rectangle. Nothing is done
        /// when a device image is shown, or when the size is unknown and rect starts at
        /// non-negative coordinates; for a negative origin the default target size is used instead.
        /// </summary>
        private void PaintTargetSize(Graphics g, Rectangle rect)
        {
            if ((_deviceImageRenderer != null) &&
                (_deviceImageRenderer.ShowDeviceImage(false)))
            {
                return;
            }
            Size targetDisplaySize = CachedTargetDisplaySize();
            if (targetDisplaySize == Size.Empty)
            {
                if ((0 <= rect.X) && (0 <= rect.Y))
                {
                    return;
                }
                targetDisplaySize = DEFAULT_TARGET_SIZE;
            }

            Color bgc = GetBackgroundColorStyleEntry();
            if(bgc != Color.Empty)
            {
                // Inverts the background RGB and forces alpha to 0x88. Example: white 0xFFFFFFFF
                // inverts to 0x00000000, masking leaves 0, and OR gives 0x88000000, which is black
                // at alpha 136.
                int iInverted = ~bgc.ToArgb();
                //Make sure it's not noticable transparent:
                iInverted &= 0x00FFFFFF;
                iInverted |= unchecked((int)0x88000000);
                _brushTargetFrame = new SolidBrush(Color.FromArgb(iInverted));
            }
            else
            {
                // Without a style color, the frame uses opaque mid-gray.
                _brushTargetFrame = new SolidBrush(Color.FromArgb(255, 128, 128, 128));
            }
            Rectangle rectTarget = new Rectangle(0, 0,
                                                targetDisplaySize.Width,
                                                targetDisplaySize.Height);

            // Excluding the target rectangle leaves only the outside shaded; ResetClip then clears
            // the whole clip, including any clip the Graphics had on entry.
            g.ExcludeClip(rectTarget);
            g.FillRectangle(_brushTargetFrame, rect);
            g.ResetClip();
        }


        /// <summary>
        /// Draws one-pixel dots at multiples of the grid size across rect when the grid option is
        /// on and rect is not empty. Grid sizes below 10 are raised to 10.
        /// </summary>
        private void PaintGrid(Graphics g, Rectangle rect)
        {
			if (OptionHelper.GridVisible && !rect.IsEmpty)
			{
	            Color bgc = GetBackgroundColorStyleEntry();
	            if(bgc != Color.Empty)
	            {
	                // Inverts the background color and forces full opacity, for example white to
	                // opaque black; the new brush is kept for later paints.
	                int tmpColor = ~bgc.ToArgb();
	                tmpColor |= unchecked((int)0xFF000000); //can't reinterpret 0xFF000000 to int in Compact Framework...
	                _brushGrid = new SolidBrush(Color.FromArgb(tmpColor));
	            }

                int gridSize = OptionHelper.GridSize;
                if (gridSize < 10)
                {
                    gridSize = 10;
                }
				// Integer division snaps the start to a grid multiple, for example X = 25 with
				// size 10 gives 20. Division truncates toward zero, so X = -25 gives -20.
				int xStart = rect.X / gridSize * gridSize;
				int yStart = rect.Y / gridSize * gridSize;
				for (int x  = xStart; x < rect.X + rect.Width; x += gridSize)
				{
					for (int y = yStart; y < rect.Y + rect.Height; y += gridSize)
					{
						g.FillRectangle(_brushGrid, x, y, 1, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Array overload; it shares the IEnumerable loop below.
        /// </summary>
        internal bool PaintElements(Graphics g, IVisualElem[] elements)
        {
            Debug.Assert(elements != null);

            return PaintElements(g, (IEnumerable)elements);
        }

        /// <summary>
        /// Element-list overload; it shares the IEnumerable loop below.
        /// </summary>
        internal bool PaintElements(Graphics g, IVisualElemList elements)
        {
            Debug.Assert(elements != null);
            return PaintElements(g, (IEnumerable)elements);
        }

        /// <summary>
        /// True while the cache is empty, meaning the next paint renders every element from
        /// scratch.
        /// </summary>
        internal bool ShowWaitCursor
        {
            get { return _paintCache.Empty; }
        }

        /// <summary>
        /// Renders any element missing from the cache, then either lets a scaled painter handle it
        /// or executes its cached stream. Always returns true.
        /// </summary>
        private bool PaintElements(Graphics g, IEnumerable elements)
        {
            foreach (IVisualElem elem in elements)
            {
                // Every VisuFbGroup clears the whole cache as it is reached, so it and every
                // element after it in this pass are rendered again.
                if (elem.TypeName == "VisuFbGroup")
                {
                    _paintCache.Invalidate();
                }
                IOfflinePaintCommandStream pcs;
                // Cache miss: the element is rendered and stored. Add would throw on a duplicate
                // key, but it is only reached after a failed lookup.
                if (!_paintCache.TryGetPaintComands(elem, out pcs))
                {
                    pcs = DrawVisualElement(elem);
                    _paintCache.Add(elem, pcs);
                }
                bool isMarkedForUpdate;
                // An entry marked for update is rendered again, but the result is not stored; the
                // cached stream is what gets painted, and only PaintingCache.Update clears the
                // mark.
                if (_paintCache.TryGetMarkedForUpdate(elem, out isMarkedForUpdate))
                {
                    if (isMarkedForUpdate)
                    {
                        DrawVisualElement(elem);
                    }
                }

                /// We have to check, whether this element is a scalable one...
                ScaledPainter paintScaled =
                    ScaledElementPainterFactory.Create(this, _transformation,
                                            elem,
                                            _toplevelScaledPainting && (_overridePaintObject == null),
                                            _displayRect);
                // TabControl and GroupBox are always painted from their stream first, so when a
                // scaled painter also handles them they are drawn twice.
                if (elem.ElementName.Equals("TabControl") || elem.ElementName.Equals("GroupBox"))
                {
                    PaintElementToScreen(elem, pcs, g);
                }
                // An element the scaled painter handled skips default painting. A frame painter in
                // top-level scaled mode ends the loop, so later elements are not painted.
                if ((paintScaled != null) && paintScaled.PaintElement(g))
                {
                    /// Element was painted scaled. Is it a frame?
                    if ((paintScaled is FrameContentPainter) &&
                            ((FrameContentPainter)paintScaled).ToplevelScaledPainting)
                    {
                        break;
                    }
                    continue;
                }
                PaintElementToScreen(elem, pcs, g);
            }
            return true;
        }

        /// <summary>
        /// Executes the element's stream, honoring special painting flags. Order: pre-paint, then
        /// either the special replacement or the default stream, then post-paint.
        /// </summary>
        private void PaintElementToScreen(IVisualElem elem, IOfflinePaintCommandStream pcs, Graphics g)
        {
            Debug.Assert(elem != null, "elem != null");
            Debug.Assert(pcs != null, "pcs != null");
            Debug.Assert(g != null, "g != null");

            IVisualElemSpecialPainting special = elem as IVisualElemSpecialPainting;
            if (special == null || special.PaintMode == SpecialPaintMode.PaintDefault)
            {
                /// Paint element using paint stream directly.
                pcs.Execute(g, this);
                return;
            }

            Debug.Assert(special != null, "special != null");

            /// Special painting has to be done...
            if ((special.PaintMode & SpecialPaintMode.PreElementPaint) != 0)
            {
                special.Paint(SpecialPaintMode.PreElementPaint, g);
            }

            if ((special.PaintMode & SpecialPaintMode.ProhibitDefaultPaint) != 0)
            {
                special.Paint(SpecialPaintMode.ProhibitDefaultPaint, g);
            }
            else
            {
                /// Default painting is explicitly enabled.
                pcs.Execute(g, this);
            }

            if ((special.PaintMode & SpecialPaintMode.PostElementPaint) != 0)
            {
                special.Paint(SpecialPaintMode.PostElementPaint, g);
            }
        }

        /// <summary>
        /// Builds the paint stream for an element with the current scale factors. Elements that are
        /// not installed are reported and get the placeholder. Any exception becomes an error
        /// message plus the placeholder, so the remaining elements still paint.
        /// </summary>
        private IOfflinePaintCommandStream DrawVisualElement(IVisualElem elem)
        {
            try
            {
                if (!Utilities.IsElementInstalled(elem.TypeName))
                {
                    _missingElementsReporting.ReportMissing(elem.ElementName, ProjectHandle, ObjectGuid,
                                                    Severity.Error);
                    return CreateInvalidElement(elem);
                }
                SizeF relativePointFactor =
                                    new SizeF(_transformation.HorizontalScaleFactor,
                                              _transformation.VerticalScaleFactor);
                return PaintHelper.PaintElement(elem, relativePointFactor);
            }
            catch (Exception e)
            {
                string stError = string.Format(Strings.UpdatingElementError_Pattern,
                                        elem.TypeName,
                                        e.Message);
                APEnvironment.MessageStorage.AddMessage(new VisualMessageCategory(),
                                                       new VisualMessage(Severity.Error,
                                                                         stError));
                return CreateInvalidElement(elem);
            }
        }

        /// <summary>
        /// Area of the override object at the origin, before transformation; requires an override
        /// object to be set.
        /// </summary>
        private Rectangle CalculateCurrentVisuRectangle()
        {
            Debug.Assert(_overridePaintObject != null);
            return new Rectangle(new Point(0, 0), _overridePaintObject.Size);
        }

        /// <summary>
        /// Created on first use from the captured project handle and the top-level GUID, not
        /// ObjectGuid, so an override object does not change it; it is recreated after
        /// InvalidatePaintCacheAndStyles.
        /// </summary>
        private OfflinePaintHelper PaintHelper
        {
            get
            {
                if (_paintHelper == null)
                {
                    _paintHelper = new OfflinePaintHelper(_originalProjectHandle,
                                                          _objectGuid,
                                                          _targetConstraints,
                                                          this);
                }
                return _paintHelper;
            }
        }

        public IVisualObject OverrideVisualObjectToPaint
        {
            get { return _overridePaintObject; }
            set { _overridePaintObject = value; }
        }

        internal bool ArtificialToplevelFrame
        {
            get { return _artificialToplevelFrame; }
            set { _artificialToplevelFrame = value; }
        }

        internal ScaledElementPropertiesCache ScaledElementPropertiesCache
        { 
            get { return _scaledElementsPropertiesCache; }
        }


        /// <summary>
        /// Coordinate conversions delegate to the shared transformation, the same one whose scale
        /// factors feed the paint streams.
        /// </summary>
        public Rectangle TransformRectangle(Rectangle rectOrg)
        {
            return _transformation.TransformRectangle(rectOrg);
        }

        public Point[] TransformPoints(Point[] pointsOrg)
        {
            return _transformation.TransformPoints(pointsOrg);
        }

        public int TransformInt(int iOrg)
        {
            return _transformation.TransformInt(iOrg);
        }

        public double TransformDouble(double dOrg)
        {
            return _transformation.TransformDouble(dOrg);
        }

        public Guid RootVisuParentObjectGuid
        {
            get { return _parentGuid; }
        }

        /// <summary>
        /// Reads the parent GUID from the meta object stub, captures the current project handle,
        /// and points the scaled-properties cache at the style of this object. _projectHandle and
        /// _objectGuid must already be set.
        /// </summary>
        internal void DetermineParentObject()
        {
            IMetaObjectStub metaObject =
                        APEnvironment.ObjectMgr.GetMetaObjectStub(_projectHandle,
                                                        _objectGuid);
            _parentGuid = metaObject.ParentObjectGuid;
            _originalProjectHandle = _projectHandle;
            _scaledElementsPropertiesCache.SetStyleContext(_originalProjectHandle, _objectGuid);
        }


        /// <summary>
        /// Drops everything that depends on styles or constraints: all cached streams, scaled
        /// styles, the paint helper and the cached background color.
        /// </summary>
        internal void InvalidatePaintCacheAndStyles()
        {
            _paintCache.Invalidate();
            _scaledElementsPropertiesCache.InvalidateStyle();
            _paintHelper = null;     // Force create new paint helper...
            _bgColorStyle = Color.Empty;
        }

        /// <summary>
        /// Stores a freshly rendered stream for the element, clearing any update mark, and repaints
        /// the editor if there is one. A null element is ignored.
        /// </summary>
        internal void InvalidateAndUpdatePaintCache(IVisualElem elem, IOfflinePaintCommandStream pcs)
        {
            if (elem != null)
            {
                _paintCache.Update(elem, pcs);
                if (_visualEditor != null)
                {
                    _visualEditor.Invalidate();
                }
            }
        }

        /// <summary>
        /// For an HTML5 control whose position alone changed and which is cached, the cached stream
        /// is moved in place and not rendered again. Example: a size change from 100x50 to 200x50
        /// scales it by 2.0 and 1.0 around the new top-left corner.
        /// </summary>
        internal void InvalidatePaintCache(IVisualElem elem, bool positionOnly = false)
        {
            if (elem != null)
            {
                bool isHtml5Control = Utilities.IsHtml5Control(elem);
                IOfflinePaintCommandStream pcs;
                if (isHtml5Control && positionOnly == true
                    && _paintCache.TryGetPaintComands(elem, out pcs))
                {
                    Rectangle newRect = new Rectangle();
                    elem.GetRect(ref newRect, true, true);
                    var posibleCommand = pcs as IOfflinePositionablePaintCommand;
                    var rect = posibleCommand.SurroundingRectangle;
                    if (newRect.Width != rect.Width || newRect.Height != rect.Height)
                    {
                        var oldLocation = new Point(newRect.X, newRect.Y);
                        posibleCommand.Offset(newRect.X, newRect.Y);
                        posibleCommand.Scale(oldLocation,
                           newRect.Width * 1.0 / rect.Width,
                           newRect.Height * 1.0 / rect.Height);
                    }
                    else
                    {
                        posibleCommand.Offset(newRect.X, newRect.Y);
                    }

                    return;
                }
                // HTML5 controls already in the cache are only marked for update; other elements,
                // and uncached HTML5 controls, are removed so the next paint renders them.
                _paintCache.Invalidate(elem, isHtml5Control);
            }
        }

        internal void InvalidateTargetDisplaySize()
        {
            _bDetermineTargetDisplaySize = true;
        }

        internal TemporaryUngroupingInfo UngroupingInfo
        { 
            get { return _ungroupingInfo; } 
        }

        /// <summary>
        /// Top-level identity captured by DetermineParentObject; neither member changes while an
        /// override object is set.
        /// </summary>
        public int TopLevelProjectHandle
        {
            get { return this._originalProjectHandle; }
        }

        public Guid TopLevelObjectGuid
        {
            get { return this._objectGuid; }
        }

        #region IOfflineEditorRenderer Members

        /// <summary>
        /// Binds the renderer to a visual object's meta object and takes over its element list.
        /// Null throws ArgumentNullException and a non-visual object throws ArgumentException;
        /// project, GUID and parent are only set when the visual object has a meta object.
        /// </summary>
        public void Initialize(IMetaObject metaObjectToVisual)
        {
            if (metaObjectToVisual == null)
            {
                throw new ArgumentNullException("metaObjectToVisual");
            }

            _vo = metaObjectToVisual.Object as IVisualObject;
            if (_vo == null)
            {
                throw new ArgumentException(
                                    "metaObject does not point to an IVisualObject",
                                    "metaObjectToVisual");
            }

            _elements = _vo.VisualElemList;

            if (_vo.MetaObject != null)
            {
                _projectHandle = _vo.MetaObject.ProjectHandle;
                _objectGuid = _vo.MetaObject.ObjectGuid;
                DetermineParentObject();
            }
        }

        #endregion

        #region IVisualEditorRenderer2 Members

        /// <summary>
        /// null returns to the style- and settings-based background.
        /// </summary>
        public void SetOverrideBackgroundColor(Color? c)
        {
            _bgColorOverride = c;
        }

        #endregion

        #region IVisualEditorRenderer filler

        /// <summary>
        /// Paints frame content scaled into rect. The previous top-level flag is restored even if
        /// painting throws, so nested calls keep the outer state; _displayRect keeps the last
        /// value.
        /// </summary>
        public void PaintScaled(Graphics g, Rectangle rect)
        {
            bool toplevel = _toplevelScaledPainting;
            try
            {
                _toplevelScaledPainting = true;
                _displayRect = rect;
                Paint2(g, true);
            }
            finally
            {
                _toplevelScaledPainting = toplevel;
            }
        }

        public RectangleF TransformRectangle(RectangleF rectOrg)
        {
            return _transformation.TransformRectangle(rectOrg);
        }

        public PointF[] TransformPoints(PointF[] pointsOrg)
        {
            return _transformation.TransformPoints(pointsOrg);
        }

        /// <summary>
        /// Asks the given device image renderer with the same false argument that Paint2 uses.
        /// </summary>
        internal override bool ShowDeviceImage(DeviceImageRenderer deviceImageRenderer)
        {
            return deviceImageRenderer.ShowDeviceImage(false);
        }

        #endregion

        /// <summary>
        /// Per-element cache of paint streams, keyed by element reference, with an optional update
        /// mark on each entry.
        /// </summary>
        class PaintingCache
        {
            /// <summary>
            /// Throws if the element is already cached; use Update to replace an entry.
            /// </summary>
            public void Add(IVisualElem elem, IOfflinePaintCommandStream pcs)
            {
                _dictElem2Commands.Add(elem, new PaintingCacheEntry(pcs));
            }

            public bool Empty 
            { 
                get 
                { 
                    return _dictElem2Commands.Count == 0; 
                }
            }

            public void Invalidate()
            {
                _dictElem2Commands.Clear();
            }

            /// <summary>
            /// Replaces the stream of an existing entry and clears its mark, or adds a new entry.
            /// </summary>
            public void Update(IVisualElem elem, IOfflinePaintCommandStream pcs)
            {
                Debug.Assert(elem != null, "elem != null");
                PaintingCacheEntry entry;
                _dictElem2Commands.TryGetValue(elem, out entry);
                if (entry == null)
                {
                    Add(elem, pcs);
                }
                else
                {
                    entry.Pcs = pcs;
                    entry.MarkedForUpdate = false;
                }
            }

            /// <summary>
            /// With markForUpdate and an existing entry, only marks it; in every other case the
            /// entry is removed, and removing an absent element does nothing.
            /// </summary>
            public void Invalidate(IVisualElem elem, bool markForUpdate = false)
            {
                if (elem != null)
                {
                    PaintingCacheEntry entry;
                    bool contained = _dictElem2Commands.TryGetValue(elem, out entry); 
                    if (markForUpdate && contained)
                    {
                        entry.MarkedForUpdate = true;
                    }
                    else
                    {
                        _dictElem2Commands.Remove(elem);
                    }
                }
            }

            /// <summary>
            /// Returns false and a null stream when the element is not cached.
            /// </summary>
            public bool TryGetPaintComands(IVisualElem elem,
                                            out IOfflinePaintCommandStream pcs)
            {
                Debug.Assert(elem != null, "elem != null");
                PaintingCacheEntry entry;
                bool contained = _dictElem2Commands.TryGetValue(elem, out entry);
                pcs = null;
                if (contained)
                {
                    pcs = entry.Pcs;
                }
                return contained;
            }

            /// <summary>
            /// Returns false and an unmarked result when the element is not cached.
            /// </summary>
            public bool TryGetMarkedForUpdate(IVisualElem elem,
                                              out bool  markedForUpdate)
            {
                Debug.Assert(elem != null, "elem != null");
                PaintingCacheEntry entry;
                bool contained = _dictElem2Commands.TryGetValue(elem, out entry); 
                markedForUpdate = false;
                if (contained)
                {
                    markedForUpdate = entry.MarkedForUpdate;
                }
                return contained;
            }

            Dictionary<IVisualElem, PaintingCacheEntry> _dictElem2Commands =
                        new Dictionary<IVisualElem, PaintingCacheEntry>();
        }

        /// <summary>
        /// Cached stream plus a flag saying the element must be rendered again.
        /// </summary>
        class PaintingCacheEntry
        {
            public PaintingCacheEntry(IOfflinePaintCommandStream pcs)
            {
                _pcs = pcs;
            }

            public IOfflinePaintCommandStream Pcs
            {
                get { return _pcs; }
                set { _pcs = value; }
            }

            public bool MarkedForUpdate
            {
                get { return _forUpdateMarked; }
                set { _forUpdateMarked = value; }
            }

            IOfflinePaintCommandStream _pcs;
            bool _forUpdateMarked;
        }
    }
}
