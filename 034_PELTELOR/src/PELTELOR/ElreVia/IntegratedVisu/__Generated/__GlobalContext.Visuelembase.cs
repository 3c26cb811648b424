namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        public __Visuelembase Visuelembase;

        /// <summary>
        /// The element base library's globals that the constructor creates; Constants2 holds the
        /// null object (NullObject, the callers' old E.yd) that references are compared with.
        /// </summary>
        public partial class __Visuelembase
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuConstants Constants2;

            /// <summary>
            /// The configuration keys and type codes (VisuConfig) that the constructor creates; the
            /// callers' old holder name Dri (the _3S copy reads Dri.PaintbufferSizeKey/PaintbufferLimit).
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuConfig VariableNames;

            /// <summary>
            /// The VisuConstants2 that the constructor creates; the callers' old holder name Gys
            /// (ItemList4 reads its MaxItems, the bound that VisuConstants2 ties to ItemList4).
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuConstants2 VisuConstants2;

            /// <summary>
            /// The CRC-32 seed and lookup table that the constructor fills (old names __Dyt__dyv and
            /// __Dyt__dyw, in that order; Crc32State XORs with the seed and indexes the table).
            /// </summary>
            public long Crc32Seed;

            public long[] Crc32Table;

            /// <summary>The VisuResultCodes that the constructor creates (old name Hvz).</summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuResultCodes VisuResultCodes;
        }
    }
}
