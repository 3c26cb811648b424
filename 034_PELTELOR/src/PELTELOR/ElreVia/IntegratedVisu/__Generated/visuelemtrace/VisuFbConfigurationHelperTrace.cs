using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.Axis;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.VisuFramework.IHelper;
using System.Drawing.Drawing2D;
using PELTELOR.ElreVia.VisuFramework.Print;
using PELTELOR.ElreVia.VisuFramework;
using PELTELOR.ElreVia.VisuInterfaceExtensions.BourolsExport;
using PELTELOR.ElreVia.VisuAdministration;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using global::PELTELOR.ElreVia.ConvertedIECCode.ElreViaVisu;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.Convert;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.ElreviaDocu;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemw3;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembutton;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelempolyregform;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembuttongroup;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemlist;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemlistcontrol;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtextlist;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemslider;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemnumerical;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtextbox;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemclock;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemrahmen;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembitmaps;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemrectangle;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemrectangleround;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemellipse;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelempolygon;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrend;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemarchive;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemw3webbrowser;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembatchtask;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemgridctrl;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemgridcontroller;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemgridcbxitem;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemgridcbxitemcollection;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemgridtextitem;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemgridtextitemcollection;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemgridcellcollection;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcolumn;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcolumncollection;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemrow;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemrowcollection;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemdateandtime;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemlinebase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemlistctrl;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemlonglistctrl;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemlistctrlserialization;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemline;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelempolyline;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemarrow;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemimage;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemimagemap;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemimagelist;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemlistbox;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembar;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelempiestuecke;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelempie;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemarc;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtextgraphic;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtext;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemgroup;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemgroupcheckbox;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemradiobutton;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemgroupradiobutton;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemdegree;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemplotter;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcontrollervisuing;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemstatbarthandle;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemstatisticchart;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemstatbar;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelempiediagram;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemstatisticshandle;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmonthview;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuincontent;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemstringbox;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemwrittablestringbox;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcursortextbox;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemslider2;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemscrolllist;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemlistview;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcontrolgroup;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemformulaengine;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;

    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
    
    
    /// <summary>
    /// Helper that converts trace axis settings into plot axis configurations. It has no state of
    /// its own, which is why __MOVE copies nothing.
    /// </summary>
    public class VisuFbConfigurationHelperTrace : Anr, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuFbConfigurationHelper2, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuFbConfigurationHelper
    {
        
        public VisuFbConfigurationHelperTrace(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // Runs the initialisation override, which only calls __init and returns false.
            this.arm(false, false, GlobalContext);
            
        }
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
        }
        
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            VisuFbConfigurationHelperTrace copy = new VisuFbConfigurationHelperTrace(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // There are no fields to transfer. The cast still throws InvalidCastException if obj
            // is not a VisuFbConfigurationHelperTrace.
            VisuFbConfigurationHelperTrace toMove = ((VisuFbConfigurationHelperTrace)(obj));
        }
        /// <summary>
        /// Always returns false. The bool parameters are not read.
        /// </summary>
        public override bool arm(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool ArmReturn = false;
            return ArmReturn;
        }
        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Builds the axis config through kms and then attaches valueFormatter to it. A null
        /// valueFormatter is stored as it is.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig ConvertAxisSettings2(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings axisSettings, short axisIndex, bool flag, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter valueFormatter, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // This instance is replaced on the very next line, so only the result from kms is
            // returned.
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig ConvertAxisSettings2Return = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Akw(GlobalContext);
            // The cast after this line throws InvalidCastException if kms returns anything other
            // than an Akw, and NullReferenceException if it returns null.
            ConvertAxisSettings2Return = __global.Visuelemtrace.kms(axisSettings, axisIndex, flag, GlobalContext);
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Akw)(ConvertAxisSettings2Return)).joe = valueFormatter;
            // The object returned is the one kms produced, with joe overwritten by valueFormatter.
            return ConvertAxisSettings2Return;
        }
    }
}
