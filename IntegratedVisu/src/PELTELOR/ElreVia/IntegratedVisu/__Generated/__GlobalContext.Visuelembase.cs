namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        public __Visuelembase Visuelembase;

        /// <summary>
        /// The element base library's globals that the constructor creates; Constants2 holds the
        /// null object (NullObject) that references are compared with.
        /// </summary>
        public partial class __Visuelembase
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuConstants Constants2;

            /// <summary>
            /// The configuration keys and type codes (VisuConfig) that the constructor creates.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuConfig VariableNames;

            /// <summary>
            /// The VisuConstants2 that the constructor creates
            /// (ItemList4 reads its MaxItems, the bound that VisuConstants2 ties to ItemList4).
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuConstants2 VisuConstants2;

            /// <summary>
            /// The CRC-32 seed and lookup table that the constructor fills
            /// (Crc32State XORs with the seed and indexes the table).
            /// </summary>
            public long Crc32Seed;

            public long[] Crc32Table;

            /// <summary>The VisuResultCodes that the constructor creates.</summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuResultCodes VisuResultCodes;

            /// <summary>
            /// Holders that the constructor (__GlobalContext.Constructor.cs) creates, typed by the class it creates.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatusValues Constants;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TypeCodes2 InfoCodeSet;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CharCodes CharCodes;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ProcessFlags ProcessFlags;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StateValues StateValues;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatusCodes StatusCodes;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogState DialogState;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LayoutDefaults LayoutDefaults;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ConnectionStates ConnectionStates;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollbarStyleKeys ScrollbarStyleKeys;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ItemListHolder ItemListHolder;

            /// <summary>
            /// The frame manager's result codes.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ResultCodes2 ResultCodes2;

            /// <summary>
            /// The style key texts (StyleKeys) that the constructor creates.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StyleKeys StyleKeys;

            /// <summary>
            /// The MathConstants that the constructor creates (its one field Pi, the float pi of the callers' angles).
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.MathConstants MathConstants;

            /// <summary>The code and flag constants that the constructor sets (long literals) and its cleared flags.</summary>
            public long BaseCode0, BaseCode1, BaseCode2, BaseCode3, BaseCode4, BaseCode5, BaseCode6, BaseCode7,
                BaseCode8, BaseCode9, BaseCode10, BaseCode11, BaseCode12, BaseCode13, BaseCode14, BaseCode15,
                BaseCode16, BaseCode17, BaseCode18, BaseCode19, BaseCode20, BaseCode21, BaseCode22, BaseCode23,
                BaseCode24, BaseCode25, BaseCode26, BaseCode27, BaseCode28, BaseCode29, BaseCode30, BaseCode31,
                BaseCode32, BaseCode33, BaseCode34, BaseCode35, BaseCode36, BaseCode37, BaseCode38, BaseCode39,
                BaseCode40, BaseCode41, BaseCode42, BaseCode43, BaseCode44, BaseCode45, BaseCode46, BaseCode47,
                BaseCode48, BaseCode49, BaseCode50, BaseCode51, BaseCode52, BaseCode53, BaseCode54, BaseCode55,
                BaseCode56, BaseCode57, BaseCode58, BaseCode59, BaseCode60, BaseCode61, BaseCode62, BaseCode63,
                BaseCode64, BaseCode65, BaseCode66, BaseCode67, BaseCode68, BaseCode69, BaseCode70, BaseCode71,
                BaseCode72, BaseCode73, BaseCode74, BaseCode75, BaseCode76, BaseCode77, BaseCode78, BaseCode79,
                BaseCode80, BaseCode81, BaseCode82, BaseCode83, BaseCode84, BaseCode85, BaseCode86, BaseCode87,
                BaseCode88, BaseCode89, BaseCode90, BaseCode91, BaseCode92, BaseCode93, BaseCode94, BaseCode95,
                BaseCode96, BaseCode97, BaseCode98, BaseCode99, BaseCode100, BaseCode101, BaseCode102, BaseCode103,
                BaseCode104, BaseCode105, BaseCode106, BaseCode107, BaseCode108, BaseCode109, BaseCode110,
                BaseCode111, BaseCode112, BaseCode113, BaseCode114, BaseCode115, BaseCode116, BaseCode117,
                BaseCode118, BaseCode119, BaseCode120, BaseCode121, BaseCode122, BaseCode123, BaseCode124;
            public long BaseFlag1, BaseFlag2, BaseFlag4, BaseFlag8;
            public short BaseKind1, BaseKind2, BaseKind3, BaseKind4, BaseKind5, BaseKind6, BaseKind7;
            public short BaseMode1, BaseMode2, BaseMode3, BaseMode4, BaseMode5, BaseMode6, BaseMode7, BaseMode8;
            public bool SharedFlag1, SharedFlag2, BackgroundFlag;
            /// <summary>The limit and the state values 0..5 (default 4) that the constructor sets beside the kinds and modes.</summary>
            public short BaseLimit, BaseState0, BaseState1, BaseState2, BaseState3, BaseState4, BaseState5, BaseDefaultState;

            /// <summary>The ModeValues that the constructor creates.</summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ModeValues ModeValues;

            /// <summary>The step position that visuelems.ElementController publishes.</summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gji Gji;

            /// <summary>
            /// Font equality as ChangeTracker.TrySetHeader asks it: the fields that the font
            /// comparison of the XY chart's axes (visuelemxychart/Toa.cs) tests, colour and style as 32-bit
            /// values, weight, height and face name.
            /// </summary>
            public bool gml(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings first, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return (first.Color & 4294967295L) == (second.Color & 4294967295L)
                    && (first.Style & 4294967295L) == (second.Style & 4294967295L)
                    && first.Height == second.Height
                    && first.Weight == second.Weight
                    && first.FaceName.GetString() == second.FaceName.GetString();
            }

            /// <summary>ByteBuffer.Initialize's cache of IsHostLowByteFirst: set once the host byte order has been asked.</summary>
            public bool ByteOrderChecked, HostLittleEndian;

            /// <summary>
            /// The host's byte order, as ByteBuffer.Initialize (byte order 0: the host's), the text editor and its
            /// matcher ask it: true where the host keeps the low byte first.
            /// </summary>
            public bool IsHostLowByteFirst(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return System.BitConverter.IsLittleEndian;
            }

            /// <summary>
            /// The size of an event's payload, as the readers pass it to ByteBuffer.Initialize: the Count that
            /// GuardTypes' AssignPayload stores beside the Data (0 without data).
            /// </summary>
            public long fby(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return visuEvent.Count & 4294967295L;
            }
        }
    }
}
