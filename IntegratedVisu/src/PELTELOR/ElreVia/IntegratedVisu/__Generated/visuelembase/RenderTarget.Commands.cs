namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

    /// <summary>
    /// The calls that the element code makes on the client's paint buffer itself (not through the renderer).
    /// Each writes one result, as the renderer's calls do: the command's number,
    /// then its arguments in the order of the call (words for INT and BOOL, the INT coordinates and sizes that some calls take
    /// as long included, double words for the rest, points and rectangles as their coordinates, already in client
    /// coordinates where the callers map them).
    /// </summary>
    public partial class RenderTarget
    {
        // The command numbers of these calls, this build's own, set here once, above the renderer's (VisualElement.Command*).
        public const long CommandClipRect = 78;
        public const long CommandUnclipRect = 79;
        public const long CommandCreateBuffer = 80;
        public const long CommandReleaseBuffer = 81;
        public const long CommandBufferByg = 82;
        public const long CommandBufferByh = 83;
        public const long CommandDrawBuffer = 84;
        public const long CommandElementIdCmz = 85;
        public const long CommandElementIdCoa = 86;
        public const long CommandElementIdsCvn = 87;
        public const long CommandElementIdsCvd = 88;
        public const long CommandTooltip = 89;
        public const long CommandEditResult = 90;
        public const long CommandCursor = 91;
        public const long CommandInvalidRegions = 92;
        public const long CommandBhy = 93;
        public const long CommandEventMask = 94;
        public const long CommandSetting = 95;
        public const long CommandDif = 96;
        public const long CommandCdr = 97;
        public const long CommandCmr = 98;
        public const long CommandCopyArea = 99;
        public const long CommandFillShadow = 100;
        public const long CommandBeginPaint = 101;
        public const long CommandEndPaint = 102;
        public const long CommandSubmitRegion = 103;
        /// <summary>This build's own number for app's result.</summary>
        public const long CommandApp = 104;
        /// <summary>This build's own number for SendNativeControlMessage's result (the next free after VisualElement.CommandAun).</summary>
        public const long CommandAnn = 106;
        /// <summary>This build's own number for amb's result.</summary>
        public const long CommandAmb = 107;

        /// <summary>
        /// Opens a clip at the rectangle around what the caller paints next (the draw contexts' AddClipRect, the
        /// alarm table and frames around their partial repaint); ps closes it.
        /// </summary>
        public virtual bool of(VisuRectangle rect, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandClipRect, GlobalContext, rect.TopLeft.X, rect.TopLeft.Y, rect.BottomRight.X, rect.BottomRight.Y);
        }

        /// <summary>Closes the clip that of opened at the same rectangle (AddUnclipRect).</summary>
        public virtual bool ps(VisuRectangle rect, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandUnclipRect, GlobalContext, rect.TopLeft.X, rect.TopLeft.Y, rect.BottomRight.X, rect.BottomRight.Y);
        }

        /// <summary>
        /// Creates the off-screen buffer id of the size (the lists and tables create one per cell layout, with the id
        /// that the client's slot pool allocates, and release it with ReleaseBuffer before they free the id).
        /// </summary>
        public virtual bool CreateBuffer(long id, long width, long height, long kind, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandCreateBuffer, GlobalContext, id, width, height, kind);
        }

        /// <summary>
        /// Releases the off-screen buffer id (the alarm table's loop over its four cells runs the lines of the scroll
        /// list's, which call ReleaseBuffer, then the slot pool's release of the id).
        /// </summary>
        public virtual bool ReleaseBuffer(long id, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandReleaseBuffer, GlobalContext, id);
        }

        /// <summary>The off-screen buffer id, after the cell's content is painted into it.</summary>
        public virtual bool byg(long id, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandBufferByg, GlobalContext, id);
        }

        /// <summary>The off-screen buffer id, before the cell's content is drawn from it.</summary>
        public virtual bool byh(long id, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandBufferByh, GlobalContext, id);
        }

        /// <summary>
        /// Draws the off-screen buffer id of the list's cell index at the point (the handle of the list, the cell,
        /// the buffer, its two flags, the point).
        /// </summary>
        public virtual bool byi(long handle, long index, long id, bool flagA, bool flagB, long x, long y, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandDrawBuffer, GlobalContext, handle, index, id, flagA, flagB, (short)x, (short)y);
        }

        /// <summary>One remembered element id, from the bottom of the client's stacks upward.</summary>
        public virtual bool cmz(long id, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandElementIdCmz, GlobalContext, id);
        }

        /// <summary>One remembered element id, from the top of the client's stacks downward.</summary>
        public virtual bool coa(long id, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandElementIdCoa, GlobalContext, id);
        }

        /// <summary>count ids of the array from start, the range form of cmz (ShortPairQueue's left slots).</summary>
        public virtual bool cvn(short start, short count, short[] ids, IGlobalContext GlobalContext)
        {
            return WriteIds(CommandElementIdsCvn, start, count, ids, GlobalContext);
        }

        /// <summary>count ids of the array from start, the range form of coa (ShortPairQueue's right slots).</summary>
        public virtual bool cvd(short start, short count, short[] ids, IGlobalContext GlobalContext)
        {
            return WriteIds(CommandElementIdsCvd, start, count, ids, GlobalContext);
        }

        /// <summary>The tooltip text at the point, with its flags (the tooltip handlers, when the text is shown or moved).</summary>
        public virtual bool nn(cmpvisuhandler.VisuPoint position, char[] text, long flags, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandTooltip, GlobalContext, position.X, position.Y, flags, text);
        }

        /// <summary>The result code of the edit box input that the host handed in (success and error alike).</summary>
        public virtual bool nr(short result, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandEditResult, GlobalContext, result);
        }

        /// <summary>
        /// The cursor that the client shows (the element handler sends it when it differs from the one sent last,
        /// the lists send the last one again on a move). The value stays as the caller set it.
        /// </summary>
        public virtual bool nt(IntWrapper cursor, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandCursor, GlobalContext, cursor.value);
        }

        /// <summary>
        /// The regions that the cycle repaints (the client's Canvas before the elements paint): whether the whole
        /// client is invalid, the count, and each rectangle.
        /// </summary>
        public virtual bool pi(ElementText canvas, IGlobalContext GlobalContext)
        {
            if (!BeginCall(CommandInvalidRegions, GlobalContext))
            {
                return false;
            }
            WriteWord(canvas.IsInfinite ? 1 : 0, GlobalContext);
            WriteWord(canvas.Count, GlobalContext);
            for (int index = 0; index < canvas.Count; index++)
            {
                VisuRectangle rect = canvas.Rectangles[index];
                WriteArgument(rect.TopLeft.X, GlobalContext);
                WriteArgument(rect.TopLeft.Y, GlobalContext);
                WriteArgument(rect.BottomRight.X, GlobalContext);
                WriteArgument(rect.BottomRight.Y, GlobalContext);
            }
            return WriteLengthField(GlobalContext);
        }

        /// <summary>The input dispatcher writes it between its two colour palette calls.</summary>
        public virtual bool bhy(IGlobalContext GlobalContext)
        {
            return WriteCall(CommandBhy, GlobalContext);
        }

        /// <summary>The events that the client is to send (the bits BaseFlag1..8 that the element handler sets).</summary>
        public virtual bool SendEventMask(long eventMask, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandEventMask, GlobalContext, eventMask);
        }

        /// <summary>One client setting, its number (BaseMode1..4) and value (gains scaled by 100, flags as 0/1).</summary>
        public virtual bool SendSetting(short setting, long value, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandSetting, GlobalContext, setting, value);
        }

        /// <summary>Written after the settings, but for clients of kind 4.</summary>
        public virtual bool dif(IGlobalContext GlobalContext)
        {
            return WriteCall(CommandDif, GlobalContext);
        }

        /// <summary>The one result of a cycle that ends before the elements run.</summary>
        public virtual bool cdr(IGlobalContext GlobalContext)
        {
            return WriteCall(CommandCdr, GlobalContext);
        }

        /// <summary>Three points in client coordinates (Idz, the scroll value provider's positions).</summary>
        public virtual bool cmr(long x1, long y1, long x2, long y2, long x3, long y3, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandCmr, GlobalContext, (short)x1, (short)y1, (short)x2, (short)y2, (short)x3, (short)y3);
        }

        /// <summary>
        /// Copies an area (its source point, target point, the enabled and visible flags, the layer's index and the
        /// clip's point and size; the element base's own area passes no clip, -1 wide and high).
        /// </summary>
        public virtual bool cvi(long sourceX, long sourceY, long targetX, long targetY, bool enabled, bool visible, long index, long clipX, long clipY, long clipWidth, long clipHeight, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandCopyArea, GlobalContext, (short)sourceX, (short)sourceY, (short)targetX, (short)targetY, enabled, visible, index, (short)clipX, (short)clipY, (short)clipWidth, (short)clipHeight);
        }

        /// <summary>The shade behind a dialog: its point and size, the alpha (0..255) and the colour.</summary>
        public virtual bool FillShadow(long x, long y, long width, long height, long alpha, long color, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandFillShadow, GlobalContext, (short)x, (short)y, (short)width, (short)height, alpha, color);
        }

        /// <summary>A client's container starts painting into this buffer (VisualContainer.Attach).</summary>
        public virtual bool BeginPaint(IGlobalContext GlobalContext)
        {
            return WriteCall(CommandBeginPaint, GlobalContext);
        }

        /// <summary>The container ends painting (VisualContainer.Detach).</summary>
        public virtual bool EndPaint(IGlobalContext GlobalContext)
        {
            return WriteCall(CommandEndPaint, GlobalContext);
        }

        /// <summary>A region that the container hands on, with its flags and sequence number (VisualContainer).</summary>
        public virtual bool SubmitRegion(long flags, long sequence, VisuRectangle rect, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandSubmitRegion, GlobalContext, flags, sequence, rect.TopLeft.X, rect.TopLeft.Y, rect.BottomRight.X, rect.BottomRight.Y);
        }

        /// <summary>
        /// Hands the buffer an element's surrounding rectangle with a flag:
        /// PathElement3D calls it with true where its frame lies outside the area to paint, and then skips its grid,
        /// axes and path. One result with the rectangle and the flag, as SubmitRegion writes its region.
        /// </summary>
        public virtual bool app(VisuRectangle rect, bool flag, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandApp, GlobalContext, rect.TopLeft.X, rect.TopLeft.Y, rect.BottomRight.X, rect.BottomRight.Y, flag);
        }

        /// <summary>
        /// Tells the client about one of its native controls, its id and the message:
        /// NativeControlManager sends Constants2.btm, the redraw or removal, with the entry's id before it drops
        /// the entry. One result with the id and the message, as the buffer's other calls write theirs.
        /// </summary>
        public virtual bool SendNativeControlMessage(long id, long message, IGlobalContext GlobalContext)
        {
            return WriteCall(CommandAnn, GlobalContext, id, message);
        }

        /// <summary>Starts a result with the command's number; false once the buffer has overflowed (the renderer starts its
        /// results here too).</summary>
        internal bool BeginCall(long command, IGlobalContext GlobalContext)
        {
            if (Overflowed)
            {
                return false;
            }
            WriteDWordAligned(command, GlobalContext);
            return true;
        }

        private bool WriteCall(long command, IGlobalContext GlobalContext, params object[] args)
        {
            if (!BeginCall(command, GlobalContext))
            {
                return false;
            }
            foreach (object arg in args)
            {
                WriteArgument(arg, GlobalContext);
            }
            return WriteLengthField(GlobalContext);
        }

        private bool WriteIds(long command, short start, short count, short[] ids, IGlobalContext GlobalContext)
        {
            if (!BeginCall(command, GlobalContext))
            {
                return false;
            }
            WriteWord(count, GlobalContext);
            for (int index = start; index < start + count; index++)
            {
                WriteWord(ids[index], GlobalContext);
            }
            return WriteLengthField(GlobalContext);
        }

        /// <summary>A BOOL or INT as a word, a text as UTF-8 with its length, any other number as a double word.</summary>
        private void WriteArgument(object arg, IGlobalContext GlobalContext)
        {
            if (arg is bool)
            {
                WriteWord((bool)arg ? 1 : 0, GlobalContext);
            }
            else if (arg is short)
            {
                WriteWord((short)arg, GlobalContext);
            }
            else if (arg is char[])
            {
                char[] text = (char[])arg;
                int length = System.Array.IndexOf(text, '\0');
                WriteUtf8String(length < 0 ? text.Length : length, text, 0, GlobalContext);
            }
            else
            {
                WriteDWord(System.Convert.ToInt64(arg), GlobalContext);
            }
        }
    }
}
