/*
 * Holds the visualization's shared settings and helper objects. The constructor assigns nothing,
 * so every field is null, 0 or false until __Init runs. __Init then creates each helper object,
 * sets the numeric defaults and marks the unused indexes with -1. Fields that __Init does not
 * assign, such as IsEnabled, FontCache, Offset, ChangeCount and the margins gnb and gnc, keep
 * those zero defaults until other code writes them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    
    
    public partial class VisuContext {
        
        public ICommandManager ParentContext;
        
        public BufferReader LayoutSettings;
        
        public VisuElement RenderSettings;
        
        public long RefreshInterval;
        
        public bool IsVisible;
        
        public long MaxTimeout;
        
        public short RetryCount;
        
        public long DelayMs;
        
        public int Priority;
        
        public bool IsEnabled;
        
        public DataBinding TimerState;
        
        public VisualizationStyle Style;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visushared.StartupRegistry RootObject;
        
        public IMouseHandler ParentBounds;
        
        public VisuEventProvider InputState;
        
        public short SelectedIndex;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TitleText;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FallbackText;
        
        public bool UseFallbackText;
        
        public ITextListProvider TextBinding;
        
        public TextFormatter ResourceTable;
        
        public int CurrentIndex;
        
        public ClientData2 FontCache;
        
        public VisualElement4 ValueCache;
        
        public ElementIdStack ColorPalette;
        
        public long LastUpdateTicks;
        
        public bool IsDirty;
        
        public bool IsLocked;
        
        public ElementCopier EventQueue;
        
        public short[] SlotIndices;
        
        public bool HasPendingChange;
        
        public short Offset;
        
        public int ChangeCount;
        
        public bool IsBusy;
        
        public short MinIndex;
        
        public short MaxIndex;
        
        public bool IsInitialized;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CaptionText;
        
        // The style's Text-Margin-Horizontal and -Vertical (-1 where none), which VisuController reads at its
        // first run and GetTextMargins hands to the elements.
        public short gnb;
        
        public short gnc;
        
        /// <summary>
        /// Left empty, so callers must run __Init before reading any reference field such as Style
        /// or SlotIndices, which stays null until then.
        /// </summary>
        public VisuContext(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Running __Init again replaces every helper object with a new one, which drops any state
        /// held in the old ones.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.ParentContext = null;
            this.LayoutSettings = new BufferReader(GlobalContext);
            this.RenderSettings = new VisuElement(GlobalContext);
            this.RefreshInterval = 200;
            this.IsVisible = true;
            // 4294967295 is 2^32 - 1, the largest unsigned 32-bit value, stored here in a long.
            this.MaxTimeout = 4294967295;
            this.RetryCount = 100;
            this.DelayMs = 30000;
            this.Priority = 500;
            this.TimerState = new DataBinding(GlobalContext);
            this.Style = new VisualizationStyle(GlobalContext);
            this.RootObject = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visushared.StartupRegistry(GlobalContext);
            this.ParentBounds = ((IMouseHandler)(null));
            this.InputState = new VisuEventProvider(GlobalContext);
            this.TitleText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.FallbackText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.UseFallbackText = false;
            this.TextBinding = ((ITextListProvider)(null));
            this.ResourceTable = new TextFormatter(GlobalContext);
            // -1 marks that there is no current index; MinIndex and MaxIndex start at -1 the same
            // way.
            this.CurrentIndex = -1;
            this.ValueCache = new VisualElement4(GlobalContext);
            this.ColorPalette = new ElementIdStack(GlobalContext);
            this.EventQueue = new ElementCopier(GlobalContext);
            VisuContext context = this;
            // SlotIndices gets 20 entries through __ArrayCopy.__CREATE_1 with a one-dimensional
            // size array, and each of the indexes 0 to 19 is then set to -1 one by one. Changing
            // the size means adding or removing these assignments to match, or some entries are
            // left unset.
            int[] arraySizes = new int[1];
            arraySizes[0] = 20;
            context.SlotIndices = ((short[])(__Predefined.__ArrayCopy.__CREATE_1(arraySizes, GlobalContext)));
            this.SlotIndices[0] = -1;
            this.SlotIndices[1] = -1;
            this.SlotIndices[2] = -1;
            this.SlotIndices[3] = -1;
            this.SlotIndices[4] = -1;
            this.SlotIndices[5] = -1;
            this.SlotIndices[6] = -1;
            this.SlotIndices[7] = -1;
            this.SlotIndices[8] = -1;
            this.SlotIndices[9] = -1;
            this.SlotIndices[10] = -1;
            this.SlotIndices[11] = -1;
            this.SlotIndices[12] = -1;
            this.SlotIndices[13] = -1;
            this.SlotIndices[14] = -1;
            this.SlotIndices[15] = -1;
            this.SlotIndices[16] = -1;
            this.SlotIndices[17] = -1;
            this.SlotIndices[18] = -1;
            this.SlotIndices[19] = -1;
            this.HasPendingChange = false;
            this.MinIndex = -1;
            this.MaxIndex = -1;
            this.CaptionText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // IsInitialized is assigned last, so it becomes true only after every field above has
            // been set.
            this.IsInitialized = true;
        }
    }
}
