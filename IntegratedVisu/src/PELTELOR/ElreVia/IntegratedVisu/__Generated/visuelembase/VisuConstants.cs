namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    
    
    /// <summary>
    /// Holds the shared numeric, mask, colour and code constants as instance fields, all assigned
    /// once in the constructor. They are plain public fields, so any holder can overwrite them and
    /// every reader sees the change.
    /// InputSource, deu, che, biy and the later members are this build's own values (see each).
    /// </summary>
    public class VisuConstants {
        
        public int BitOne;
        
        public int BitTwo;
        
        public int BitFour;
        
        public int BitEight;
        
        public int BitSixteen;
        
        public int BitThirtyTwo;
        
        public int ModeNone;
        
        public int ModeOne;
        
        public int ZeroValue;
        
        public int FiveValue;
        
        public short ShortZero;
        
        public short ShortOne;
        
        public short ShortTwo;
        
        public long LongBitOne;
        
        public long LongBitTwo;
        
        public long LongBitFour;
        
        public long LongBitEight;
        
        public long LongBitSixteen;
        
        public long LongBitThirtyTwo;
        
        /// <summary>
        /// LongBitOne through LongBit4096 form a single-bit series, each value double the one
        /// before, so any two of them can be OR-ed together without overlap.
        /// </summary>
        public long LongBitSixtyFour;
        
        public long LongBit128;
        
        public long LongBit256;
        
        public long LongBit512;
        
        public long LongBit1024;
        
        public long LongBit2048;
        
        public long LongBit4096;
        
        public int OptionOne;
        
        public int OptionTwo;
        
        /// <summary>
        /// MaskSixteen through Mask8192 repeat the single-bit pattern from 16 upward, with Mask8192
        /// one step beyond the LongBit series.
        /// </summary>
        public long MaskSixteen;
        
        public long MaskThirtyTwo;
        
        public long MaskSixtyFour;
        
        public long Mask128;
        
        public long Mask256;
        
        public long Mask512;
        
        public long Mask1024;
        
        public long Mask2048;
        
        public long Mask4096;
        
        public long Mask8192;
        
        public long NoneLong;
        
        public long OneLong;
        
        public long TwoLong;
        
        public long FourLong;
        
        /// <summary>
        /// Never assigned in the constructor, so it stays null. Other code compares against it as
        /// its null sentinel.
        /// </summary>
        public object NullObject;
        
        public int DefaultTimeout;
        
        public long DefaultOne;
        
        public long DefaultTwo;
        
        public long DefaultFour;
        
        /// <summary>
        /// ShortMinValue and ShortMaxValue equal the limits of a 16-bit signed short. Value65536 is
        /// the count of distinct 16-bit values, one more than the unsigned maximum.
        /// </summary>
        public short ShortMinValue;
        
        public short ShortMaxValue;
        
        public long Value65536;
        
        public long DefaultOneAlt;
        
        public long DefaultFourAlt;
        
        public long StateOne;
        
        public long StateTwo;
        
        public short ShortNone;
        
        public short ShortOne2;
        
        public short ShortTwo2;
        
        public short KeyCode52;
        
        public short KeyCode53;
        
        public short CodeA11001;
        
        public short CodeB11000;
        
        public short ColorBlack;
        
        public short ColorOne;
        
        public short ColorTwo;
        
        public short ColorThree;
        
        /// <summary>
        /// The ARGB values are held in long because values such as 4294967295 exceed int.MaxValue.
        /// Storing them in int would need an unchecked conversion, and the high bits would turn
        /// into a negative number.
        /// </summary>
        public long ColorArgbRed;
        
        public long ColorWhite;
        
        public long ColorArgbSilver;
        
        public long ColorArgbGray;
        
        public long ColorArgbDarkGray;
        
        public long ColorArgbMagenta;
        
        public long ColorArgbBlue;
        
        public long ColorArgbGreen;
        
        public int ThresholdValue;
        
        public long WidthUnit;
        
        public long StepOne;
        
        public long StepTwo;
        
        public long StepFour;
        
        public long StepEight;
        
        public short ShortFive;
        
        public short ShortTen;
        
        public long MaxUnsigned;
        
        public long FlagOne;
        
        public long FlagTwo;
        
        public long FlagOneAlt;
        
        public long FlagTwoAlt;
        
        public long FlagFourAlt;
        
        public long Thirteen;
        
        public long CountOne;
        
        public short ShortFiveAlt;
        
        public long IndexOne;
        
        public long IndexSix;
        
        public long IndexSeven;
        
        public long LargeFlag524288;
        
        public long Code521;
        
        public long Code528;
        
        public long Code529;
        
        public long Code530;
        
        public long Code531;
        
        public long Code532;
        
        public long Code533;
        
        public long Code534;
        
        public long Code535;
        
        public long Code536;
        
        public long Code537;
        
        public long Code538;
        
        public long Code539;
        
        public long Code540;
        
        public short ShortOneDefault;
        
        /// <summary>
        /// The indexes of a rectangle's four corners in its point array (ChildSlots.Items), clockwise
        /// from the top left, as the callers index them.
        /// </summary>
        public short CornerTopLeft;
        
        public short CornerTopRight;
        
        public short CornerBottomRight;
        
        public short CornerBottomLeft;

        /// <summary>
        /// The point count of a triangle: the eight arrow
        /// triangles of visuelembase-VisualElements.cs set their polygon's count to it after making
        /// their three vertices.
        /// </summary>
        public short TrianglePointCount;
        
        /// <summary>
        /// The event source whose events go straight to an element's input handler. Its
        /// value is this build's own, apart from every kind in cmpvisuhandler.EventKind and the Code5xx kinds.
        /// </summary>
        public long InputSource;
        
        /// <summary>
        /// Another event source, tested beside MouseMove for a refresh; this build's own value, as InputSource's.
        /// </summary>
        public long deu;
        
        /// <summary>
        /// The protocol version from which the alarm table drops its scroll offset. It is
        /// this build's own, above ExactSizeVersion.
        /// </summary>
        public long che;
        
        /// <summary>
        /// The text alignment flags that the host's painter reads: left, horizontal centre, right,
        /// top, vertical centre, bottom. The elements map their alignment 1/2 to bba/bbb and 4/8 to bbd/bbe, and
        /// other callers hand the configured alignment to the same flags unchanged, so they are the values of
        /// VISUENUMHORIZONTALALIGNMENT/VISUENUMVERTICALALIGNMENT (__EnumValueLookup): left and top are 0.
        /// </summary>
        public long baz;
        
        public long bba;
        
        public long bbb;
        
        public long bbc;
        
        public long bbd;
        
        public long bbe;
        
        /// <summary>
        /// The text flag of rotated text (added when the text box is turned). Its value
        /// is this build's own, the bit above Mask8192.
        /// </summary>
        public long biy;
        
        /// <summary>
        /// The text flags avn..avq, btf, cbl, cbm and clv, this build's own single bits
        /// above the alignment flags, VISUENUMTEXTFLAG's LINEBREAK/ELLIPSIS, the captions' Mask4096/Mask8192 and biy.
        /// avn: the tab captions' flag (TabControlElement, an int as dfz takes it). avo: more text follows on the line
        /// (the text editor and the text field set it on every segment but the last); avp: the text goes on where the
        /// previous one ended (every segment but the first); avq/cbm: the caret and the selection block drawn at that
        /// place (aud, RenderTextBlock); cbl: the selected segment; btf: the base flag of the plot captions and of an
        /// image whose animation step changed; clv: the slider's scale labels.
        /// </summary>
        public int avn;
        
        public long avo;
        
        public long avp;
        
        public long avq;
        
        public long btf;
        
        public long cbl;
        
        public long cbm;
        
        public long clv;
        
        /// <summary>
        /// The opaque flag of an element's surface (VisualElement.GetSurfaceFlags); this build's own value.
        /// </summary>
        public long cea;
        
        /// <summary>
        /// The edit box's dialog states that send only the first or only the second notification
        /// (ShortOne2 sends both, -1 none); this build's own values.
        /// </summary>
        public short biz;
        
        public short bja;
        
        /// <summary>
        /// The low-word bits of a touch event's Sequence (bmq: every touch contact; bmr: the active contact), under
        /// the contact id in the high word; this build's own values, above the modifier bits 1..8 that callers test.
        /// </summary>
        public long bmq;
        
        public long bmr;
        
        /// <summary>
        /// The native control's messages to the client (btl: reset, btm: redraw or removal, btn: text changed,
        /// handed to IVariableBinder.WriteValuePair) and bto, the id under which the painter hands out its binder
        /// (GetObjectValue); this build's own values.
        /// </summary>
        public long btl;
        
        public long btm;
        
        public long btn;
        
        public long bto;
        
        /// <summary>
        /// The mouse bit of an event's Sequence (the dialog manager's MatchElement and hit test tell mouse input from
        /// other input by it): 2^13, a low-word bit that no other Sequence test uses (the high word holds a touch contact's id).
        /// </summary>
        public long MouseInputMask;
        
        public VisuConstants(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.BitOne = 1;
            this.BitTwo = 2;
            this.BitFour = 4;
            this.BitEight = 8;
            this.BitSixteen = 16;
            this.BitThirtyTwo = 32;
            this.ModeNone = 0;
            this.ModeOne = 1;
            this.ZeroValue = 0;
            this.FiveValue = 5;
            this.ShortZero = 0;
            this.ShortOne = 1;
            this.ShortTwo = 2;
            this.LongBitOne = 1;
            this.LongBitTwo = 2;
            this.LongBitFour = 4;
            this.LongBitEight = 8;
            this.LongBitSixteen = 16;
            this.LongBitThirtyTwo = 32;
            this.LongBitSixtyFour = 64;
            this.LongBit128 = 128;
            this.LongBit256 = 256;
            this.LongBit512 = 512;
            this.LongBit1024 = 1024;
            this.LongBit2048 = 2048;
            this.LongBit4096 = 4096;
            this.OptionOne = 1;
            this.OptionTwo = 2;
            this.MaskSixteen = 16;
            this.MaskThirtyTwo = 32;
            this.MaskSixtyFour = 64;
            this.Mask128 = 128;
            this.Mask256 = 256;
            this.Mask512 = 512;
            this.Mask1024 = 1024;
            this.Mask2048 = 2048;
            this.Mask4096 = 4096;
            this.Mask8192 = 8192;
            this.NoneLong = 0;
            this.OneLong = 1;
            this.TwoLong = 2;
            this.FourLong = 4;
            this.DefaultTimeout = 2500;
            this.DefaultOne = 1;
            this.DefaultTwo = 2;
            this.DefaultFour = 4;
            this.ShortMinValue = -32768;
            this.ShortMaxValue = 32767;
            this.Value65536 = 65536;
            this.DefaultOneAlt = 1;
            this.DefaultFourAlt = 4;
            this.StateOne = 1;
            this.StateTwo = 2;
            this.ShortNone = 0;
            this.ShortOne2 = 1;
            this.ShortTwo2 = 2;
            this.KeyCode52 = 52;
            this.KeyCode53 = 53;
            this.CodeA11001 = 11001;
            this.CodeB11000 = 11000;
            this.ColorBlack = 0;
            this.ColorOne = 1;
            this.ColorTwo = 2;
            this.ColorThree = 3;
            this.ColorArgbRed = 4278190080;
            this.ColorWhite = 4294967295;
            this.ColorArgbSilver = 4292137160;
            this.ColorArgbGray = 4286611584;
            this.ColorArgbDarkGray = 4282400832;
            this.ColorArgbMagenta = 4294901760;
            this.ColorArgbBlue = 4278190335;
            this.ColorArgbGreen = 4278255360;
            // 32768 is one above ShortMaxValue, so it cannot be stored in a short. That is why
            // this field is an int.
            this.ThresholdValue = 32768;
            this.WidthUnit = 256;
            this.StepOne = 1;
            this.StepTwo = 2;
            this.StepFour = 4;
            this.StepEight = 8;
            this.ShortFive = 5;
            this.ShortTen = 10;
            // Equals 2^32 - 1, the largest unsigned 32-bit value. It has the same number as
            // ColorWhite.
            this.MaxUnsigned = 4294967295;
            this.FlagOne = 1;
            this.FlagTwo = 2;
            this.FlagOneAlt = 1;
            this.FlagTwoAlt = 2;
            this.FlagFourAlt = 4;
            this.Thirteen = 13;
            this.CountOne = 1;
            this.ShortFiveAlt = 5;
            this.IndexOne = 1;
            this.IndexSix = 6;
            this.IndexSeven = 7;
            this.LargeFlag524288 = 524288;
            this.Code521 = 521;
            this.Code528 = 528;
            this.Code529 = 529;
            this.Code530 = 530;
            this.Code531 = 531;
            this.Code532 = 532;
            this.Code533 = 533;
            this.Code534 = 534;
            this.Code535 = 535;
            this.Code536 = 536;
            this.Code537 = 537;
            this.Code538 = 538;
            this.Code539 = 539;
            this.Code540 = 540;
            this.ShortOneDefault = 1;
            this.CornerTopLeft = 0;
            this.CornerTopRight = 1;
            this.CornerBottomRight = 2;
            this.CornerBottomLeft = 3;
            this.TrianglePointCount = 3;
            this.InputSource = 4194304;
            this.deu = 2097152;
            this.che = 3;
            this.baz = 0;
            this.bba = 1;
            this.bbb = 2;
            this.bbc = 0;
            this.bbd = 4;
            this.bbe = 8;
            this.biy = 16384;
            this.avn = 32768;
            this.avo = 65536;
            this.avp = 131072;
            this.avq = 262144;
            this.btf = 1048576;
            this.cbl = 8388608;
            this.cbm = 16777216;
            this.clv = 33554432;
            this.cea = 1;
            this.biz = 2;
            this.bja = 3;
            this.bmq = 16384;
            this.bmr = 32768;
            this.btl = 1;
            this.btm = 2;
            this.btn = 3;
            this.bto = 4;
            this.MouseInputMask = 8192;
        }
        
        /// <summary>
        /// Performs only the context cast and assigns nothing; all values are already set in the
        /// constructor.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
        }
    }
}
