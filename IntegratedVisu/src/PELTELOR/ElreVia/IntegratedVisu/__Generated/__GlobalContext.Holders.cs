/*
 * Declares the top-level library holder fields of __GlobalContext and the nested holder classes
 * that type them, so each library global is reached in two steps, such as Cmplog.EventLog. Every
 * nested holder is partial, so members can come from several declarations: __Visufplot also
 * carries PlotSettings, and __Visuelemtrace also carries PlotAdditionalYAxes, CreatePlotConfig and
 * CreateAxisLimits. The fields are public and have no initialisers, so each one stays null until
 * something assigns it, and any code holding the context can replace one.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        // The library holders with the holder fields that the
        // constructor (__GlobalContext.Constructor.cs) creates in them, typed by the class it creates.
        public __Cmplog Cmplog;
        
        public __Visuinterfaces Visuinterfaces;
        
        public __Cmperrors2interfaces Cmperrors2interfaces;
        
        public __Visuinputs Visuinputs;
        
        /// <summary>
        /// __Visuelems declares no fields here, so anything reached through this holder comes from
        /// another partial declaration of that class.
        /// </summary>
        public __Visuelems Visuelems;
        
        public __Visuelemmeter Visuelemmeter;
        
        public __Visuelemsspecialcontrols Visuelemsspecialcontrols;
        
        public __Visuelemswincontrols Visuelemswincontrols;
        
        public __Visuelemtexteditor Visuelemtexteditor;
        
        public __Cmptracemgr Cmptracemgr;
        
        public __Visuelemsalarm Visuelemsalarm;
        
        public __Alarmmanager Alarmmanager;
        
        public __Visuelemcamdisplayer Visuelemcamdisplayer;
        
        /// <summary>
        /// Like Visuelems, this holder's class __Visuelem3dpath declares nothing in this
        /// declaration.
        /// </summary>
        public __Visuelem3dpath Visuelem3dpath;
        
        public __Visuelemsdatetime Visuelemsdatetime;
        
        public __Visuelemxychart Visuelemxychart;

        /// <summary>
        /// __Cmpdynamictext is empty in this declaration, so the holder adds no fields of its own.
        /// </summary>
        public __Cmpdynamictext Cmpdynamictext;
        
        /// <summary>
        /// __Floatingpointutils is also empty here; the field exists so that the holder object can
        /// be created and reached like the others.
        /// </summary>
        public __Floatingpointutils Floatingpointutils;

        public partial class __Cmplog
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmplog.EventLog EventLog;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmplog.EventFlags EventFlags;
        }
        public partial class __Visuinterfaces
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.ElementIndexHolder ElementIndexHolder;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.ElementReferences ElementReferences;
        }
        public partial class __Cmperrors2interfaces
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmperrors2interfaces.CompileErrorCodes CompileErrorCodes;
        }
        public partial class __Visuinputs
        {
            /// <summary>The element info values.</summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuInputsFgHandler Fg;
        }
        public partial class __Visuelems
        {
        }
        /// <summary>
        /// The meter library's globals that the constructor creates.
        /// </summary>
        public partial class __Visuelemmeter
        {
            /// <summary>
            /// Six separate meter objects; assigning one of these fields does not affect the other
            /// five.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterThresholds MeterThresholds;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterPalette MeterPalette;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterFactors MeterFactors;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterBuffers MeterBuffers;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterIndexes MeterIndexes;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterDefaults MeterDefaults;
        }
        public partial class __Visuelemsspecialcontrols
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.SpecialControlDefaults SpecialControlDefaults;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.SwitchImageSettings SwitchImageSettings;
        }
        public partial class __Visuelemswincontrols
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.VisuConstants VisuConstants;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.VisuWinControlsList VisuWinControlsList;
            /// <summary>
            /// Unlike the neighbouring fields, this one is typed by the element interface and not
            /// by a generated class, so any IVisualElementIEC can be stored in it.
            /// </summary>
            public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC ActiveWinControl;
        }
        public partial class __Visuelemtexteditor
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorDefaults TextEditorDefaults;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.StateTable StateTable;
            /// <summary>
            /// Two independent interface-typed slots, so each can refer to a different element or
            /// to the same one.
            /// </summary>
            public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC EditorReference1;
            public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC EditorReference2;
        }
        public partial class __Visufplot
        {
            /// <summary>
            /// CreatePlotConfig reads OpaqueAlpha and NoColor from this ColorPalette, so both
            /// values must be set before it runs.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.ColorPalette ColorPalette;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.CharCodes CharCodes;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotConstants PlotConstants;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotElements PlotElements;
        }
        public partial class __Visuelemtrace
        {
            /// <summary>
            /// The field name differs from its type, so code reaches the NullState object as
            /// Visuelemtrace.TraceNullState.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.NullState TraceNullState;
        }
        public partial class __Cmptracemgr
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmptracemgr.TraceLevels TraceLevels;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmptracemgr.TraceCategories TraceCategories;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmptracemgr.Aib Aib;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmptracemgr.Aic Aic;
        }
        public partial class __Visuelemsalarm
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmColumnTitles AlarmColumnTitles;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmSortConstants AlarmSortConstants;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmStateCodes AlarmStateCodes;
        }
        public partial class __Alarmmanager
        {
            /// <summary>
            /// The field name differs from its type, so the AlarmStorageConfig object is reached as
            /// Alarmmanager.AlarmState.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.AlarmStorageConfig AlarmState;
        }
        public partial class __Visuelemcamdisplayer
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.VisuCamDisplayerFrame VisuCamDisplayerFrame;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.ThemeStrings ThemeStrings;
        }
        public partial class __Visuelem3dpath
        {
        }
        public partial class __Visuelemsdatetime
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DefaultRange DefaultRange;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeMasks DateTimeMasks;
        }
        public partial class __Visuelemxychart
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartStyleIds ChartStyleIds;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.MessageIds MessageIds;
            /// <summary>
            /// Holds the chart data buffers as one object; its contents are defined by
            /// ChartDataBuffers.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartDataBuffers ChartDataBuffers;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartDiagnosticInfo ChartDiagnosticInfo;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartOptionFlags ChartOptionFlags;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartSizeLimits ChartSizeLimits;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLifecyclePhases ChartLifecyclePhases;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartRenderFlags ChartRenderFlags;
        }
        public partial class __Cmpdynamictext
        {
        }
        public partial class __Floatingpointutils
        {
        }
    }
}
