namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	using System;
    /// <summary>
    /// This table holds fixed values that the rest of the code reads through the global context.
    /// The CallType and Method numbers equal their own suffix, for example CallType5 is 5. Code
    /// that compares against these fields keeps working only as long as those values stay
    /// unchanged.
    /// </summary>
    public class VisuConstants {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString EmptyText;
        
        public short CallType0;
        
        public short CallType1;
        
        public short CallType2;
        
        public short CallType3;
        
        public short CallType4;
        
        public short CallType5;
        
        public short CallType6;
        
        public short CallType7;
        
        public short CallType8;
        
        public short CallType9;
        
        public short CallType10;
        
        public short CallType11;
        
        public short CallType12;
        
        public short Method0;
        
        public short Method1;
        
        public short Method2;
        
        public short Method3;
        
        public short Method4;
        
        public short Method5;
        
        public short Method6;
        
        public short Method7;
        
        public short UnsetValueA;
        
        public short UnsetValueB;
        
        public short Option3;
        
        public short Option4;
        
        public short Style0;
        
        public short Style1;
        
        public short Style2;
        
        public short Style3;
        
        public int Percent50;
        
        public int Percent100;
        
        public short SizeA;
        
        public short SizeB;
        
        public short SizeC;
        
        public short SizeD;
        
        public short SizeE;
        
        public short SizeF;
        
        public short SizeG;
        
        public short SizeH;
        
        public float Factor;
        
        public short SizeI;
        
        /// <summary>
        /// The frame line width of a selected table cell (the columns write it into the cell's
        /// LayoutMetrics.Mode, the frame width, where the other cells get 1). Its
        /// value, this build's own, is one pixel wider than the normal frame.
        /// </summary>
        public short SelectedLineWidth;
        
        /// <summary>
        /// The list's call types for an item's cell state (ItemCall), for its render handler
        /// (RenderCall) and for a cell whose dialog closed (CellCall), and the method that the last
        /// one sends (DialogClosedMethod). The callers hand them to the element's call handler only.
        /// Their values are this build's own, past CallType12 and Method7.
        /// </summary>
        public short ItemCall;
        
        public short RenderCall;
        
        public short CellCall;
        
        public short DialogClosedMethod;
        
        public VisuConstants(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // EmptyText is built from the empty string once, at construction time, and is never
            // reset afterwards, because __Init assigns nothing.
            this.EmptyText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
            this.CallType0 = 0;
            this.CallType1 = 1;
            this.CallType2 = 2;
            this.CallType3 = 3;
            this.CallType4 = 4;
            this.CallType5 = 5;
            this.CallType6 = 6;
            this.CallType7 = 7;
            this.CallType8 = 8;
            this.CallType9 = 9;
            this.CallType10 = 10;
            this.CallType11 = 11;
            this.CallType12 = 12;
            this.Method0 = 0;
            this.Method1 = 1;
            this.Method2 = 2;
            this.Method3 = 3;
            this.Method4 = 4;
            this.Method5 = 5;
            this.Method6 = 6;
            this.Method7 = 7;
            // Both unset markers are -32768, which is short.MinValue, so they cannot collide with
            // any other short value. TableCellState.Initialize uses them as the starting values of
            // its two fields.
            this.UnsetValueA = -32768;
            this.UnsetValueB = -32768;
            this.Option3 = 3;
            this.Option4 = 4;
            this.Style0 = 0;
            this.Style1 = 1;
            this.Style2 = 2;
            this.Style3 = 3;
            this.Percent50 = 50;
            this.Percent100 = 100;
            this.SizeA = 4;
            this.SizeB = 5;
            this.SizeC = 8;
            this.SizeD = 6;
            this.SizeE = 15;
            this.SizeF = 40;
            this.SizeG = 15;
            this.SizeH = 4;
            this.Factor = 3F;
            this.SizeI = 20;
            this.SelectedLineWidth = 2;
            this.ItemCall = 13;
            this.RenderCall = 14;
            this.CellCall = 15;
            this.DialogClosedMethod = 8;
        }
        
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __Context = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
        }
    }
}
