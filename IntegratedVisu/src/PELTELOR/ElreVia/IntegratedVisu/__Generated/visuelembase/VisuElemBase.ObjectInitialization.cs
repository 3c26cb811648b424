/*
 * Defines plain data records for the visualisation layer and a text measurer. ElementInfo,
 * VisualElementState, ElementSize, ItemList and ViewRange share one lifecycle: the context
 * constructor calls Prepare, Prepare calls __init to set defaults, and __getDeepCopy builds a
 * fresh instance and fills it through __MOVE. TextMeasurer takes a zero-terminated char buffer and
 * measures it with WinForms TextRenderer through MeasureLines and MeasureLine. It can word-wrap
 * the text to a maximum width and reports the width and line count through ShortWrapper outputs.
 * Its other interface members are empty or return at once.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using VisuRectangle = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;
    using __ArrayCopy = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy;
    using __Rotate = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate;
    
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using System;
    using System.Windows.Forms;
    
    /// <summary>
    /// Holds one info request: a kind, the requested info, access and recursion flags, and two
    /// parameters, each kept both as a long and as an object.
    /// </summary>
    public class ElementInfo : IVisu_StructElementInfo 
    {
        public short	InfoKind;
        public short	RequestedInfo;
        public bool	WriteAccess;
        public bool	Recursive;
        public long	Param1;
        public object	Param1Object;
        public long	Param2;
        public object	Param2Object;
        
        /// <summary>
        /// Runs Prepare, so an instance built with a context starts with InfoKind 1 and every other
        /// numeric or flag field at zero or false.
        /// </summary>
        public ElementInfo(IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException unless the context is a __GlobalContext; the
            // same cast opens most methods in this document.
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            Prepare(false, false, GlobalContext);
        }
        /// <summary>
        /// Leaves every field at its C# default, so InfoKind is 0 here and not the 1 that __init
        /// sets; __getDeepCopy relies on __MOVE to overwrite every field.
        /// </summary>
        public ElementInfo()
        {
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            InfoKind	 = 1;
            RequestedInfo	 = 0;
            WriteAccess	 = false;
            Recursive	 = false;
            // __init does not touch Param1Object or Param2Object, so calling it again keeps any
            // objects that were set earlier.
            Param1	 = 0;
            Param2	 = 0;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            // Uses the parameterless constructor and so skips __init, since __MOVE below writes
            // every field anyway.
            ElementInfo result = new ElementInfo();
            result.__MOVE(this, GlobalContext);
            return result;
        }
            
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
        {
            // Throws InvalidCastException if obj is not an ElementInfo. The object fields are
            // assigned as references, so source and target then share the same Param1Object and
            // Param2Object instances.
            ElementInfo source = (ElementInfo) obj;
            InfoKind = source.InfoKind;
            RequestedInfo = source.RequestedInfo;
            WriteAccess = source.WriteAccess;
            Recursive = source.Recursive;
            Param1 = source.Param1;
            Param1Object = source.Param1Object;
            Param2 = source.Param2;
            Param2Object = source.Param2Object;
        }
        /// <summary>
        /// Ignores both flags and only resets through __init; the returned value is always false.
        /// </summary>
        public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) 
        {
            __init(GlobalContext);
    		bool result = default(bool);

            return result;
            
        } 

        /// <summary>
        /// Only a getter exists here for RequestedInfo; it is changed through the public field or
        /// reset by __init.
        /// </summary>
        public short Get_irequestedinfo(){	return RequestedInfo;	}

        public void Set_bwriteaccess(bool bwriteaccess){	WriteAccess	 = bwriteaccess;	}
        public bool Get_bwriteaccess(){	return WriteAccess;	}

        public void Set_brecursive(bool brecursive){	Recursive	 = brecursive;	}
        public bool Get_brecursive(){	return Recursive;	}

        /// <summary>
        /// The long overload writes Param1 and the object overload writes Param1Object;
        /// Get_dwparam1 returns only the long, so a value set as an object is read back through the
        /// Param1Object field.
        /// </summary>
        public void Set_dwparam1(long dwparam1){	Param1	 = dwparam1;	}
        public void Set_dwparam1(object dwparam1){	Param1Object	 = dwparam1;	}
        public long Get_dwparam1(){	return Param1;	}

        /// <summary>
        /// Same split as for Param1: a long goes to Param2, an object goes to Param2Object, and the
        /// getter returns the long.
        /// </summary>
        public void Set_dwparam2(long dwparam2){	Param2	 = dwparam2;	}
        public void Set_dwparam2(object dwparam2){	Param2Object	 = dwparam2;	}
        public long Get_dwparam2(){	return Param2;	}
    }
    
    /// <summary>
    /// Measures zero-terminated text with GDI text rendering and can word-wrap it; it holds no
    /// instance state, only the static constants below.
    /// </summary>
    public class TextMeasurer : PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer2, PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer 
    {
        private const string LineBreak = "\r\n";
        /// <summary>
        /// Only the two-character "\r\n" sequence counts as a line break when splitting, so a lone
        /// \n or \r stays inside a line and is measured with it.
        /// </summary>
        private static readonly string[] LineSeparators = new string[] { LineBreak };
        /// <summary>
        /// A one-character string holding the '\0' char; it is appended to results so the returned
        /// buffer ends with a zero again.
        /// </summary>
        private static readonly string NullTerminator = new string(new char[1]);

        public TextMeasurer(IGlobalContext GlobalContext)
        {
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            // There are no instance fields, so a fresh instance is a complete copy.
            TextMeasurer result = new TextMeasurer(GlobalContext);
            return result;
        }
        /// <summary>
        /// Forwards to MeasureStringApproximately2 with option false; the measuring path reads
        /// neither handle nor option.
        /// </summary>
        public virtual char[] MeasureStringApproximately(short[] handle, char[] text, short insertLineBreaks, string fontName, short fontSize, long fontStyle, short maxWidth, ShortWrapper width, ShortWrapper lineCount, IGlobalContext GlobalContext) 
        {
            char[] result = default(char[]);
            result = MeasureStringApproximately2(handle, text, false, insertLineBreaks, fontName, fontSize, fontStyle, maxWidth, width, lineCount, GlobalContext);
                    
            return result;
            
        } 
        /// <summary>
        /// Measures only the chars before the first '\0', writes the widest line width to width and
        /// the number of lines to lineCount, and returns the possibly wrapped text as a new
        /// zero-terminated buffer.
        /// </summary>
        public virtual char[] MeasureStringApproximately2(short[] handle, char[] text, bool option, short insertLineBreaks, string fontName, short fontSize, long fontStyle, short maxWidth, ShortWrapper width, ShortWrapper lineCount, IGlobalContext GlobalContext) 
        {
            char[] result = text;
            // If text is null or holds no '\0', the buffer is returned unchanged and width keeps
            // whatever value the caller put in it.
            if ((null != text))
            {
                int i = 0;
                bool found = false;
                //Search for \0 in text
                while (!(found) && (i < text.Length))
                {
                    found = ('\0' == text[i]);
                    if (!(found))
                    {
                        i++;
                    }
                }
                if (found)
                {
                    //A zero char is found, so text can be parsed to a string
                    string textString = new string(text, 0, i);
                    short length = default(short);
                    short lines = default(short);
                    {
                        // Any nonzero insertLineBreaks turns wrapping on, for example 1 or -1.
                        bool insert = !(0 == insertLineBreaks);
                        textString = MeasureLines(textString, fontName, fontSize, fontStyle, maxWidth, insert, out length, out lines);
                        width.value = length;
                        lineCount.value = lines;
                    }
                    // Wrapping inserts "\r\n" but never a zero, so one terminator is appended
                    // here; for example ['a','b','\0','x'] gives "ab" and returns ['a','b','\0'],
                    // dropping everything after the first zero.
                    if (!(textString.EndsWith(NullTerminator, StringComparison.Ordinal)))
                    {
                        textString += NullTerminator;
                    }
                    result = textString.ToCharArray();
                }
            }
            // A zero count, whether left by the caller or by the paths that skip measuring, is
            // raised to 1, so lineCount is at least 1 on return.
            if ((0 == lineCount.value))
            {
                lineCount.value = 1;
            }
            return result;
            
        } 
        public virtual void PrepareFonts(FontSettings[] paFonts, short iCountFonts, IGlobalContext GlobalContext) 
        {
            //Nothing to do here, it is already done in MeasureStringApproximately
        } 
        /// <summary>
        /// Returns true without reading the handle or the event, so completion is reported at once.
        /// </summary>
        public virtual bool FinishMeasureRepresentativeCharacters(short[] handle, IVisuStructEvent evt, IGlobalContext GlobalContext) 
        {
            return true;
        } 
        public virtual void MeasureRepresentativeCharacters(short[] handle, IVisuStructClientData clientData, IGlobalContext GlobalContext) 
        {
            //Nothing to do here, it is already done in MeasureStringApproximately
        } 
        public virtual void MeasureRepresentativeCharacters2(short[] handle, IVisuStructClientData clientData, bool option, IGlobalContext GlobalContext) 
        {
            //Nothing to do here, it is already done in MeasureStringApproximately
        } 
        public virtual void Finish(IGlobalContext GlobalContext) 
        {
            //Nothing to do here
        } 
        /// <summary>
        /// Splits on "\r\n", measures each part with MeasureLine, sums their line counts and keeps
        /// the widest width. Empty parts are kept by StringSplitOptions.None, so "a\r\n\r\nb" gives
        /// three parts, and each part adds at least one line.
        /// </summary>
        private string MeasureLines(string text, string fontName, short fontSize, long fontStyle, short maxWidth, bool bInsertLineBreaks, out short sLength, out short sCountLines)
        {
            string sText = text;
            sLength = 0;
            sCountLines = 0;
            //Split the string in several lines
            string[] lines = text.Split(LineSeparators, System.Int32.MaxValue, System.StringSplitOptions.None);
            for (int i = 0; i < lines.Length; i++)
            {
                short lineLength = 0;
                short lineCount = 0;
                //Measure each line
                lines[i] = MeasureLine(lines[i], fontName, fontSize, fontStyle, maxWidth, bInsertLineBreaks, out lineLength, out lineCount);
                sCountLines = (short) (sCountLines + lineCount);
                if (lineLength > sLength)
                    sLength = lineLength;
            }
            // Without wrapping, the original text is returned with its breaks as they came in;
            // with wrapping, the parts are rejoined with "\r\n", including the breaks that
            // MeasureLine inserted.
            if (bInsertLineBreaks)
            {
                //Insert line breaks
                sText = string.Join(LineBreak, lines);
            }
            return sText;
        }
        /// <summary>
        /// Measures one line in pixels. If it is wider than maxWidth and wrapping is on, it
        /// greedily packs space-separated words into lines no wider than maxWidth and returns the
        /// widest line in sLength and the line total in sCountLines.
        /// </summary>
        private string MeasureLine(string text, string fontName, short fontSize, long fontStyle, short maxWidth, bool bInsertLineBreaks, out short sLength, out short sCountLines)
        {
            string sText = text;
            sLength = 0;
            sCountLines = 0;
            //Use NoPadding so this is the measured text exactly thay will be inserted in the visual element. There is a small additional padding on the left so take this into account when measuring.
            TextFormatFlags flags = TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.PreserveGraphicsTranslateTransform | TextFormatFlags.NoPadding;
            //Create Font object for measurement
            System.Drawing.Font font = new System.Drawing.Font(fontName, fontSize, (System.Drawing.FontStyle) fontStyle, System.Drawing.GraphicsUnit.Pixel);
            //Create small bitmap for measurement
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(10,10);
            //Get graphics context by creating graphics object from bitmap
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bmp);
            try
            {
                //Start with this size
                System.Drawing.Size size1 = new System.Drawing.Size(10, 20);
                //Measure text using the graphics object
                size1 = TextRenderer.MeasureText(graphics, text, font, size1, flags);
                //If it is "too" wide - insert line breaks
                if (size1.Width > maxWidth && bInsertLineBreaks)
                {
                    //Split the text into several words
                    string[] words = text.Split(((char) 32));
                    System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
                    string sLine = string.Empty;
                    int currentLineLength = 0;
                    int currentWord = 0;
                    // lineCount holds the pixel width of the line being built, not a count; 0
                    // means that line is still empty, which decides both whether a space is
                    // prepended and whether an overlong word is kept.
                    int lineCount = 0;
                    System.Text.StringBuilder lines2 = new System.Text.StringBuilder();
                    //Compose new lines
                    while (!(currentWord >= words.Length))
                    {
                        //If this is not the first word on the line, append a space character before
                        if (!(0 == lineCount))
                        {
                            lines2.Append(" ");
                        }
                        lines2.Append(words[currentWord]);
                        string line = lines2.ToString();
                        System.Drawing.Size size = new System.Drawing.Size(10, 20);
                        // This measurement passes no Graphics object and only NoPadding, unlike
                        // the first measurement above.
                        size1 = TextRenderer.MeasureText(line, font, size, TextFormatFlags.NoPadding);
                        //Check if it is too wide; a single word on a line is kept even if it is too wide
                        if (!(size1.Width > maxWidth) || 0 == lineCount)
                        {
                            //Add a valid result
                            sLine = line;
                            currentLineLength = size1.Width;
                        }
                        else
                        {
                            //Add the valid result to the line break array
                            if (bInsertLineBreaks)
                            {
                                lines.Add(sLine);
                            }
                            sCountLines = (short) (sCountLines + 1);
                            // Steps back one word so that, after the increment below, the word
                            // that did not fit starts the next line. With maxWidth 50 and widths
                            // "aa"=20, "aa bb"=45 and "aa bb cc"=70, "aa bb" is pushed, "cc" is
                            // retried on an empty line, and the result is "aa bb\r\ncc" with
                            // sLength 45 and sCountLines 2.
                            currentWord = (short) (currentWord - 1);
                            sLength = System.Math.Max(sLength, ((short) currentLineLength));
                            // Zeroing the width makes lineCount 0 a few lines below, which marks
                            // the next line as empty so that no leading space is added.
                            size1.Width = 0;
                            //Get a new empty string to build up the next line
                            lines2 = new System.Text.StringBuilder();
                        }
                        lineCount = size1.Width;
                        //Proceed with the next word
                        currentWord = (short) (currentWord + 1);
                    }
                    // The line still being built is pushed after the loop, so every wrap yields at
                    // least one line.
                    lines.Add(sLine);
                    sCountLines = (short) (sCountLines + 1);
                    sLength = System.Math.Max(sLength, ((short) currentLineLength));
                    //Concatenate to result string
                    if (bInsertLineBreaks)
                    {
                        sText = string.Join(LineBreak, ((System.Collections.Generic.IEnumerable<string>) lines));
                    }
                }
                else
                {
                    // The measured pixel width is narrowed to short; it is used as is even when
                    // wrapping is off and it exceeds maxWidth.
                    sLength = ((short) size1.Width);
                    sCountLines = 1;
                }
            }
            finally
            {
                //Release font
                font.Dispose();
                // Disposing in finally releases the font, bitmap and graphics also when measuring
                // throws.
                bmp.Dispose();
                graphics.Dispose();
            }
            return sText;
        }
    }
    
    /// <summary>
    /// Per-element state: two 20-entry slot arrays, references to the element, a pending element,
    /// the parent and the visualisation, a handle, six rectangles, flags for visibility, dirtiness,
    /// enabling and locking, and a level and an order.
    /// </summary>
    public class VisualElementState 
    {
        public short[] PrimarySlots;
        public short[] SecondarySlots;
        public IVisualElementIEC Element;
        public IVisualElementIEC PendingElement;
        public IVisualElementIEC ParentElement;
        public long Handle;
        public VisuRectangle ClipStore;
        public VisuRectangle ShadowStore;
        public VisuRectangle CacheStore;
        public short Slot;
        public bool IsVisible;
        public IVisualisationIEC Visualisation;
        public VisuRectangle InputStore;
        public VisuRectangle OutputStore;
        public VisuRectangle TempStore;
        public bool IsDirty;
        public bool IsEnabled;
        public short Level;
        public bool IsLocked;
        public short Order;
        
        public VisualElementState(IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            Prepare(false, false, GlobalContext);
        } 
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            // Creates a 20-entry array with indexes 0 to 19, and the lines below set each entry to
            // -1; if the size changes, these assignments must change with it, since nothing else
            // fills the array.
            PrimarySlots = __ArrayCopy.__CREATE_1(new int[] {20}, GlobalContext);
            PrimarySlots[0] = -1;
            PrimarySlots[1] = -1;
            PrimarySlots[2] = -1;
            PrimarySlots[3] = -1;
            PrimarySlots[4] = -1;
            PrimarySlots[5] = -1;
            PrimarySlots[6] = -1;
            PrimarySlots[7] = -1;
            PrimarySlots[8] = -1;
            PrimarySlots[9] = -1;
            PrimarySlots[10] = -1;
            PrimarySlots[11] = -1;
            PrimarySlots[12] = -1;
            PrimarySlots[13] = -1;
            PrimarySlots[14] = -1;
            PrimarySlots[15] = -1;
            PrimarySlots[16] = -1;
            PrimarySlots[17] = -1;
            PrimarySlots[18] = -1;
            PrimarySlots[19] = -1;
            SecondarySlots = __ArrayCopy.__CREATE_1(new int[] {20}, GlobalContext);
            SecondarySlots[0] = -1;
            SecondarySlots[1] = -1;
            SecondarySlots[2] = -1;
            SecondarySlots[3] = -1;
            SecondarySlots[4] = -1;
            SecondarySlots[5] = -1;
            SecondarySlots[6] = -1;
            SecondarySlots[7] = -1;
            SecondarySlots[8] = -1;
            SecondarySlots[9] = -1;
            SecondarySlots[10] = -1;
            SecondarySlots[11] = -1;
            SecondarySlots[12] = -1;
            SecondarySlots[13] = -1;
            SecondarySlots[14] = -1;
            SecondarySlots[15] = -1;
            SecondarySlots[16] = -1;
            SecondarySlots[17] = -1;
            SecondarySlots[18] = -1;
            SecondarySlots[19] = -1;
            Element	 = null;
            PendingElement	 = null;
            ParentElement	 = null;
            Handle	 = 0;
            // Six separate VisuRectangle instances are created, so after __init no two stores
            // refer to the same object.
            ClipStore = new VisuRectangle(GlobalContext);
            ShadowStore = new VisuRectangle(GlobalContext);
            CacheStore = new VisuRectangle(GlobalContext);
            Slot	 = 0;
            IsVisible	 = false;
            Visualisation	 = null;
            InputStore = new VisuRectangle(GlobalContext);
            OutputStore = new VisuRectangle(GlobalContext);
            TempStore = new VisuRectangle(GlobalContext);
            IsDirty	 = false;
            IsEnabled	 = false;
            Level	 = 0;
            IsLocked	 = false;
            Order	 = 0;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            // The constructor already runs __init, creating the arrays and rectangles, before
            // __MOVE fills them from this instance.
            VisualElementState result = new VisualElementState(GlobalContext);
            result.__MOVE(this, GlobalContext);
            return result;
        }
            
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
        {
            VisualElementState source = (VisualElementState) obj;
            // The arrays are passed to __ArrayCopy.__MOVE together with the target's own arrays
            // instead of being assigned, so the target keeps the arrays that __init gave it.
            __ArrayCopy.__MOVE(source.PrimarySlots, PrimarySlots, GlobalContext);
            __ArrayCopy.__MOVE(source.SecondarySlots, SecondarySlots, GlobalContext);
            // The element and visualisation fields are assigned as references, so both states
            // point at the same objects; the rectangles below are handled differently.
            Element = source.Element;
            PendingElement = source.PendingElement;
            ParentElement = source.ParentElement;
            Handle = source.Handle;
            // Each rectangle is replaced by the result of its own __getDeepCopy rather than shared
            // by reference.
            ClipStore = (VisuRectangle)source.ClipStore.__getDeepCopy(GlobalContext);
            ShadowStore = (VisuRectangle)source.ShadowStore.__getDeepCopy(GlobalContext);
            CacheStore = (VisuRectangle)source.CacheStore.__getDeepCopy(GlobalContext);
            Slot = source.Slot;
            IsVisible = source.IsVisible;
            Visualisation = source.Visualisation;
            InputStore = (VisuRectangle)source.InputStore.__getDeepCopy(GlobalContext);
            OutputStore = (VisuRectangle)source.OutputStore.__getDeepCopy(GlobalContext);
            TempStore = (VisuRectangle)source.TempStore.__getDeepCopy(GlobalContext);
            IsDirty = source.IsDirty;
            IsEnabled = source.IsEnabled;
            Level = source.Level;
            IsLocked = source.IsLocked;
            Order = source.Order;
        }
        /// <summary>
        /// Ignores both flags, resets every field through __init and always returns false.
        /// </summary>
        public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) 
        {
            __init(GlobalContext);
    		bool result = default(bool);

            return result;
            
        } 
    }
    
    /// <summary>
    /// A width and a height as shorts plus an IsDefined flag, which are zero and false after
    /// Prepare.
    /// </summary>
    public class ElementSize 
    {
        public short Width;
        public short Height;
        public bool IsDefined;
        
        public ElementSize(IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            Prepare(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            Width	 = 0;
            Height	 = 0;
            IsDefined	 = false;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            ElementSize result = new ElementSize(GlobalContext);
            result.__MOVE(this, GlobalContext);
            return result;
        }
            
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
        {
            ElementSize source = (ElementSize) obj;
            Width = source.Width;
            Height = source.Height;
            IsDefined = source.IsDefined;
        } 
        public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) 
        {
            __init(GlobalContext);
    		bool result = default(bool);

            return result;
            
        } 
    }
    
    /// <summary>
    /// An item array with a count and an index; Items starts as null and must be assigned before
    /// use.
    /// </summary>
    public class ItemList 
    {
        public short[] Items;
        public int Count;
        public int Index;
        /// <summary>
        /// The object that a client's item store holds for a registered multi-screen frame:
        /// FrameVisualElement writes a screen's end index only where it is there. Null until set.
        /// </summary>
        public object agc;
        
        public ItemList(IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            Prepare(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            // __init resets Items, Count and Index but leaves agc as it is.
            Items	 = null;
            Count	 = 0;
            Index	 = 0;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            ItemList result = new ItemList(GlobalContext);
            result.__MOVE(this, GlobalContext);
            return result;
        }
            
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
        {
            ItemList source = (ItemList) obj;
            // Items is assigned, so a copy and its source share one array. agc is not copied and
            // stays null on a copy made by __getDeepCopy.
            Items = source.Items;
            Count = source.Count;
            Index = source.Index;
        } 
        public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) 
        {
            __init(GlobalContext);
    		bool result = default(bool);

            return result;
            
        } 
    }
    
    /// <summary>
    /// An offset and a length with open and active flags, all zero or false after Prepare.
    /// </summary>
    public class ViewRange 
    {
        public int Offset;
        public int Length;
        public bool IsOpen;
        public bool IsActive;
        
        public ViewRange(IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            Prepare(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            Offset	 = 0;
            Length	 = 0;
            IsOpen	 = false;
            IsActive	 = false;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            ViewRange result = new ViewRange(GlobalContext);
            result.__MOVE(this, GlobalContext);
            return result;
        }
            
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
        {
            ViewRange source = (ViewRange) obj;
            Offset = source.Offset;
            Length = source.Length;
            IsOpen = source.IsOpen;
            IsActive = source.IsActive;
        }
        /// <summary>
        /// Ignores both flags, resets every field through __init and always returns false.
        /// </summary>
        public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) 
        {
            __init(GlobalContext);
    		bool result = default(bool);

            return result;
            
        } 
    }
}
