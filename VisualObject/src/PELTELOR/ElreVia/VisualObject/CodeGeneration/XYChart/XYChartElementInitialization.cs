using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualElem.XYChart;
using PELTELOR.ElreVia.VisualObject.VisuElemCallParamLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.XYChart
{
    /// <summary>
    /// One instance carries the state of one element: Initialize fills the context fields, and the
    /// packet helpers update the axis and curve counts and the border fields while the method body
    /// is generated.
    /// </summary>
    [TypeGuid("{C387B6E6-5FD2-4468-875D-03B5F0D6947A}")]
    public class XYChartElementInitialization : IComplexElementInitializationProvider2, IComplexElementInitializationProvider, IXYChartElementInitialization
    {
        #region named constants
        /// <summary>
        /// Returned by ElemName; the other LIBID_ constants are names of library types, enums and
        /// lists that are written verbatim into the generated text.
        /// </summary>
        private const string LIBID_ELEM_NAME         = "XYChart";
        private const string LIBID_ELEM_FB_TYPE      = "StruXYChartElementCallParam";
        private const string LIBID_CALL_PARAM_STRUCT = "VisuFbElemXYChart";

        private const string LIBID_ELEMBASE_NAME_SPACE = "VisuElemBase";
        /// <summary>
        /// Every library type, enum literal and GVL constant in the generated code is qualified
        /// with this namespace, for example VisuElemXYChart.VisuStructXYChart.
        /// </summary>
        private const string LIBID_NAME_SPACE        = "VisuElemXYChart";
        private const string LIBID_ELEM_STRUCT       = "VisuStructXYChart";
        private const string LIBID_AXIS_STRUCT       = "VisuStructXYChartAxis";
        private const string LIBID_CURVE_STRUCT      = "VisuStructXYChartCurve";
        /// <summary>
        /// The working-data structures are declared as arrays in the function block and handed to
        /// the data provider only by address.
        /// </summary>
        private const string LIBID_WD_STRUCT_CURVE   = "StruXYChartWorkingDataCurve";
        private const string LIBID_WD_STRUCT_AXIS    = "StruXYChartWorkingDataAxis";

        /// <summary>
        /// One data provider block for the whole chart, plus per-curve and per-axis provider blocks
        /// declared as arrays indexed like the curve and axis slots.
        /// </summary>
        private const string LIBID_FB_DATA_PROVIDER       = "VisuFbXYChartDataProvider";
        private const string LIBID_FB_DATA_PROVIDER_CURVE = "VisuFbXYChartDataProviderCurve";
        private const string LIBID_ITF_DATA_PROVIDER_CURVE = "IXYChartDataProviderCurve";
        /// <summary>
        /// A generic variable block holds a pointer, a type code from __TYPEOF and a byte size,
        /// which lets the runtime read a user variable of any accepted type through one interface.
        /// </summary>
        private const string LIBID_FB_GENERIC_VAR         = "VisuFbXYChartGenericVariable";

        private const string LIBID_FB_DATA_PROVIDER_AXIS = "VisuFbXYChartDataProviderAxis";
        private const string LIBID_ITF_DATA_PROVIDER_AXIS = "IXYChartDataProviderAxis";

        /// <summary>
        /// Enum types whose literals come from the S_TABENUM tables below; each assignment is
        /// written as namespace.enum.literal, for example VisuElemXYChart.VisuEnumPenStyle.PS_DASH.
        /// </summary>
        private const string LIBID_ENUM_BG_TYPE      = "VisuEnumXYChartBgType";
        private const string LIBID_ENUM_AX_TYPE      = "VisuEnumXYChartAxType";
        private const string LIBID_ENUM_CV_CHART_TYPE = "VisuEnumXYChartCvChartType";
        private const string LIBID_ENUM_CHART_LINE_TYPE = "VisuEnumXYChartLineType";
        private const string LIBID_ENUM_CHART_BAR_TYPE = "VisuEnumXYChartBarType";
        private const string LIBID_ENUM_CHART_AREA_FILL_TYPE = "VisuEnumXYChartCvFillType";
        private const string LIBID_ENUM_POINT_STYLE  = "VisuEnumXYChartPointStyle";
        private const string LIBID_ENUM_PEN_STYLE    = "VisuEnumPenStyle";
        private const string LIBID_ENUM_GRADIENT_TYPE = "VisuEnumXYChartGradientType";
        private const string LIBID_ENUM_IMAGE_STYLE   = "VisuEnumIsotropicType";
        private const string LIBID_ENUM_CURSOR_TYPE   = "VisuEnumXYChartCursorType";
        private const string LIBID_ENUM_GRID_TYPE     = "VisuEnumXYChartGridType";
        private const string LIBID_ENUM_ZEROL_TYPE    = "VisuEnumXYChartZeroLineType";
        private const string LIBID_ENUM_UPDATE_TYPE   = "EnXYChartUpdateType";
        private const string LIBID_ENUM_CURSOR_VIS    = "VisuEnumXYChartCursorVisible";
        private const string LIBID_ENUM_AXIS_POS      = "VisuEnumXYChartAxisPosition";
        private const string LIBID_ENUM_LVLINELABEL_POS = "VisuEnumXYChartLvlLineLbPos";
        /// <summary>
        /// Global list holding the axis option constants that are OR-ed together into an axis's
        /// dwFlags.
        /// </summary>
        private const string LIBID_GVL_AXIS           = "GVL_AXIS";

        /// <summary>
        /// Names of the function block's own variables as declared in GenerateInitFbDeclaration;
        /// the method body refers to the same constants, so a rename changes the declaration and
        /// its uses together.
        /// </summary>
        private const string LB__XYLocVar = "_XYLocVar";
        private const string LB__axisLocVar = "_axisLocVar";
        private const string LB__curveLocVar = "_curveLocVar";
        private const string LB__axisIsLocVar = "_axisIsLocVar";
        private const string LB__curveIsLocVar = "_curveIsLocVar";
        private const string LB__aAxisVar = "_aAxisVar";
        private const string LB__aCurveVar = "_aCurveVar"; 
        private const string LB__aCurveStruWD = "_aCurveStruWD";
        private const string LB__aAxisStruWD = "_aAxisStruWD";
        private const string LB__fbDataProvider = "_fbDataProvider";
        private const string LB__fbDataProviderCurve = "_fbDataProviderCurve";
        private const string LB__itfDataProviderCurve = "_itfDataProviderCurve";
        private const string LB__fbDataProviderAxis = "_fbDataProviderAxis";
        private const string LB__itfDataProviderAxis = "_itfDataProviderAxis";
        private const string LB__fbUpdateVar = "_fbUpdateVar";
        private const string LB__fbAutoUpdEnaVar = "_fbAutoUpdEnaVar";
        private const string LB__fbCursXPosVar = "_fbCursXPosVar"; 
        private const string LB__fbGenericDataX = "_fbGenericDataX";
        private const string LB__fbGenericDataY = "_fbGenericDataY";

        /// <summary>
        /// Names of the method's inputs and locals as declared in
        /// GenerateInitFbInitializeDeclaration and used throughout the generated body.
        /// </summary>
        private const string LB_pVisElement       = "pVisElement";
        private const string LB_dwFlags           = "dwFlags";
        private const string LB_pElementCallParam = "pElementCallParam";
        private const string LB_pVarElement       = "pElementVar";
        private const string LB_pVarAxis       = "pVarAxis";
        private const string LB_pVarCurve       = "pVarCurve";
        private const string LB_pFbXYChart = "pFbXYChart";
        private const string LB_ix = "ix";
        private const string LB_xIsLocal = "xIsLocal";

        /// <summary>
        /// Input names of the data provider blocks, written as _fbDataProvider.&lt;name&gt;,
        /// _fbDataProviderCurve[i].&lt;name&gt; or _fbDataProviderAxis[i].&lt;name&gt;.
        /// </summary>
        private const string FB_VAR_iNumOfAxes        = "iNumOfAxes";        
        private const string FB_VAR_paAxisVar         = "paAxisVar";
        private const string FB_VAR_paAxisIsLocVar    = "paAxisIsLocVar";
        private const string FB_VAR_iNumOfCurves      = "iNumOfCurves";
        private const string FB_VAR_paCurveVar        = "paCurveVar";
        private const string FB_VAR_paCurveIsLocVar   = "paCurveIsLocVar";
        private const string FB_VAR_pVarElement       = "pElementVar";
        private const string FB_VAR_xElementIsLocVar   = "xElementIsLocVar";
        
        private const string FB_VAR_eUpdateType       = "eUpdateType";
        private const string FB_VAR_itfUpdateVar      = "itfUpdateVar";
        private const string FB_VAR_itfAutoUpdEnaVar  = "itfAutoUpdEnaVar";
        private const string FB_VAR_pItfDataProviderCurve       = "pItfDataProviderCurve";
        private const string FB_VAR_pItfDataProviderAxes = "pItfDataProviderAxes";
        private const string FB_VAR_itfCursXPosVar    = "itfCursXPosVar";
        private const string FB_VAR_paAxisStruWD      = "paAxisStruWD";
        private const string FB_VAR_paCurveStruWD     = "paCurveStruWD";
        private const string FB_VAR_iMaxClient        = "iMaxClient";
        private const string FB_VAR_firstDataX        = "firstDataX";
        private const string FB_VAR_firstDataY        = "firstDataY";
        private const string FB_VAR_diLowerBorderX1   = "diLowerBorderX1";
        private const string FB_VAR_diUpperBorderX1   = "diUpperBorderX1";        
        private const string FB_VAR_diLowerBorderX2   = "diLowerBorderX2";
        private const string FB_VAR_diUpperBorderX2   = "diUpperBorderX2";
        private const string FB_VAR_diLowerBorderY1   = "diLowerBorderY1";
        private const string FB_VAR_diUpperBorderY1   = "diUpperBorderY1";
        private const string FB_VAR_diLowerBorderY2   = "diLowerBorderY2";
        private const string FB_VAR_diUpperBorderY2   = "diUpperBorderY2";
        private const string FB_VAR_cursPosVar        = "cursPosVar";
        private const string FB_VAR_indexMinVar       = "indexMinVar";
        private const string FB_VAR_indexMaxVar       = "indexMaxVar";
        private const string FB_VAR_minVar            = "minVar";
        private const string FB_VAR_maxVar            = "maxVar";

        /// <summary>
        /// Members of every generic variable block: pVar gets ADR of the user variable, varType
        /// gets __TYPEOF and diSize gets SIZEOF or a computed row step.
        /// </summary>
        private const string FB_GENVAR_pVar           = "pVar";
        private const string FB_GENVAR_varType        = "varType";
        private const string FB_GENVAR_diSize         = "diSize";

        /// <summary>
        /// Members of the element structure; each is written through pElementVar^, so they land in
        /// the user variable or the local fallback alike.
        /// </summary>
        private const string STR_EL_iBackgroundType   = "eBackgroundType";
        private const string STR_EL_diColorBg         = "diColorBg";
        private const string STR_EL_bTranspBg         = "bTranspBg";
        private const string STR_EL_diColorSecondBg   = "diColorSecondBg";
        private const string STR_EL_BgGradient        = "BgGradient";
        private const string STR_EL_wsIPImage         = "wsIPImage";
        private const string STR_EL_eImgStyle         = "eImgStyle";
        private const string STR_EL_diImgTranspColor  = "diImgTranspColor";
        private const string STR_EL_eZLine            = "eZLine";
        private const string STR_EL_eZLineStyle       = "eZLineStyle";
        private const string STR_EL_iZLineWidth       = "iZLineWidth";
        private const string STR_EL_diZLineColor      = "diZLineColor";
        private const string STR_EL_eGrid             = "eGrid";
        private const string STR_EL_eGLineStyle       = "eGLineStyle";
        private const string STR_EL_diGColor          = "diGColor";
        private const string STR_EL_xGBehindCurve     = "xGBehindCurve";
        private const string STR_EL_eCursor           = "eCursor";
        private const string STR_EL_eCursorType       = "eCursorType";
        private const string STR_EL_eCursorStyleM     = "eCursorStyleM";
        private const string STR_EL_diCursorColorM    = "diCursorColorM";
        private const string STR_EL_eCursorStyleS     = "eCursorStyleS";
        private const string STR_EL_diCursorColorS    = "diCursorColorS";
        private const string STR_EL_wsFocus           = "wsFocus";

        /// <summary>
        /// Members of one axis structure, written through pVarAxis^ after it has been pointed at
        /// the user or local axis.
        /// </summary>
        private const string STR_AX_wsAxName          = "wsAxName";
        private const string STR_AX_rMin              = "rMin";
        private const string STR_AX_rMax              = "rMax";
        private const string STR_AX_ePosition         = "ePosition";
        private const string STR_AX_xAutoScale        = "xAutoScale";
        private const string STR_AX_diColor           = "diColor";
        private const string STR_AX_iBackgroundType   = "eBackgroundType";
        private const string STR_AX_diColorBg         = "diColorBg";
        private const string STR_AX_bTranspBg         = "bTranspBg";
        private const string STR_AX_BgGradient        = "BgGradient";
        private const string STR_AX_dwFlags           = "dwFlags";
        private const string STR_AX_wsIPImage         = "wsIPImage";
        private const string STR_AX_eImgStyle         = "eImgStyle";
        private const string STR_AX_diImgTranspColor  = "diImgTranspColor";
        private const string STR_AX_aLevelLine        = "aLevelLine";

        /// <summary>
        /// Members of one curve structure, written through pVarCurve^ after it has been pointed at
        /// the user or local curve.
        /// </summary>
        private const string STR_CV_wsCvName          = "wsCvName";
        private const string STR_CV_wsAxAttach        = "wsAxAttach";
        private const string STR_CV_eCharType         = "eCharType";
        private const string STR_CV_diColor           = "diColor";
        private const string STR_CV_eLineType         = "eLineType";
        private const string STR_CV_eLineStyle        = "eLineStyle";
        private const string STR_CV_iLineWidth        = "iLineWidth";
        private const string STR_CV_ePointStyle       = "ePointStyle";
        private const string STR_CV_eBarType          = "eBarType";
        private const string STR_CV_diColorAlt        = "diColorAlt";
        private const string STR_CV_diColorBorder     = "diColorBorder";
        private const string STR_CV_iPriority         = "iPriority";
        private const string STR_CV_iCurveHeapSize    = "iCurveHeapSize";
        private const string STR_CV_wsRefCurve        = "wsRefCurve";
        private const string STR_CV_diColorRef        = "diColorRef";
        private const string STR_CV_diIndexMin        = "diIndexMin";
        private const string STR_CV_diIndexMax        = "diIndexMax";
        private const string STR_CV_eFillingType      = "eFillingType";
        private const string STR_CV_diColorFill       = "diColorFill";
        private const string STR_CV_bTranspFill       = "bTranspFill";
        private const string STR_CV_FillGradient      = "FillGradient";

        /// <summary>
        /// Gradient members, appended to a member path such as pElementVar^.BgGradient by
        /// AddGradient.
        /// </summary>
        private const string STR_GRAD_diColor1            = "diColor1";
        private const string STR_GRAD_bTranspColor1       = "bTranspColor1";
        private const string STR_GRAD_diColor2            = "diColor2";
        private const string STR_GRAD_bTranspColor2       = "bTranspColor2";
        private const string STR_GRAD_iAngle              = "iAngle";
        private const string STR_GRAD_iCenterX            = "iCenterX";
        private const string STR_GRAD_iCenterY            = "iCenterY";
        private const string STR_GRAD_eGradientType       = "eGradientType";
        private const string STR_GRAD_xUseTwoColors       = "xUseTwoColors";
        private const string STR_GRAD_dwColorBrightness   = "dwColorBrightness";

        /// <summary>
        /// Level line members, written as aLevelLine[n].&lt;member&gt; with n counting from 1 in
        /// packet order.
        /// </summary>
        private const string STR_LL_xEnable           = "xEnable";
        private const string STR_LL_rValue            = "rValue";
        private const string STR_LL_eLineStyle        = "eLineStyle";
        private const string STR_LL_iLineWidth        = "iLineWidth";
        private const string STR_LL_diColor           = "diColor";
        private const string STR_LL_ePosition         = "ePosition";

        /// <summary>
        /// Members of the call parameter structure, read and written through pElementCallParam^:
        /// the call type and curve select the work, iError reports the outcome.
        /// </summary>
        private const string STR_CALL_iCallType       = "iCallType";
        private const string STR_CALL_iError          = "iError";
        private const string STR_CALL_itfDataProvider = "itfDataProvider";
        private const string STR_CALL_iCurve          = "iCurve";
        private const string STR_CALL_diArrayPos      = "diArrayPos";
        private const string STR_CALL_itfXData        = "itfXData";
        private const string STR_CALL_itfYData        = "itfYData";

        /// <summary>
        /// Label members; the font sub-structure further gets Name, Height, Flags and Color written
        /// by AddLabel and the axis code.
        /// </summary>
        private const string STR_LAB_wsTLLabel = "wsTLLabel";
        private const string STR_LAB_iRotationLb = "iRotationLb";
        private const string STR_LAB_font = "font";

        /// <summary>
        /// Literals of the cursor visibility enum: NOVIS when no main cursor type is chosen,
        /// VISIBLE_MAIN otherwise.
        /// </summary>
        private const string STR_MIX_NOVIS            = "NOVIS";
        private const string STR_MIX_VISMAIN          = "VISIBLE_MAIN";

        // Define needed alignment spaces
        private const string SPACE_1 = @"   ";    // 3 spaces
        private const string SPACE_2 = @"      ";   // 6 spaces
        private const string SPACE_3 = @"         ";   // 9 spaces
        private const string SPACE_4 = @"            "; // 12 spaces
        #endregion

        #region vars
        /// <summary>
        /// Name of the generated block, written right after FUNCTION_BLOCK in the declaration.
        /// </summary>
        private string            _stFbName;
        private IMetaObject       _moVisu;
        /// <summary>
        /// Its InstanceName fills the first placeholder of every formatted compile error message.
        /// </summary>
        private IVisualElem       _elem;
        /// <summary>
        /// Editor property packet; it stays null when Initialize got no usable container, and the
        /// setup section is then left empty.
        /// </summary>
        private IXYChartPropertiesPacket _packet;
        /// <summary>
        /// The same packet through its extended interface; null for a packet without it, in which
        /// case the grid-behind-curves setting is not written.
        /// </summary>
        private IXYChartPropertiesPacket2 _packet2;

        /// <summary>
        /// Library-specific names of the base block, the element-call interface and the
        /// visualization interface used in the declarations.
        /// </summary>
        private ILibraryIdentifiers _identifiers;

        // Axes number
        private int _numAxes;
        // Curves number
        private int _numCurves;
        // Instruction flash position
        private long _lPosition;

        // max border
        private string _stLowerBorderX1;
        /// <summary>
        /// Border texts of the curve last passed to GetArrayLimits: X1 and Y1 are the first
        /// dimension, X2 and Y2 the second; they can hold literals or expressions, not only
        /// numbers.
        /// </summary>
        private string _stUpperBorderX1;
        private string _stLowerBorderX2;
        private string _stUpperBorderX2;
        private string _stLowerBorderY1;
        private string _stUpperBorderY1;
        private string _stLowerBorderY2;
        private string _stUpperBorderY2;

        // type of versions
        private Version _visuElemXYChartVersion;
        private Version _visuElemXYChartVersion3_5_13_0 = new Version(3, 5, 13, 0);
        #endregion

        #region IComplexElementInitializationProvider2 Members
        /// <summary>
        /// Stores the context and extracts the packet from initData; no problem throws, each is
        /// queued in _lstCompileErrors so that GenerateInitFbInitializeImplementation emits only
        /// those errors.
        /// </summary>
        public void Initialize(IMetaObject moVisu, IVisualElem elem, object initData, string stFbName, bool bImplicit)
        {
            _stFbName = stFbName;
            _moVisu = moVisu;
            _elem = elem;

            // Resolved before the packet checks, so the declaration methods can use these names
            // even when the packet is missing.
            _identifiers = LibraryIdentifiersFactory.CreateLibraryIdentifiers(moVisu);
            // The current library version read here decides, for every later generate call, which
            // version-gated parts are written.
            _visuElemXYChartVersion = Utilities.GetCurrentVisuElemXYChartVersion();

            if (initData != null)
            {
                // Any other initData type is reported with the same missing-container message as a
                // container whose Packet is null.
                if (initData is IXYChartPropertiesPacketContainer)
                {
                    _packet = ((IXYChartPropertiesPacketContainer)initData).Packet;
                    // The as-cast leaves _packet2 null when the packet lacks the extended
                    // interface; that is accepted without an error.
                    _packet2 = _packet as IXYChartPropertiesPacket2;
                    if (_packet == null)
                    {
                        _lstCompileErrors.Add(Strings.XY_ERR_NoPacketContainer);
                    }
                    // Returning here limits the no-data error below to a null initData.
                    return;
                }
                _lstCompileErrors.Add(Strings.XY_ERR_NoPacketContainer);
                return;
            }
            _lstCompileErrors.Add(Strings.XY_ERR_NoData);
        }

        /// <remarks>Fb initialization</remarks>
        public string GenerateInitFbDeclaration()
        {
            // i and j become the upper bounds of the axis and curve arrays; without a packet both
            // stay 0 and every array is still declared as [0..0].
            int i = 0;
            int j = 0;

            if (_packet != null)
            {
                i = _packet.Axes.Length;
                if (i > 0)
                {
                    // Upper bound of the ST axis arrays; 3 axes give ARRAY [0..2], 0 axes still
                    // give [0..0].
                    i--;
                }

                // Upper bound of the ST curve arrays, computed like the axis bound: 2 curves give
                // ARRAY [0..1].
                j = _packet.Curves.Length;
                if (j > 0)
                {
                    j--;
                }
            }
            
            string stFbDeclare = String.Format(
            @"
{{implicit}}FUNCTION_BLOCK {0} EXTENDS {1} IMPLEMENTS {2}
VAR
   {9} : {3}.{4};                                     // local variable, if the customer one is not present     
   {10} : ARRAY [0..{5}] OF {3}.{6};                  // local axis variables, if the customer ones are not present     
   {11} : ARRAY [0..{7}] OF {3}.{8};                  // local curve variables, if the customer ones are not present 
   {28} : ARRAY [0..{5}] OF BOOL;                     // to know if I'm using a local or user axis variable     
   {29} : ARRAY [0..{7}] OF BOOL;                     // to know if I'm using a local or user curve variable     

   {12} : ARRAY [0..{5}] OF POINTER TO {3}.{6};       // Array of axis variable address, local or custom 
   {13} : ARRAY [0..{7}] OF POINTER TO {3}.{8};       // Array of axis variable address, local or custom 

   // These variable are only instantiated here, not used in generated code
   {16} : ARRAY [0..{7}] OF {3}.{17};                 // Data for single curve elaboration, working data     
   {18} : ARRAY [0..{5}] OF {3}.{19};                 // Data for single axis elaboration, working data     

   // Data providers FBs
   {20} : {3}.{21};                                   // Data provider     
   {22} : ARRAY [0..{7}] OF {3}.{23};                 // Data provider curve    
   {30} : ARRAY [0..{7}] OF {3}.{31};                 // interfaces of data provider curve    
   {25} : {3}.{26};                                   // Update variable      
   {27} : {3}.{26};                                   // Automatic update variable      
   {24} : {3}.{26};                                   // cursor position variable     
   {14} : {3}.{26};                                   // Generic variable to get curve X value     
   {15} : {3}.{26};                                   // Generic variable to get curve Y value     
",
            _stFbName, _identifiers.Visu_FbComplexElementCallBase, _identifiers.Interfaces.IComplexElementCall, LIBID_NAME_SPACE, LIBID_ELEM_STRUCT, i, LIBID_AXIS_STRUCT, j, LIBID_CURVE_STRUCT,
            LB__XYLocVar, LB__axisLocVar, LB__curveLocVar, LB__aAxisVar, LB__aCurveVar, LB__fbGenericDataX, LB__fbGenericDataY,
            LB__aCurveStruWD, LIBID_WD_STRUCT_CURVE, LB__aAxisStruWD, LIBID_WD_STRUCT_AXIS, LB__fbDataProvider, LIBID_FB_DATA_PROVIDER,
            LB__fbDataProviderCurve, LIBID_FB_DATA_PROVIDER_CURVE, LB__fbCursXPosVar, LB__fbUpdateVar, LIBID_FB_GENERIC_VAR, LB__fbAutoUpdEnaVar,
            LB__axisIsLocVar, LB__curveIsLocVar, LB__itfDataProviderCurve, LIBID_ITF_DATA_PROVIDER_CURVE);

            string stAxData = string.Empty;
            if (_visuElemXYChartVersion >= _visuElemXYChartVersion3_5_13_0)
            {
                stAxData = string.Format(
            @"
   // Data providers FBs (from SP13)
   {2} : ARRAY [0..{0}] OF {1}.{3};                 // Data provider axis    
   {4} : ARRAY [0..{0}] OF {1}.{5};                 // interfaces of data axis curve    
",
            i, LIBID_NAME_SPACE, LB__fbDataProviderAxis, LIBID_FB_DATA_PROVIDER_AXIS, LB__itfDataProviderAxis, LIBID_ITF_DATA_PROVIDER_AXIS);
            }

            // The version-dependent part goes inside the same VAR section, before END_VAR; on
            // older libraries only an empty line remains there.
            return string.Format(@"
{0}
{1} 
END_VAR", stFbDeclare, stAxData);
        }

        /// <remarks>Method initialization declaration</remarks>
        public string GenerateInitFbInitializeDeclaration(string stMethodName, bool bImplicit)
        {
            // The method's inputs are pVisElement, parentVis and dwFlags; its locals hold the
            // pointers the body works through, and the body sets its result through ElementCall,
            // so that is the name the result assignment compiles against.
            return string.Format(@"
METHOD {0} : BOOL
VAR_INPUT
   {9} : POINTER TO BYTE;
   parentVis : {1};
   {10} : __XWORD;
END_VAR
VAR
   {2} : POINTER TO {3}.{4};
   {11} : POINTER TO {3}.{5};
   {12} : POINTER TO {3}.{6};
   {13} : POINTER TO {3}.{7}; 
   {14} : POINTER TO {3}.{8}; 
   {15} : DINT;
   {16} : BOOL;
END_VAR
", stMethodName, _identifiers.Interfaces.IVisualization, LB_pFbXYChart, LIBID_NAME_SPACE, LIBID_ELEM_FB_TYPE,
   LIBID_ELEM_FB_TYPE, LIBID_ELEM_STRUCT, LIBID_AXIS_STRUCT, LIBID_CURVE_STRUCT, LB_pVisElement, LB_dwFlags,
   LB_pElementCallParam, LB_pVarElement, LB_pVarAxis, LB_pVarCurve, LB_ix, LB_xIsLocal);
        }

        /// <remarks>Method 'Initialize' code creation</remarks>
        public string GenerateInitFbInitializeImplementation(string stMethodName, bool bImplicit)
        {
            StringBuilder sb = new StringBuilder();
            // Preallocates 65536 characters for the body; StringBuilder still grows past that for
            // charts with many axes and curves.
            sb.Capacity = 65536;

            if (_lstCompileErrors.Count > 0)
            {
                AppendErrors(sb);

                return sb.ToString();
            }

            sb.AppendLine(@"{implicit on}
");
            // variables
            sb.AppendFormat(@"{0} := {1};
", LB_pFbXYChart, LB_pVisElement);
            // The incoming dwFlags value is assigned to the call parameter pointer, so this method
            // relies on the caller passing that pointer in dwFlags.
            sb.AppendFormat(@"{0} := {1};
", LB_pElementCallParam, LB_dwFlags); //dwFlags

            // iError starts at 0 and is set non-zero only by the ELSE branches of the generated
            // CASE statements; the result of ElementCall is derived from it at the end.
            sb.AppendFormat(@"{0}^.{1} := {2};
", LB_pElementCallParam, STR_CALL_iError, 0); //no error at the moment

            // CaseOf
            sb.AppendFormat(@"CASE {0}^.{1} OF
", LB_pElementCallParam, STR_CALL_iCallType);
            sb.AppendLine();

            sb.AppendLine(@"//************************************");
            sb.AppendLine(@"//          INITILIZATION            *");
            sb.AppendLine(@"//************************************");

            // Call type 0 runs the one-time setup of element, axes, curves and data providers;
            // call type 1 fetches a single curve sample; any other call type sets iError to 1.
            sb.AppendLine(SPACE_1 + @"0:");

            // Call type 0 content; the order of its sections is set in
            // CreateInitializationStatements.
            CreateInitializationStatements(sb);

            sb.AppendLine();
            sb.AppendLine(@"//************************************");
            sb.AppendLine(@"//     GET SINGLE CURVE DATA         *");
            sb.AppendLine(@"//************************************");

            sb.AppendLine(SPACE_1 + @"1:");
            // Call type 1 content; it reads the packet on its own and writes one CASE branch per
            // curve.
            CreateCurvesDataStatements(sb);

            // End of CaseOf
            sb.AppendLine(@"ELSE");
            sb.AppendFormat(@"   {0}^.{1} := {2};
", LB_pElementCallParam, STR_CALL_iError, 1);
            sb.AppendLine(@"END_CASE
");

            // Implicit mode is switched off again before the result check, so the ElementCall
            // assignment is not wrapped in implicit code.
            sb.AppendLine(@"{implicit off}
");
            // The result is TRUE only while iError is still 0, since the generated code sets it to
            // 1 or 2 only in the ELSE branches of the two CASE statements.
            sb.AppendFormat(@"IF {0}^.{1} <> {2} THEN
", LB_pElementCallParam, STR_CALL_iError, 0);
            sb.AppendLine(@"   ElementCall := FALSE;");
            sb.AppendLine(@"ELSE");
            sb.AppendLine(@"   ElementCall := TRUE;");
            sb.AppendLine(@"END_IF
");

            // Errors collected during Initialize are appended after the body as well, so they
            // still reach the compiler.
            AppendErrors(sb);

            return sb.ToString();
        }

        /// <remarks>Position of message in implicit structured text.
        /// It can be that we haven't access to this object.
        /// GenerateSourceFlash will be called from this interface method
        /// to get the position of a text in the implicit fb code</remarks>
        public void SetSourcePosition(long lPosition)
        {
            _lPosition = lPosition;
        }
        #endregion

        #region methods handle fb initialization generation
        /// <summary>
        /// Create fb initialization statements
        /// </summary>
        /// <param name="sb">StreamBuilder</param>
        private void CreateInitializationStatements(StringBuilder sb)
        {
            // Without a packet the section is empty and call type 0 runs no statements.
            if (_packet != null)
            {
                // Order matters: the packet statements fill _numAxes and _numCurves and assign the
                // per-axis and per-curve pointers that the data provider blocks below read, and
                // the element pointer is set in the background section before anything writes
                // through it.
                CreateBackgroundPacketStatements(sb);

                sb.AppendLine();
                CreateAxesPacketStatements(sb);

                sb.AppendLine();
                CreateCurvesPacketStatements(sb);

                sb.AppendLine();
                CreateAxesAuxStatements(sb);

                sb.AppendLine();
                CreateCurvesAuxStatements(sb);

                sb.AppendLine();
                sb.AppendLine(@"//************************************
// FB Data Provider feeding");

                sb.AppendLine(@"      // Axes designed by the customer");
                // _numAxes was set by CreateAxesPacketStatements just before; it equals the packet
                // axis count.
                sb.AppendFormat(@"      {0}.{1} := {2};
", LB__fbDataProvider, FB_VAR_iNumOfAxes, _numAxes);
                // The provider gets the addresses of the pointer arrays, not of the structures, so
                // user and local structures are reached the same way; the IsLoc arrays tell it
                // which kind each slot holds.
                sb.AppendFormat(@"      {0}.{1} := ADR({2});
", LB__fbDataProvider, FB_VAR_paAxisVar, LB__aAxisVar);
                sb.AppendFormat(@"      {0}.{1} := ADR({2});
", LB__fbDataProvider, FB_VAR_paAxisIsLocVar, LB__axisIsLocVar);

                sb.AppendLine(@"      // Curves designed by the customer");
                sb.AppendFormat(@"      {0}.{1} := {2};
", LB__fbDataProvider, FB_VAR_iNumOfCurves, _numCurves);
                sb.AppendFormat(@"      {0}.{1} := ADR({2});
", LB__fbDataProvider, FB_VAR_paCurveVar, LB__aCurveVar);
                sb.AppendFormat(@"      {0}.{1} := ADR({2});
", LB__fbDataProvider, FB_VAR_paCurveIsLocVar, LB__curveIsLocVar);

                sb.AppendLine(@"      // Pointer to the XY element structure");
                // The provider's pElementVar input takes the method's pElementVar, which
                // CreateBackgroundPacketStatements pointed at the user variable or at _XYLocVar.
                sb.AppendFormat(@"      {0}.{1} := {2};
", LB__fbDataProvider, LB_pVarElement, LB_pVarElement);
                sb.AppendFormat(@"      {0}.{1} := {2};
", LB__fbDataProvider, FB_VAR_xElementIsLocVar, LB_xIsLocal);

                sb.AppendLine(@"      // Update type");
                // GetEnumString falls back to the first entry, UPD_VARIABLE, for an update type
                // missing from s_UpdateType.
                string stUpdType = GetEnumString(s_UpdateType, (int)_packet.UpdateType);
                sb.AppendFormat(@"      {0}.{1} := {2}.{3}.{4};
", LB__fbDataProvider, FB_VAR_eUpdateType, LIBID_NAME_SPACE, LIBID_ENUM_UPDATE_TYPE, stUpdType);
                string stPragmaPos;
                // At most one of itfUpdateVar and itfAutoUpdEnaVar is wired to a generic block;
                // every branch clears the interface it does not use.
                if (_packet.UpdateType == EXYUpdateType.UPD_VARIABLE)
                {
                    stPragmaPos = GetPositionPragma(EXYCodeGenPosition.XYUDPVARIABLE, 0, 0);
                    // An empty variable name means no compile-time check is possible, so a compile
                    // error is forced with "??" as the shown name, and the interface is still
                    // wired to the generic variable block with a zero pointer.
                    if (_packet.VariableUpdate.Length > 0)
                    {
                        sb.AppendFormat(@"      {0}
", stPragmaPos);
                        // The ADR/__TYPEOF/SIZEOF lines are compiled only when the user variable
                        // exists; otherwise the {ELSE} branch raises a compile error at the editor
                        // position and leaves the pointer at 0.
                        sb.AppendFormat(@"      {{IF defined (variable:{0})}}
", _packet.VariableUpdate);
                        // The type check is written inside the defined branch, so only an existing
                        // variable gets a type error.
                        IsVariableTypeOk(sb, EXYCodeGenPosition.XYUDPVARIABLE, _packet.VariableUpdate, stPragmaPos, Strings.XY_ERR_InvalidUpdateVariableType, "       ");
                        sb.AppendFormat(@"        {0}.{1} := ADR({2}{3});
", LB__fbUpdateVar, FB_GENVAR_pVar, stPragmaPos, _packet.VariableUpdate);
                        sb.AppendFormat(@"        {0}.{1} := __TYPEOF({2}{3});
", LB__fbUpdateVar, FB_GENVAR_varType, stPragmaPos, _packet.VariableUpdate);
                        sb.AppendFormat(@"        {0}.{1} := SIZEOF({2}{3});
", LB__fbUpdateVar, FB_GENVAR_diSize, stPragmaPos, _packet.VariableUpdate);
                        sb.AppendLine(@"      {ELSE}");
                        AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidUpdateVariable, _packet.VariableUpdate,  stPragmaPos, "       ");
                        sb.AppendFormat(@"        {0}.{1} := 0;
", LB__fbUpdateVar, FB_GENVAR_pVar);
                        sb.AppendLine(@"      {END_IF}");                        
                    }
                    else
                    {
                        AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidUpdateVariable, "??", stPragmaPos, SPACE_2);
                    }
                    sb.AppendFormat(@"      {0}.{1} := {2};
", LB__fbDataProvider, FB_VAR_itfUpdateVar, LB__fbUpdateVar);
                    sb.AppendFormat(@"      {0}.{1} := 0;
", LB__fbDataProvider, FB_VAR_itfAutoUpdEnaVar);
                }
                else if (_packet.UpdateType == EXYUpdateType.UPD_AUTOMATIC)
                {
                    stPragmaPos = GetPositionPragma(EXYCodeGenPosition.XYUDPAUTOMATIC, 0, 0);
                    // Automatic update without an enable variable is valid: the enable interface
                    // is simply cleared, with no error.
                    if (_packet.AutoUpdEnaVariable.Length > 0)
                    {
                        sb.AppendFormat(@"      {0}
", stPragmaPos);
                        sb.AppendFormat(@"      {{IF defined (variable:{0})}}
", _packet.AutoUpdEnaVariable);
                        // Same pattern as the update variable: type check, then address, type and
                        // size of the enable variable, with a zero pointer in the undefined
                        // branch.
                        IsVariableTypeOk(sb, EXYCodeGenPosition.XYUDPAUTOMATIC, _packet.AutoUpdEnaVariable, stPragmaPos, Strings.XY_ERR_InvalidAutoUpdEnaVarType, "       ");
                        sb.AppendFormat(@"        {0}.{1} := ADR({2}{3});
", LB__fbAutoUpdEnaVar, FB_GENVAR_pVar, stPragmaPos, _packet.AutoUpdEnaVariable);
                        sb.AppendFormat(@"        {0}.{1} := __TYPEOF({2}{3});
", LB__fbAutoUpdEnaVar, FB_GENVAR_varType, stPragmaPos, _packet.AutoUpdEnaVariable);
                        sb.AppendFormat(@"        {0}.{1} := SIZEOF({2}{3});
", LB__fbAutoUpdEnaVar, FB_GENVAR_diSize, stPragmaPos, _packet.AutoUpdEnaVariable);
                        sb.AppendLine(@"      {ELSE}");
                        AppendVariableErrorMessage(sb,Strings.XY_ERR_InvalidAutoUpdEnaVar,_packet.AutoUpdEnaVariable, stPragmaPos, "       ");
                        sb.AppendFormat(@"        {0}.{1} := 0;
", LB__fbAutoUpdEnaVar, FB_GENVAR_pVar);
                        sb.AppendLine(@"      {END_IF}");
                        sb.AppendFormat(@"      {0}.{1} := {2};
", LB__fbDataProvider, FB_VAR_itfAutoUpdEnaVar, LB__fbAutoUpdEnaVar);
                    }
                    else
                    {
                        sb.AppendFormat(@"      {0}.{1} := 0;
", LB__fbDataProvider, FB_VAR_itfAutoUpdEnaVar);
                    }
                    sb.AppendFormat(@"      {0}.{1} := 0;
", LB__fbDataProvider, FB_VAR_itfUpdateVar);
                }
                else       // no update
                {
                    sb.AppendFormat(@"      {0}.{1} := 0;
", LB__fbDataProvider, FB_VAR_itfUpdateVar);
                    sb.AppendFormat(@"      {0}.{1} := 0;
", LB__fbDataProvider, FB_VAR_itfAutoUpdEnaVar);
                }

                sb.AppendLine(@"      // Pointer to the interfaces of curves/axes data providers");
                sb.AppendFormat(@"      {0}.{1} := ADR({2});
", LB__fbDataProvider, FB_VAR_pItfDataProviderCurve, LB__itfDataProviderCurve);
                // Matches the version gate of the _itfDataProviderAxis declaration; the assignment
                // refers to that array, which older libraries do not declare.
                if (_visuElemXYChartVersion >= _visuElemXYChartVersion3_5_13_0)
                {
                    sb.AppendFormat(@"      {0}.{1} := ADR({2});
", LB__fbDataProvider, FB_VAR_pItfDataProviderAxes, LB__itfDataProviderAxis);
                }

                sb.AppendLine(@"      // Variable of X axis value at cursor position");
                // Without a cursor variable the generic variable block still gets assigned to
                // itfCursXPosVar, only with a zero pointer.
                if (_packet.MainCursorPosVariable.Length > 0)
                {
                    stPragmaPos = GetPositionPragma(EXYCodeGenPosition.XYMAINCURSPOS, 0, 0);
                    sb.AppendFormat(@"      {0}
", stPragmaPos);
                    sb.AppendFormat(@"      {{IF defined (variable:{0})}}
", _packet.MainCursorPosVariable);
                    // The cursor position variable is checked against the types allowed for the
                    // main cursor field, then bound like the update variable.
                    IsVariableTypeOk(sb, EXYCodeGenPosition.XYMAINCURSPOS, _packet.MainCursorPosVariable, stPragmaPos, Strings.XY_ERR_InvalidCursorPosVariableType, "       ");
                    sb.AppendFormat(@"        {0}.{1} := ADR({2}{3});
", LB__fbCursXPosVar, FB_GENVAR_pVar, stPragmaPos, _packet.MainCursorPosVariable);
                    sb.AppendFormat(@"        {0}.{1} := __TYPEOF({2}{3});
", LB__fbCursXPosVar, FB_GENVAR_varType, stPragmaPos, _packet.MainCursorPosVariable);
                    sb.AppendFormat(@"        {0}.{1} := SIZEOF({2}{3});
", LB__fbCursXPosVar, FB_GENVAR_diSize, stPragmaPos, _packet.MainCursorPosVariable);
                    sb.AppendLine(@"      {ELSE}");
                    AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidCursorPosVariable, _packet.MainCursorPosVariable, stPragmaPos, "        ");
                    sb.AppendFormat(@"        {0}.{1} := 0;
", LB__fbCursXPosVar, FB_GENVAR_pVar);
                    sb.AppendLine(@"      {END_IF}");
                }
                else
                {
                    sb.AppendFormat(@"      {0}.{1} := 0;
", LB__fbCursXPosVar, FB_GENVAR_pVar);
                }
                sb.AppendFormat(@"      {0}.{1} := {2};
", LB__fbDataProvider, FB_VAR_itfCursXPosVar, LB__fbCursXPosVar);

                sb.AppendLine(@"      // Data instantiated in generated code");
                // The working-data arrays are sized by the same upper bounds as the axis and curve
                // arrays, and the provider only receives their addresses.
                sb.AppendFormat(@"      {0}.{1} := ADR({2});
", LB__fbDataProvider, FB_VAR_paAxisStruWD, LB__aAxisStruWD);
                sb.AppendFormat(@"      {0}.{1} := ADR({2});
", LB__fbDataProvider, FB_VAR_paCurveStruWD, LB__aCurveStruWD);
                sb.AppendLine();
                // The data provider is handed out through the call parameters only after all of
                // its inputs are set.
                sb.AppendFormat(@"      {0}^.{1} := {2};
", LB_pElementCallParam, STR_CALL_itfDataProvider, LB__fbDataProvider);
            }
        }

        /// <summary>
        /// Create background statements (background attribute, cursors)
        /// </summary>
        /// <param name="sb">StringBuilder</param>
        private void CreateBackgroundPacketStatements(StringBuilder sb)
        {
            // Writes the element structure through pElementVar, which points either to the user
            // variable or to the local _XYLocVar fallback; every later member assignment in this
            // method goes through that pointer.
            sb.AppendLine(@"//************************************
// Background");
            string stStructName;
            string stPos;
            string stPragmaPos;

            // 1) Element variable
            if (String.IsNullOrEmpty(_packet.VariableElement))
            {
                // With no user variable, the local structure is used and xIsLocal tells the data
                // provider which one it got.
                sb.AppendFormat(@"      {0} := ADR({1});
", LB_pVarElement, LB__XYLocVar);
                // xIsLocal is passed on to the data provider as xElementIsLocVar in the feeding
                // section.
                sb.AppendFormat(@"      {0} := TRUE;
", LB_xIsLocal);
            }
            else
            {
                // An element-wide field, so both the curve and the axis number are 0.
                stPragmaPos = GetPositionPragma(EXYCodeGenPosition.XYELEMVAR, 0, 0);
                sb.AppendFormat(@"      {0}
", stPragmaPos);
                sb.AppendFormat(@"      {{IF defined (variable:{0})}}
", _packet.VariableElement);
                // A type mismatch only adds a compile error inside the defined branch; the ADR
                // assignment below is generated in both cases.
                sb.AppendFormat(@"        {{IF NOT hastype(variable:{0}, {1})}}
", _packet.VariableElement, LIBID_ELEM_STRUCT);
                AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidVariableType, _packet.VariableElement, stPragmaPos, "          ");
                sb.AppendFormat(@"        {{END_IF}}
");
                sb.AppendFormat(@"        {0} := ADR({1}{2});
", LB_pVarElement, stPragmaPos, _packet.VariableElement);
                sb.AppendFormat(@"        {0} := FALSE;
", LB_xIsLocal);
                sb.AppendLine(@"      {ELSE}");
                // An undeclared user variable falls back to the local structure, so the rest of
                // the generated code stays complete apart from the error.
                AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidBgVariable, _packet.VariableElement, stPragmaPos, "        ");
                sb.AppendFormat(@"        {0} := ADR({1});
", LB_pVarElement, LB__XYLocVar);
                sb.AppendFormat(@"        {0} := TRUE;
", LB_xIsLocal);
                sb.AppendLine(@"      {END_IF}");
            }
            sb.AppendLine("");

            // 2) Background type, color, alpha and gradient
            sb.AppendLine("      // Background type, color, alpha, gradient");
            // An unknown background type falls back to NO, the first entry of s_BgType.
            stStructName = GetEnumString(s_BgType, (int)_packet.BackgroundType);
            sb.AppendFormat(@"      {0}^.{1} := {2}.{3}.{4};
", LB_pVarElement, STR_EL_iBackgroundType, LIBID_NAME_SPACE, LIBID_ENUM_BG_TYPE, stStructName);
            stStructName = String.Format(@"{0}^.{1}", LB_pVarElement, STR_EL_diColorBg);
            // Writes an {IF defined} choice between the style color variable and its fallback
            // value, or black when no style color is set.
            AddStyleColorAssignment(sb, _packet.BackgroundStyleColor, stStructName);
            // The alpha value is written as a hexadecimal literal; 255 gives 16#FF.
            sb.AppendFormat(@"      {0}^.{1} := 16#{2:X};
", LB_pVarElement, STR_EL_bTranspBg, _packet.BackgroundAlphaColor);
            stStructName = String.Format(@"{0}^.{1}", LB_pVarElement, STR_EL_diColorSecondBg);
            // The second background color first tries the named style color variable and, when it
            // does not exist, falls back to the first background color instead of a second
            // fallback value of its own.
            if (null != _packet.BackgroundStyleSecondColor)
            {
                // Built with the same helper and flag as in AddStyleColorAssignment, so the tested
                // name matches the style variable naming used elsewhere.
                string stNameVar = StylesNamedObjectsHelper.GetNamedObjectIdentifier(_packet.BackgroundStyleSecondColor.CanonicalName, true);
                sb.AppendFormat(@"      {{IF defined (variable:{0})}}
", stNameVar);
                // Masking with 16#FFFFFF keeps only the RGB part; a style value of 16#80FF0000
                // becomes 16#FF0000.
                sb.AppendFormat(@"        {0} := {1} AND 16#FFFFFF;
", stStructName, stNameVar);
                sb.AppendLine(@"      {ELSE}");
                // The fallback reuses the first background color's style assignment, which nests
                // another {IF defined} inside this {ELSE}.
                if (_packet.BackgroundStyleColor != null)
                {
                    AddStyleColorAssignment(sb, _packet.BackgroundStyleColor, stStructName);
                }
                else
                {
                    sb.AppendFormat(@"        {0} := 16#000000;
", stStructName);
                }
                sb.AppendLine(@"      {END_IF}");
            }
            else
            {
                AddStyleColorAssignment(sb, _packet.BackgroundStyleColor, stStructName);
            }
            // Gradient members are written only for a gradient background; other types leave
            // BgGradient at the values the structure starts with.
            if (_packet.BackgroundType == EXYBackgroundType.GRADIENT)
            {
                stStructName = String.Format(@"{0}^.{1}", LB_pVarElement, STR_EL_BgGradient);
                AddGradient(sb, _packet.BackgroundGradient, stStructName);
            }
            // Only a non-empty image ID produces image statements; the image style is written only
            // when it differs from ANISOTROPIC, so ANISOTROPIC is left to the structure's default.
            if (_packet.BackgroundImageID != string.Empty)
            {
                // Double quotes form a WSTRING literal in ST, matching the ws prefix of the
                // member.
                sb.AppendFormat(@"      {0}^.{1} := ""{2}"";
", LB_pVarElement, STR_EL_wsIPImage, _packet.BackgroundImageID);
                // Background image style (if different from default)
                if (_packet.BackgroundImageStyle != EXYBackgroundImageStyle.ANISOTROPIC)
                {
                    stStructName = GetEnumString(s_ImageType, (int)_packet.BackgroundImageStyle);
                    sb.AppendFormat(@"      {0}^.{1} := {2}.{3}.{4};
", LB_pVarElement, STR_EL_eImgStyle, LIBID_NAME_SPACE, LIBID_ENUM_IMAGE_STYLE, stStructName);
                }
                // Background image transp color, if it is used
                if (_packet.BackgroundUseImageTranspColor)
                {
                    stStructName = String.Format(@"{0}^.{1}", LB_pVarElement, STR_EL_diImgTranspColor);
                    AddStyleColorAssignment(sb, _packet.BackgroundImageTranspColor, stStructName);
                }
            }

            // 3) Cursor
            sb.AppendLine("");
            sb.AppendLine("      // Cursors");
            string stVis;
            // With no cursor the cursor type still gets a valid literal, the first table entry,
            // because the member must hold an existing enum value.
            if (_packet.MainCursorType == ECursorTypes.NONE)
            {
                stVis = STR_MIX_NOVIS;
                stStructName = s_CursorType[0].literalRT;
            }
            else
            {
                stVis = STR_MIX_VISMAIN;
                stStructName = GetEnumString(s_CursorType, (int)_packet.MainCursorType);
            }
            // eCursor only switches the main cursor between NOVIS and VISIBLE_MAIN; the second
            // cursor's style and color are written below regardless.
            sb.AppendFormat(@"      {0}^.{1} := {2}.{3}.{4};
", LB_pVarElement, STR_EL_eCursor, LIBID_NAME_SPACE, LIBID_ENUM_CURSOR_VIS, stVis);
            sb.AppendFormat(@"      {0}^.{1} := {2}.{3}.{4};
", LB_pVarElement, STR_EL_eCursorType, LIBID_NAME_SPACE, LIBID_ENUM_CURSOR_TYPE, stStructName);

            // Main cursor style
            stStructName = GetEnumString(s_PenStyle, (int)_packet.MainCursorLine);
            // Cursor pen styles are written for every style, PS_SOLID included, unlike
            // AddLineStyle, which skips PS_SOLID.
            sb.AppendFormat(@"      {0}^.{1} := {2}.{3}.{4};
", LB_pVarElement, STR_EL_eCursorStyleM, LIBID_NAME_SPACE, LIBID_ENUM_PEN_STYLE, stStructName);
            stStructName = String.Format(@"{0}^.{1}", LB_pVarElement, STR_EL_diCursorColorM);
            AddStyleColorAssignment(sb, _packet.MainCursorStyleColor, stStructName);
            // Second cursor style
            stStructName = GetEnumString(s_PenStyle, (int)_packet.SecondCursorLine);
            sb.AppendFormat(@"      {0}^.{1} := {2}.{3}.{4};
", LB_pVarElement, STR_EL_eCursorStyleS, LIBID_NAME_SPACE, LIBID_ENUM_PEN_STYLE, stStructName);
            stStructName = String.Format(@"{0}^.{1}", LB_pVarElement, STR_EL_diCursorColorS);
            AddStyleColorAssignment(sb, _packet.SecondCursorStyleColor, stStructName);

            // 4) Grid
            if (_packet.GridType != EGridTypes.NONE)
            {
                sb.AppendLine();
                sb.AppendLine(@"      // Grid");

                // Grid members are written only when a grid type other than NONE is chosen; with
                // NONE eGrid keeps the value the structure starts with.
                stStructName = GetEnumString(s_GridType, (int)_packet.GridType);
                sb.AppendFormat(@"      {0}^.{1} := {2}.{3}.{4};
", LB_pVarElement, STR_EL_eGrid, LIBID_NAME_SPACE, LIBID_ENUM_GRID_TYPE, stStructName);
                // Grid style
                stStructName = String.Format(@"{0}^.{1}", LB_pVarElement, STR_EL_eGLineStyle);
                AddLineStyle(sb, _packet.GridLine, stStructName);
                stStructName = String.Format(@"{0}^.{1}", LB_pVarElement, STR_EL_diGColor);
                AddStyleColorAssignment(sb, _packet.GridStyleColor, stStructName);
                // Grid behind curves
                if (_packet2 != null && _visuElemXYChartVersion >= _visuElemXYChartVersion3_5_13_0)
                {
                    sb.AppendFormat(@"      {0}^.{1} := {2};
", LB_pVarElement, STR_EL_xGBehindCurve, _packet2.GridBack ? "TRUE" : "FALSE");
                }
            }

            // 5) Zero line
            if (_packet.ZeroType != EZeroLineTypes.NONE)
            {
                sb.AppendLine();
                sb.AppendLine(@"      // Zero line");
                stStructName = GetEnumString(s_ZeroLineType, (int)_packet.ZeroType);
                sb.AppendFormat(@"      {0}^.{1} := {2}.{3}.{4};
", LB_pVarElement, STR_EL_eZLine, LIBID_NAME_SPACE, LIBID_ENUM_ZEROL_TYPE, stStructName);
                // Zero line style
                stStructName = String.Format(@"{0}^.{1}", LB_pVarElement, STR_EL_eZLineStyle);
                // AddLineStyle and AddLineWidth write nothing for PS_SOLID and for a width of 0,
                // so those keep the structure's initial values.
                AddLineStyle(sb, _packet.ZeroLineStyle, stStructName);
                // Zero line width
                stStructName = String.Format(@"{0}^.{1}", LB_pVarElement, STR_EL_iZLineWidth);
                AddLineWidth(sb, _packet.ZeroLineWidth, stStructName);
                // Zero line color
                stStructName = String.Format(@"{0}^.{1}", LB_pVarElement, STR_EL_diZLineColor);
                AddStyleColorAssignment(sb, _packet.ZeroStyleColor, stStructName);
            }

            // 6) Focus curve name
            IXYChartPropertiesCurve[] aCurves = _packet.Curves;
            // The first curve is the focus curve; with no curves the member is left untouched and
            // CreateCurvesPacketStatements reports the error.
            if (aCurves.Length > 0)
            {
                // The focus name is written as a WSTRING literal; focus starts on the first curve
                // in packet order.
                sb.AppendFormat(@"      {0}^.{1} := ""{2}"";
", LB_pVarElement, STR_EL_wsFocus, aCurves[0].CurveName);
            }
        }

        /// <summary>
        /// Create axes initialization/assignment statements
        /// from packet
        /// the attributes are connected to variables
        /// in VisuStructXYChartAxis array in global var list
        /// </summary>
        /// <param name="sb">StringBuilder</param>
        private void CreateAxesPacketStatements(StringBuilder sb)
        {
            string stValue;
            string lpStr;
            string stPragmaPos;
            int iIndex;
            // i is the next free slot for a Y axis and iAxis counts axes in packet order for the
            // editor positions.
            int i = 0;
            int iAxis = 0;
            int iErrors = 0;
            // Set when the loop meets an X axis or a Y axis, for the two checks after the loop.
            bool xAxisFound = false;
            bool yAxisFound = false;
            IXYChartPropertiesAxis[] aAxis = _packet.Axes;
            // Sets _numAxes; CreateAxesAuxStatements recomputes the same value.
            _numAxes = aAxis.Length;

            sb.AppendLine(@"//************************************
// Axes");
            if (_numAxes > 0)
            {
                foreach (IXYChartPropertiesAxis axis in aAxis)
                {
                    // position of the axis, here only to look for axis "X axis" and "Y axis"
                    if (axis.AxisPosition == EXYAxisPosition.AR_NOAXIS)
                    {
                        // The X axis goes to the last slot: with 3 axes where the X axis comes
                        // first, it gets slot 2 and the two Y axes get slots 0 and 1.
                        iIndex = _numAxes - 1;
                        iErrors = 0;
                        // Index 1 of s_AxisPos is the right side literal, written as the position
                        // of the X axis.
                        stValue = GetEnumString(s_AxisPos, 1); // 1 is the default value
                        xAxisFound = true;
                    }
                    else
                    {
                        iIndex = i;
                        // iErrors is the step added to the front index after this axis: 0 for the
                        // X axis, so it does not use up a Y slot, and 1 for a Y axis.
                        iErrors = 1;
                        stValue = GetEnumString(s_AxisPos, (int)axis.AxisPosition);
                        yAxisFound = true;
                    }

                    // Null for axes without the extended interface; those get the fixed MinValue
                    // and MaxValue and no live variables.
                    IXYChartPropertiesAxis2 axis2 = axis as IXYChartPropertiesAxis2;

                    // axis start
                    sb.AppendLine(@"      //---------------------------------");
                    // The generated comment shows the slot index, not the packet order.
                    sb.AppendFormat(@"      // Axis {0}
", iIndex);
                    if (String.IsNullOrEmpty(axis.VariableAxis))
                    {
                        // Without a user variable the axis uses the local array element of its
                        // slot, and the IsLoc flag records that for the data provider.
                        sb.AppendFormat(@"      {0} := ADR({1}[{2}]);
", LB_pVarAxis, LB__axisLocVar, iIndex);
                        sb.AppendFormat(@"      {0}[{1}] := TRUE;
", LB__axisIsLocVar, iIndex);
                    }
                    else
                    {
                        // The editor position uses the axis order in the packet (iAxis + 1,
                        // starting at 1), not the slot index, so errors point at the axis the user
                        // sees.
                        stPragmaPos = GetPositionPragma(EXYCodeGenPosition.XYAXISVAR, 0, iAxis + 1);
                        sb.AppendFormat(@"      {0}
", stPragmaPos);
                        sb.AppendFormat(@"      {{IF defined (variable:{0})}}
", axis.VariableAxis);
                        sb.AppendFormat(@"        {{IF NOT hastype(variable:{0}, {1})}}
", axis.VariableAxis, LIBID_AXIS_STRUCT);
                        AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidVariableType, axis.VariableAxis, stPragmaPos, "          ");
                        sb.AppendFormat(@"        {{END_IF}}
");
                        sb.AppendFormat(@"        {0} := ADR({1}{2});
", LB_pVarAxis, stPragmaPos, axis.VariableAxis);
                        sb.AppendFormat(@"        {0}[{1}] := FALSE;
", LB__axisIsLocVar, iIndex);
                        sb.AppendLine(@"      {ELSE}");
                        AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidAxVariable, axis.VariableAxis,  stPragmaPos, "        ");
                        sb.AppendFormat(@"        {0} := ADR({1}[{2}]);
", LB_pVarAxis, LB__axisLocVar, iIndex);
                        sb.AppendFormat(@"        {0}[{1}] := TRUE;
", LB__axisIsLocVar, iIndex);
                        sb.AppendLine(@"      {END_IF}");
                    }

                    // From here on every axis member goes through pVarAxis^, whichever structure
                    // it points at.
                    sb.AppendFormat(@"      {0}^.{1} := ""{2}"";
", LB_pVarAxis, STR_AX_wsAxName, axis.AxisName);
                    sb.AppendLine();
                    sb.AppendLine(@"      // Position, autoscale, start, stop");

                    // Autoscale, start 
                    if (null == axis2)
                    {
                        // An axis without the extended interface gets its fixed min and max from
                        // the editor, formatted with FloatFormat.Free.
                        sb.AppendFormat("      {0}^.{1} := {2};\r\n", LB_pVarAxis, STR_AX_rMin, PELTELOR.ElreVia.Utilities.FloatFormat.Free(axis.MinValue));
                        sb.AppendFormat("      {0}^.{1} := {2};\r\n", LB_pVarAxis, STR_AX_rMax, PELTELOR.ElreVia.Utilities.FloatFormat.Free(axis.MaxValue));
                    }
                    else
                    {
                        // Min value
                        if (axis2.MinValueVar.Length > 0)
                        {
                            // A min variable flagged as init value is written once here as an
                            // assignment; a variable without those flags is bound live through the
                            // axis data provider in CreateAxesAuxStatements instead.
                            if ((axis2.MinValueVarAttrib & EXCVMasterVariable.XYCHART_INIT) != 0
                            || (axis2.MinValueVarAttrib & EXCVMasterVariable.XYCHART_INIT_RT) != 0)
                            {
                                // The variable name itself is the right-hand side, so the axis
                                // starts with that variable's value once at initialization.
                                sb.AppendFormat("      {0}^.{1} := {2};\r\n", LB_pVarAxis, STR_AX_rMin, axis2.MinValueVar);
                            }
                        }
                        else
                        {
                            sb.AppendFormat("      {0}^.{1} := {2};\r\n", LB_pVarAxis, STR_AX_rMin, PELTELOR.ElreVia.Utilities.FloatFormat.Free(axis.MinValue));                            
                        }

                        // Max value
                        if (axis2.MaxValueVar.Length > 0)
                        {
                            if ((axis2.MaxValueVarAttrib & EXCVMasterVariable.XYCHART_INIT) != 0
                            || (axis2.MaxValueVarAttrib & EXCVMasterVariable.XYCHART_INIT_RT) != 0)
                            {
                                sb.AppendFormat("      {0}^.{1} := {2};\r\n", LB_pVarAxis, STR_AX_rMax, axis2.MaxValueVar);
                            }
                        }
                        else
                        {
                            sb.AppendFormat("      {0}^.{1} := {2};\r\n", LB_pVarAxis, STR_AX_rMax, PELTELOR.ElreVia.Utilities.FloatFormat.Free(axis.MaxValue));
                        }
                    }

                    // Position of the axis
                    sb.AppendFormat(@"      {0}^.{1} := {2}.{3}.{4};
", LB_pVarAxis, STR_AX_ePosition, LIBID_NAME_SPACE, LIBID_ENUM_AXIS_POS, stValue);

                    // Autoscale
                    stValue = axis.Autoscale ? "TRUE" : "FALSE";
                    // Autoscale is written as a BOOL literal for every axis.
                    sb.AppendFormat(@"      {0}^.{1} := {2};
", LB_pVarAxis, STR_AX_xAutoScale, stValue);
                    sb.AppendLine();
                    sb.AppendLine(@"      // Colors, background");

                    // Color
                    lpStr = String.Format(@"{0}^.{1}", LB_pVarAxis, STR_AX_diColor);
                    AddStyleColorAssignment(sb, axis.AxisColor, lpStr);
                    // Background type
                    stValue = GetEnumString(s_AxBgType, (int)axis.BackgroundType);
                    // An unknown axis background type falls back to NO; axis backgrounds have no
                    // style entry.
                    sb.AppendFormat(@"      {0}^.{1} := {2}.{3}.{4};
", LB_pVarAxis, STR_AX_iBackgroundType, LIBID_NAME_SPACE, LIBID_ENUM_AX_TYPE, stValue);
                    // Background color
                    lpStr = String.Format(@"{0}^.{1}", LB_pVarAxis, STR_AX_diColorBg);
                    AddStyleColorAssignment(sb, axis.BackgroundStyleColor, lpStr);
                    // Background alpha
                    sb.AppendFormat(@"      {0}^.{1} := 16#{2:X};
", LB_pVarAxis, STR_AX_bTranspBg, axis.BackgroundAlphaColor);
                    // Gradient in case of gradient background
                    if (axis.BackgroundType == EXYAxisBackgroundType.GRADIENT)
                    {
                        lpStr = String.Format(@"{0}^.{1}", LB_pVarAxis, STR_AX_BgGradient);
                        // The same gradient writer as the element background, here under
                        // pVarAxis^.BgGradient.
                        AddGradient(sb, axis.BackgroundGradient, lpStr);
                    }
                    // Axis options
                    lpStr = string.Empty;

                    // Builds an OR expression of the set option constants from the GVL, for
                    // example "VisuElemXYChart.GVL_AXIS.VIS_NUM_DISABLE OR
                    // VisuElemXYChart.GVL_AXIS.VIS_AXIS_DISABLE"; dwFlags is written only when at
                    // least one option is set.
                    for (int di = 0; di < s_Option.Length; di++)
                    {
                        // GetOption tests one bit mask of axis.Options per table entry; each set
                        // option adds one term to the OR expression.
                        if (GetOption((EXYAxisOption)s_Option[di].valuePK, axis))
                        {
                            if (lpStr.Length > 0)
                            {
                                lpStr += " OR ";
                            }
                            lpStr += LIBID_NAME_SPACE;
                            lpStr += ".";
                            lpStr += LIBID_GVL_AXIS;
                            lpStr += ".";
                            lpStr += s_Option[di].literalRT;
                        }
                    }

                    if (lpStr.Length > 0)
                    {
                        // Without any option dwFlags is not assigned and keeps the structure's
                        // initial value.
                        sb.AppendFormat(@"      {0}^.{1} := {2};
", LB_pVarAxis, STR_AX_dwFlags, lpStr);
                    }
                    // Background image, if it is used
                    if (axis.BackgroundImageID != string.Empty)
                    {
                        // Axis images follow the element rules: only a non-empty ID is written,
                        // the style only when not ANISOTROPIC, the transparent color only when
                        // enabled.
                        sb.AppendFormat(@"      {0}^.{1} := ""{2}"";
", LB_pVarAxis, STR_AX_wsIPImage, axis.BackgroundImageID);
                        // Background image style (if different from default)
                        if (axis.BackgroundImageStyle != EXYBackgroundImageStyle.ANISOTROPIC)
                        {
                            stValue = GetEnumString(s_ImageType, (int)axis.BackgroundImageStyle);
                            sb.AppendFormat(@"      {0}^.{1} := {2}.{3}.{4};
", LB_pVarAxis, STR_AX_eImgStyle, LIBID_NAME_SPACE, LIBID_ENUM_IMAGE_STYLE, stValue);
                        }
                        // Background image transparent color, if it is used
                        if (axis.BackgroundUseImageTranspColor)
                        {
                            lpStr = String.Format(@"{0}^.{1}", LB_pVarAxis, STR_AX_diImgTranspColor);
                            AddStyleColorAssignment(sb, axis.BackgroundImageTranspColor, lpStr);
                        }
                    }

                    // Label, if it is used
                    if (axis.LabelID != string.Empty)
                    {
                        sb.AppendLine();
                        sb.AppendLine(@"      // Label");
                        // AddLabel receives the dereferenced structure itself, so it writes
                        // members such as pVarAxis^.wsTLLabel and pVarAxis^.font.Name.
                        lpStr = String.Format(@"{0}^", LB_pVarAxis);
                        AddLabel(sb, axis.LabelID, axis.LabelRotation, axis.LabelFont, lpStr);
                        // Color
                        if (axis.LabelUseColor)
                        {
                            lpStr = String.Format(@"{0}^.{1}.Color", LB_pVarAxis, STR_LAB_font);
                            AddStyleColorAssignment(sb, axis.LabelColor, lpStr);
                        }
                        else // color is not defined, set it to 0
                        {
                            sb.AppendFormat(@"      {0}^.{1}.Color := 0;
", LB_pVarAxis, STR_LAB_font);
                        }
                    }

                    // Level lines
                    int iLevelL = 1;
                    // Level line indices start at 1, so the first level line of the packet writes
                    // aLevelLine[1].
                    foreach (IXYChartPropertiesLevelLine levelLine in axis.LevelLines)
                    {
                        // The value is written only when LineUseValue is set; otherwise xEnable
                        // keeps its default.
                        sb.AppendFormat("      // Axis {0}, level line {1}\r\n", iIndex, iLevelL);
                        // Level line value
                        if (levelLine.LineUseValue)
                        {
                            sb.AppendFormat(@"      {0}^.{1}[{2}].{3} := TRUE;
", LB_pVarAxis, STR_AX_aLevelLine, iLevelL, STR_LL_xEnable);
                            // The level value is formatted with FloatFormat.Free, like the fixed
                            // axis limits.
                            sb.AppendFormat("      {0}^.{1}[{2}].{3} := {4};\r\n", LB_pVarAxis, STR_AX_aLevelLine, iLevelL, STR_LL_rValue, PELTELOR.ElreVia.Utilities.FloatFormat.Free(levelLine.LineValue));
                        }

                        // Level line style
                        if (levelLine.LineStyle != EPenStyle.PS_SOLID)
                        {
                            // Level line styles skip PS_SOLID, the same rule AddLineStyle applies.
                            stValue = GetEnumString(s_PenStyle, (int)levelLine.LineStyle);
                            sb.AppendFormat(@"      {0}^.{1}[{2}].{3} := {4}.{5}.{6};
", LB_pVarAxis, STR_AX_aLevelLine, iLevelL, STR_LL_eLineStyle, LIBID_NAME_SPACE, LIBID_ENUM_PEN_STYLE, stValue);
                        }

                        // Level line width
                        lpStr = String.Format(@"{0}^.{1}[{2}].{3}", LB_pVarAxis, STR_AX_aLevelLine, iLevelL, STR_LL_iLineWidth);
                        AddLineWidth(sb, levelLine.LineWidth, lpStr);

                        // Level line color
                        if (levelLine.LineUseColor)
                        {
                            lpStr = String.Format(@"{0}^.{1}[{2}].{3}", LB_pVarAxis, STR_AX_aLevelLine, iLevelL, STR_LL_diColor);
                            AddStyleColorAssignment(sb, levelLine.StyleColor, lpStr);
                        }

                        // Level Line Label
                        if (levelLine.LabelID != string.Empty)
                        {
                            lpStr = String.Format(@"{0}^.{1}[{2}]", LB_pVarAxis, STR_AX_aLevelLine, iLevelL);
                            AddLabel(sb, levelLine.LabelID, levelLine.LabelRotation, levelLine.LabelFont, lpStr);
                            // Label position
                            if (levelLine.LabelPosition != EXYLvLLabelPosition.AR_INLINE)
                            {
                                // INLINE is not written; any other position is looked up in
                                // s_LvLabelPos.
                                stValue = GetEnumString(s_LvLabelPos, (int)levelLine.LabelPosition);
                                sb.AppendFormat(@"      {0}^.{1}[{2}].{3} := {4}.{5}.{6};
", LB_pVarAxis, STR_AX_aLevelLine, iLevelL, STR_LL_ePosition, LIBID_NAME_SPACE, LIBID_ENUM_LVLINELABEL_POS, stValue);
                            }
                            // Color is not used: set it to 0
                            sb.AppendFormat(@"      {0}^.{1}[{2}].{3}.Color := 0;
", LB_pVarAxis, STR_AX_aLevelLine, iLevelL, STR_LAB_font);
                        }

                        iLevelL++;
                    }

                    // The pointer is stored in the slot chosen above, so the X axis always ends up
                    // in the last array element.
                    sb.AppendFormat(@"      {0}[{1}] := {2};
", LB__aAxisVar, iIndex, LB_pVarAxis);
                    sb.AppendLine();
                    // Increase Index
                    i = i + iErrors;
                    // iAxis advances for every axis, so editor positions follow the packet order
                    // while the slots do not.
                    iAxis++;
                }

                // A chart needs at least one X axis (AR_NOAXIS) and one Y axis; each missing kind
                // raises its own compile error.
                if (!xAxisFound)
                {
                    AppendErrorMessage(sb, Strings.XY_ERR_NoAxesX);
                }
                if (!yAxisFound)
                {
                    AppendErrorMessage(sb, Strings.XY_ERR_NoAxesY);
                }
            }
            else
            {
                // With no axes neither the X nor the Y check runs; only the no-axes error is
                // written.
                AppendErrorMessage(sb, Strings.XY_ERR_NoAxes);
            }
        }

        /// <summary>
        /// Create curves initialization/assignment statements
        /// from packet
        /// the attributes are connected to variables
        /// in VisuStructXYChartCurve array in global var list
        /// </summary>
        /// <param name="sb">StringBuilder</param>
        private void CreateCurvesPacketStatements(StringBuilder sb)
        {
            string stValue;
            string stPragmaPos;
            // i is the curve's slot and, plus one, its editor position.
            int i = 0;
            IXYChartPropertiesCurve[] aCurves = _packet.Curves;
            // Sets _numCurves; the data provider setup and CreateCurvesAuxStatements use the same
            // count.
            _numCurves = aCurves.Length;

            sb.AppendLine(@"//************************************
// Curves, customer struct data");

            if (_numCurves > 0)
            {
                foreach (IXYChartPropertiesCurve curve in aCurves)
                {
                    // Null for curves without the extended interface; such curves get no area fill
                    // settings and no index variables.
                    IXYChartPropertiesCurve2 curve2 = curve as IXYChartPropertiesCurve2;
                    sb.AppendLine(@"      //---------------------------------");
                    sb.AppendFormat(@"      // Curve {0}
", i);
                    if (String.IsNullOrEmpty(curve.CurveVariable))
                    {
                        // Without a user variable the curve uses the local array element of its
                        // slot, and the IsLoc flag records that.
                        sb.AppendFormat(@"      {0} := ADR({1}[{2}]);
", LB_pVarCurve, LB__curveLocVar, i);
                        sb.AppendFormat(@"      {0}[{1}] := TRUE;
", LB__curveIsLocVar, i);
                    }
                    else
                    {
                        // Curve editor positions start at 1, hence i + 1.
                        stPragmaPos = GetPositionPragma(EXYCodeGenPosition.XYCVVAR, i+1, 0);
                        sb.AppendFormat(@"      {0}
", stPragmaPos);
                        sb.AppendFormat(@"      {{IF defined (variable:{0})}}
", curve.CurveVariable);
                        sb.AppendFormat(@"        {{IF NOT hastype(variable:{0}, {1})}}
", curve.CurveVariable, LIBID_CURVE_STRUCT);
                        AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidVariableType, curve.CurveVariable, stPragmaPos, "          ");
                        sb.AppendFormat(@"        {{END_IF}}
");
                        sb.AppendFormat(@"        {0} := ADR({1}{2});
", LB_pVarCurve, stPragmaPos, curve.CurveVariable);
                        sb.AppendFormat(@"        {0}[{1}] := FALSE;
", LB__curveIsLocVar, i);
                        sb.AppendLine(@"      {ELSE}");
                        AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidCvVariable, curve.CurveVariable,  stPragmaPos, "        ");
                        sb.AppendFormat(@"        {0} := ADR({1}[{2}]);
", LB_pVarCurve, LB__curveLocVar, i);
                        sb.AppendFormat(@"        {0}[{1}] := TRUE;
", LB__curveIsLocVar, i);
                        sb.AppendLine(@"      {END_IF}");
                    }

                    sb.AppendLine();
                    sb.AppendLine(@"      // Name, axis to use");
                    // Curve name and attached axis name are written as WSTRING literals; the curve
                    // refers to its axis by name.
                    sb.AppendFormat(@"      {0}^.{1} := ""{2}"";
", LB_pVarCurve, STR_CV_wsCvName, curve.CurveName);
                    sb.AppendFormat(@"      {0}^.{1} := ""{2}"";
", LB_pVarCurve, STR_CV_wsAxAttach, curve.AxisToUse);
                    sb.AppendLine();
                    sb.AppendLine(@"      // Chart type");
                    // An unknown chart type falls back to LINE, the first entry of s_CvChartType.
                    stValue = GetEnumString(s_CvChartType, (int)curve.ChartType);
                    sb.AppendFormat(@"      {0}^.{1} := {2}.{3}.{4};
", LB_pVarCurve, STR_CV_eCharType, LIBID_NAME_SPACE, LIBID_ENUM_CV_CHART_TYPE, stValue);

                    // Chart line or chart area (this case only in packet 2)
                    if (curve.ChartType == EXYCurveChartType.LINE
                     || (curve2 != null && curve2.ChartType == EXYCurveChartType.AREA))
                    {
                        // Area curves share this block for line color, width, style and point
                        // style; the color is written only when the editor marks it as used.
                        if (curve.ChartUseLineColor)
                        {
                            stValue = String.Format(@"{0}^.{1}", LB_pVarCurve, STR_CV_diColor);
                            AddStyleColorAssignment(sb, curve.ChartLineStyleColor, stValue);
                        }
                        // line type, not possible in case of area
                        if (curve.ChartType == EXYCurveChartType.LINE && curve.ChartLineLineType != EXYCurveLineType.LINE)
                        {
                            // STEP_LOW, STEP_HIGH and ONLY_POINTS are written; LINE keeps the
                            // structure's initial value.
                            stValue = GetEnumString(s_ChartLineType, (int)curve.ChartLineLineType);
                            sb.AppendFormat(@"      {0}^.{1} := {2}.{3}.{4};
", LB_pVarCurve, STR_CV_eLineType, LIBID_NAME_SPACE, LIBID_ENUM_CHART_LINE_TYPE, stValue);
                        }
                        // Line width
                        stValue = String.Format(@"{0}^.{1}", LB_pVarCurve, STR_CV_iLineWidth);
                        // Width and style follow the AddLineWidth and AddLineStyle defaults: width
                        // 0 and PS_SOLID are not written.
                        AddLineWidth(sb, curve.ChartLineLineWidth, stValue);
                        // Line style
                        stValue = String.Format(@"{0}^.{1}", LB_pVarCurve, STR_CV_eLineStyle);
                        AddLineStyle(sb, curve.ChartLineLineStyle, stValue);
                        // Point style
                        if (curve.ChartLinePointType != EXYPointType.NONE)
                        {
                            // The point style is written only for a point type other than NONE.
                            stValue = GetEnumString(s_PointType, (int)curve.ChartLinePointType);
                            sb.AppendFormat(@"      {0}^.{1} := {2}.{3}.{4};
", LB_pVarCurve, STR_CV_ePointStyle, LIBID_NAME_SPACE, LIBID_ENUM_POINT_STYLE, stValue);
                        }
                    }
                    // Chart area (fill aspects)
                    if (curve2 != null && curve2.ChartType == EXYCurveChartType.AREA && _visuElemXYChartVersion >= _visuElemXYChartVersion3_5_13_0)
                    {
                        // Filling type
                        if (curve2.ChartAreaFillingType != EXYCurveFillingType.PLAIN)
                        {
                            stValue = GetEnumString(s_ChartAreaFillType, (int)curve2.ChartAreaFillingType);
                            sb.AppendFormat(@"      {0}^.{1} := {2}.{3}.{4};
", LB_pVarCurve, STR_CV_eFillingType, LIBID_NAME_SPACE, LIBID_ENUM_CHART_AREA_FILL_TYPE, stValue);
                        }
                        // Color
                        if (curve2.ChartAreaUseFillColor)
                        {
                            stValue = String.Format(@"{0}^.{1}", LB_pVarCurve, STR_CV_diColorFill);
                            // The fill color is written only when the editor marks it as used; the
                            // alpha byte below is written for every area curve.
                            AddStyleColorAssignment(sb, curve2.ChartAreaFillStyleColor, stValue);
                        }
                        // Transparency
                        sb.AppendFormat(@"      {0}^.{1} := 16#{2:X};
", LB_pVarCurve, STR_CV_bTranspFill, curve2.ChartAreaFillAlphaColor);
                        // Gradient
                        if (curve2.ChartAreaFillingType == EXYCurveFillingType.GRADIENT)
                        {
                            stValue = String.Format(@"{0}^.{1}", LB_pVarCurve, STR_CV_FillGradient);
                            // Gradient fill members go under pVarCurve^.FillGradient, through the
                            // same writer as the backgrounds.
                            AddGradient(sb, curve2.ChartAreaFillGradient, stValue);
                        }
                    }

                    if (curve.ChartType == EXYCurveChartType.BAR)
                    {
                        // bar type
                        if (curve.ChartBarType != EXYChartBarType.FIXED)
                        {
                            // Only a VARIABLE bar type is written; FIXED keeps the initial value.
                            stValue = GetEnumString(s_ChartBarType, (int)curve.ChartBarType);
                            sb.AppendFormat(@"      {0}^.{1} := {2}.{3}.{4};
", LB_pVarCurve, STR_CV_eBarType, LIBID_NAME_SPACE, LIBID_ENUM_CHART_BAR_TYPE, stValue);
                        }
                        // Bar main color
                        stValue = String.Format(@"{0}^.{1}", LB_pVarCurve, STR_CV_diColor);
                        // All three bar colors are written for every BAR curve, each falling back
                        // to black when its style color is null.
                        AddStyleColorAssignment(sb, curve.ChartBarStyleColorMain, stValue);
                        // Bar alt color
                        stValue = String.Format(@"{0}^.{1}", LB_pVarCurve, STR_CV_diColorAlt);
                        AddStyleColorAssignment(sb, curve.ChartBarStyleColorAlt, stValue);
                        // Bar border color
                        stValue = String.Format(@"{0}^.{1}", LB_pVarCurve, STR_CV_diColorBorder);
                        AddStyleColorAssignment(sb, curve.ChartBarStyleColorBorder, stValue);
                    }

                    // Display priority, if different from 0
                    if (curve.Priority != 0)
                    {
                        sb.AppendLine();
                        sb.AppendLine(@"      // Priority");
                        // Priority and heap size are written only when non-zero, so 0 keeps the
                        // structure's initial value.
                        sb.AppendFormat(@"      {0}^.{1} := {2};
", LB_pVarCurve, STR_CV_iPriority, curve.Priority);
                    }
                    // Heap size, if different from 0
                    if (curve.HeapSize != 0)
                    {
                        sb.AppendLine();
                        sb.AppendLine(@"      // Heap");
                        sb.AppendFormat(@"      {0}^.{1} := {2};
", LB_pVarCurve, STR_CV_iCurveHeapSize, curve.HeapSize);
                    }
                    // Reference curve, if used
                    if (!string.IsNullOrEmpty(curve.ReferenceCurveToUse))
                    {
                        sb.AppendLine();
                        sb.AppendLine(@"      // Reference curve");
                        // The reference curve is named by a WSTRING literal, and its color is
                        // written only together with the name.
                        sb.AppendFormat(@"      {0}^.{1} := ""{2}"";
", LB_pVarCurve, STR_CV_wsRefCurve, curve.ReferenceCurveToUse);
                        stValue = String.Format(@"{0}^.{1}", LB_pVarCurve, STR_CV_diColorRef);
                        AddStyleColorAssignment(sb, curve.ReferenceCurveColor, stValue);
                    }

                    // array indexes
                    if (curve2 != null)
                    {
                        // The header comment is generated only when at least one index variable is
                        // named.
                        if (curve2.DataIxMinValue.Length > 0 || curve2.DataIxMaxValue.Length > 0)
                        {
                            sb.AppendLine();
                            sb.AppendLine(@"      // Array indexes");
                            if (curve2.DataIxMinValue.Length > 0)
                            {
                                // Index variables flagged as init values are written once here;
                                // others are bound live in CreateCurvesAuxStatements.
                                if ((curve2.DataIxMinValueAttrib & EXCVMasterVariable.XYCHART_INIT) != 0
                                 || (curve2.DataIxMinValueAttrib & EXCVMasterVariable.XYCHART_INIT_RT) != 0)
                                {
                                    // As for the axis limits, the variable name is the right-hand
                                    // side, so the index starts with that variable's value once.
                                    sb.AppendFormat(@"      {0}^.{1} := {2};
", LB_pVarCurve, STR_CV_diIndexMin, curve2.DataIxMinValue);
                                }
                            }
                            if (curve2.DataIxMaxValue.Length > 0)
                            {
                                if ((curve2.DataIxMaxValueAttrib & EXCVMasterVariable.XYCHART_INIT) != 0
                                 || (curve2.DataIxMaxValueAttrib & EXCVMasterVariable.XYCHART_INIT_RT) != 0)
                                {
                                    sb.AppendFormat(@"      {0}^.{1} := {2};
", LB_pVarCurve, STR_CV_diIndexMax, curve2.DataIxMaxValue);
                                }
                            }
                        }
                    }

                    // Curve in list
                    sb.AppendLine();
                    // Registers the curve pointer at slot i; the data provider reads this array
                    // through paCurveVar.
                    sb.AppendFormat(@"      {0}[{1}] := {2};
", LB__aCurveVar, i, LB_pVarCurve);
                    sb.AppendLine();
                    i++;
                }
            }
            else
            {
                // With no curves only the no-curves compile error is written and no curve pointer
                // is set.
                AppendErrorMessage(sb, Strings.XY_ERR_NoCurves);
            }
        }

        /// <summary>
        /// Create axes initialization/assignment statements
        /// used for the customer specified packet
        /// </summary>
        /// <param name="sb">StringBuilder</param>
        private void CreateAxesAuxStatements(StringBuilder sb)
        {
            // Mirrors the slot assignment of CreateAxesPacketStatements: the X axis goes to the
            // last slot, Y axes fill from 0, so the data provider axis i matches axis pointer i.
            int i = 0;
            int iErrors;
            string stPragmaPos;
            IXYChartPropertiesAxis[] aAxis = _packet.Axes;
            _numAxes = aAxis.Length;

            sb.AppendLine(@"//************************************
// Axes, data provider");

            if (_numAxes > 0)
            {
                // j plays the role of i in CreateAxesPacketStatements: the next free Y slot,
                // advanced by iErrors, so provider slot i matches axis pointer slot i.
                int j = 0;
                int iAxis = 0;
                foreach (IXYChartPropertiesAxis axis in aAxis)
                {
                    // position of the axis
                    if (axis.AxisPosition == EXYAxisPosition.AR_NOAXIS)
                    {
                        i = _numAxes - 1;
                        iErrors = 0;
                    }
                    else
                    {
                        i = j;
                        iErrors = 1;
                    }

                    // Only the extended axis interface carries min and max variables.
                    IXYChartPropertiesAxis2 axis2 = axis as IXYChartPropertiesAxis2;

                    // axis start
                    sb.AppendLine(@"      //---------------------------------");
                    sb.AppendFormat(@"      // Axis {0}
", i);

                    bool xVisu14orNewer = _visuElemXYChartVersion >= _visuElemXYChartVersion3_5_13_0;

                    // Min
                    if (null != axis2)
                    {
                        sb.AppendLine();
                        sb.AppendLine(@"      // Minimum value");

                        // Only min variables not flagged as init values are bound live here;
                        // init-flagged ones were already assigned as values in
                        // CreateAxesPacketStatements.
                        if (axis2.MinValueVar.Length > 0 && ((axis2.MinValueVarAttrib & EXCVMasterVariable.XYCHART_INIT) == 0)
                         && ((axis2.MinValueVarAttrib & EXCVMasterVariable.XYCHART_INIT_RT) == 0))
                        {
                            stPragmaPos = GetPositionPragma(EXYCodeGenPosition.XYAXMIN, iAxis + 1, 0);
                            if (xVisu14orNewer)
                            {
                                sb.AppendFormat(@"      {0}
", stPragmaPos);
                                sb.AppendFormat(@"      {{IF defined (variable:{0})}}
", axis2.MinValueVar);
                                IsVariableTypeOk(sb, EXYCodeGenPosition.XYAXMIN, axis2.MinValueVar, stPragmaPos, Strings.XY_ERR_InvalidAxMinVariableType, "        ");
                                // The minVar generic block of the axis provider gets the
                                // variable's address, type and size, like the update variable of
                                // the chart.
                                sb.AppendFormat(@"        {0}[{1}].{2}.{3} := ADR({4}{5});
", LB__fbDataProviderAxis, i, FB_VAR_minVar, FB_GENVAR_pVar, stPragmaPos, axis2.MinValueVar);
                                sb.AppendFormat(@"        {0}[{1}].{2}.{3} := __TYPEOF({4}{5});
", LB__fbDataProviderAxis, i, FB_VAR_minVar, FB_GENVAR_varType, stPragmaPos, axis2.MinValueVar);
                                sb.AppendFormat(@"        {0}[{1}].{2}.{3} := SIZEOF({4}{5});
", LB__fbDataProviderAxis, i, FB_VAR_minVar, FB_GENVAR_diSize, stPragmaPos, axis2.MinValueVar);
                                sb.AppendLine(@"      {ELSE}");
                                AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidAxMinVariable, axis2.MinValueVar, stPragmaPos, "        ");
                                sb.AppendFormat(@"        {0}[{1}].{2}.{3} := 0;
", LB__fbDataProviderAxis, i, FB_VAR_minVar, FB_GENVAR_pVar);
                                sb.AppendLine(@"      {END_IF}");
                            }
                            else
                            {
                                AppendVariableErrorMessage(sb, Strings.XY_ERR_AxVariableNotAllowed, axis2.MinValueVar, stPragmaPos, SPACE_2);
                            }
                        }
                        else if (xVisu14orNewer)
                        {
                            // A missing or init-flagged min variable leaves minVar with a zero
                            // pointer on newer libraries.
                            sb.AppendFormat(@"      {0}[{1}].{2}.{3} := 0;
", LB__fbDataProviderAxis, i, FB_VAR_minVar, FB_GENVAR_pVar);
                        }

                        // Max
                        sb.AppendLine();
                        sb.AppendLine(@"      // Maximum value");
                        // Same rules as for the minimum, applied to maxVar.
                        if (axis2.MaxValueVar.Length > 0 && ((axis2.MaxValueVarAttrib & EXCVMasterVariable.XYCHART_INIT) == 0)
                         && ((axis2.MaxValueVarAttrib & EXCVMasterVariable.XYCHART_INIT_RT) == 0))
                        {
                            stPragmaPos = GetPositionPragma(EXYCodeGenPosition.XYAXMAX, iAxis + 1, 0);
                            if (xVisu14orNewer)
                            {
                                sb.AppendFormat(@"      {0}
", stPragmaPos);
                                sb.AppendFormat(@"      {{IF defined (variable:{0})}}
", axis2.MaxValueVar);
                                IsVariableTypeOk(sb, EXYCodeGenPosition.XYAXMAX, axis2.MaxValueVar, stPragmaPos, Strings.XY_ERR_InvalidAxMaxVariableType, "        ");
                                sb.AppendFormat(@"        {0}[{1}].{2}.{3} := ADR({4}{5});
", LB__fbDataProviderAxis, i, FB_VAR_maxVar, FB_GENVAR_pVar, stPragmaPos, axis2.MaxValueVar);
                                sb.AppendFormat(@"        {0}[{1}].{2}.{3} := __TYPEOF({4}{5});
", LB__fbDataProviderAxis, i, FB_VAR_maxVar, FB_GENVAR_varType, stPragmaPos, axis2.MaxValueVar);
                                sb.AppendFormat(@"        {0}[{1}].{2}.{3} := SIZEOF({4}{5});
", LB__fbDataProviderAxis, i, FB_VAR_maxVar, FB_GENVAR_diSize, stPragmaPos, axis2.MaxValueVar);
                                sb.AppendLine(@"      {ELSE}");
                                AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidAxMaxVariable, axis2.MaxValueVar, stPragmaPos, "        ");
                                sb.AppendFormat(@"        {0}[{1}].{2}.{3} := 0;
", LB__fbDataProviderAxis, i, FB_VAR_maxVar, FB_GENVAR_pVar);
                                sb.AppendLine(@"      {END_IF}");
                            }
                            else
                            {
                                AppendVariableErrorMessage(sb, Strings.XY_ERR_AxVariableNotAllowed, axis2.MaxValueVar, stPragmaPos, SPACE_2);
                            }
                        }
                        else if (xVisu14orNewer)
                        {
                            sb.AppendFormat(@"      {0}[{1}].{2}.{3} := 0;
", LB__fbDataProviderAxis, i, FB_VAR_maxVar, FB_GENVAR_pVar);
                        }
                    }
                    else if (xVisu14orNewer)
                    {
                        // An axis without the extended interface has no variables, so both
                        // pointers are cleared on newer libraries.
                        sb.AppendFormat(@"      {0}[{1}].{2}.{3} := 0;
", LB__fbDataProviderAxis, i, FB_VAR_minVar, FB_GENVAR_pVar);
                        sb.AppendFormat(@"      {0}[{1}].{2}.{3} := 0;
", LB__fbDataProviderAxis, i, FB_VAR_maxVar, FB_GENVAR_pVar);
                    }

                    if (xVisu14orNewer)
                    {
                        sb.AppendLine();
                        // Each interface entry is taken from its provider block after its min and
                        // max inputs are set; the data provider reaches the array through
                        // pItfDataProviderAxes.
                        sb.AppendFormat(@"      {0}[{1}] := {2}[{1}];
", LB__itfDataProviderAxis, i, LB__fbDataProviderAxis);
                    }

                    sb.AppendLine();
                    // j advances only for Y axes, keeping the slots in step with
                    // CreateAxesPacketStatements.
                    j = j + iErrors;
                    iAxis++;
                }
            }
            else
            {
                // This branch reports the no-curves message when there are no axes.
                AppendErrorMessage(sb, Strings.XY_ERR_NoCurves);
            }
        }


        /// <summary>
        /// Create curves initialization/assignment/call statements
        /// used for the customer specified packet
        /// </summary>
        /// <param name="sb">StringBuilder</param>
        private void CreateCurvesAuxStatements(StringBuilder sb)
        {
            string stArray;
            string stPragmaPos;

            int i = 0;
            IXYChartPropertiesCurve[] aCurves = _packet.Curves;
            _numCurves = aCurves.Length;

            sb.AppendLine(@"//************************************
// Curves, data provider");

            if (_numCurves > 0)
            {
                foreach (IXYChartPropertiesCurve curve in aCurves)
                {
                    IXYChartPropertiesCurve2 curve2 = curve as IXYChartPropertiesCurve2;

                    // Curve start
                    sb.AppendLine(@"      //---------------------------------");
                    // The generated comment shows the curve slot, its 0-based packet position.
                    sb.AppendFormat(@"      // Curve {0}
", i);

                    // Array limits

                    GetArrayLimits(curve);

                    // GetArrayLimits has just loaded the eight border fields for this curve; they
                    // are written as they are, so expression borders from an array description
                    // reach the provider unchanged.
                    sb.AppendLine(@"      // Array limits");
                    sb.AppendFormat(@"      {0}[{1}].{2} := {3};
", LB__fbDataProviderCurve, i, FB_VAR_diLowerBorderX1, _stLowerBorderX1);
                    sb.AppendFormat(@"      {0}[{1}].{2} := {3};
", LB__fbDataProviderCurve, i, FB_VAR_diUpperBorderX1, _stUpperBorderX1);
                    sb.AppendFormat(@"      {0}[{1}].{2} := {3};
", LB__fbDataProviderCurve, i, FB_VAR_diLowerBorderX2, _stLowerBorderX2);
                    sb.AppendFormat(@"      {0}[{1}].{2} := {3};
", LB__fbDataProviderCurve, i, FB_VAR_diUpperBorderX2, _stUpperBorderX2);
                    sb.AppendFormat(@"      {0}[{1}].{2} := {3};
", LB__fbDataProviderCurve, i, FB_VAR_diLowerBorderY1, _stLowerBorderY1);
                    sb.AppendFormat(@"      {0}[{1}].{2} := {3};
", LB__fbDataProviderCurve, i, FB_VAR_diUpperBorderY1, _stUpperBorderY1);
                    sb.AppendFormat(@"      {0}[{1}].{2} := {3};
", LB__fbDataProviderCurve, i, FB_VAR_diLowerBorderY2, _stLowerBorderY2);
                    sb.AppendFormat(@"      {0}[{1}].{2} := {3};
", LB__fbDataProviderCurve, i, FB_VAR_diUpperBorderY2, _stUpperBorderY2);

                    // Data X
                    sb.AppendLine();
                    sb.AppendLine(@"      // Data X");
                    // Curve editor positions start at 1.
                    stPragmaPos = GetPositionPragma(EXYCodeGenPosition.XYCVDATAXVAR, i + 1, 0);
                    // The pointer is cleared first so it stays 0 when the existence check below
                    // fails.
                    sb.AppendFormat(@"      {0}[{1}].{2}.{3} := 0;
", LB__fbDataProviderCurve, i, FB_VAR_firstDataX, FB_GENVAR_pVar);
                    sb.AppendFormat(@"      {0}
", stPragmaPos);

                    // The existence check only adds an error; the address assignments further down
                    // are written without a condition.
                    sb.AppendFormat(@"      {{IF NOT defined (variable:{0})}}
", curve.DataXVariable);
                    AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidCvDataXVariable, curve.DataXVariable, stPragmaPos, "        ");
                    sb.AppendLine(@"      {END_IF}");
                    // Variable type

                    if (null == curve2 || curve2.ArrayDescDataXVariable.Length == 0)
                    {
                        // Without an array description the expected type is built from the
                        // borders: borders "0" and "99" with base type REAL give ARRAY[0..99] OF
                        // REAL; with a description the base type text is the whole type.
                        stArray = GetStringType(curve.DataXVariableElement, curve.DataXVariableBaseType, _stLowerBorderX1, _stUpperBorderX1, _stLowerBorderX2, _stUpperBorderX2);
                    }
                    else
                    {
                        stArray = curve.DataXVariableBaseType;
                    }

                    sb.AppendFormat(@"      {0}
", stPragmaPos);
                    sb.AppendFormat(@"      {{IF NOT hastype(variable:{0}, {1})}}
", curve.DataXVariable, stArray);
                    AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidCvDataXVariableType, curve.DataXVariable, stPragmaPos, "        ");
                    sb.AppendLine(@"      {END_IF}");
                    // Variable data
                    bool structElem;

                    stArray = GetDataString(curve.DataXVariable, curve.DataXVariableElement, _stLowerBorderX1, "", out structElem);

                    // For a struct member, the member path itself is checked for existence, in
                    // addition to the array variable checked above.
                    if (structElem)
                    {
                        sb.AppendFormat(@"      {0}
", stPragmaPos);

                        sb.AppendFormat(@"      {{IF NOT defined (variable:{0})}}
", stArray);
                        // This error names the full member path, such as aData[0].rX, rather than
                        // the array alone.
                        AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidCvDataXVariable, stArray,  stPragmaPos, "        ");
                        sb.AppendLine(@"      {END_IF}");
                    }
                    // The element at the lower border is checked against the types allowed for the
                    // data X field.
                    IsVariableTypeOk(sb, EXYCodeGenPosition.XYCVDATAXVAR, stArray, stPragmaPos, Strings.XY_ERR_InvalidCvDataXVariableType, SPACE_2);

                    string stPragmaPos1 = GetPositionPragma(EXYCodeGenPosition.XYGENVARDATAX, i+1, 0);
                    stArray = GetDataString(curve.DataXVariable, curve.DataXVariableElement, _stLowerBorderX1, stPragmaPos1, out structElem);
                    // The generic block gets the element at the lower border, for example
                    // ADR(aData[0]) for a one-dimensional array starting at 0.
                    sb.AppendFormat(@"      {0}[{1}].{2}.{3} := ADR({4}{5});
", LB__fbDataProviderCurve, i, FB_VAR_firstDataX, FB_GENVAR_pVar, stPragmaPos, stArray);
                    sb.AppendFormat(@"      {0}[{1}].{2}.{3} := __TYPEOF({4}{5});
", LB__fbDataProviderCurve, i, FB_VAR_firstDataX, FB_GENVAR_varType, stPragmaPos, stArray);
                    // stArray is reused as the target member path for the size assignment.
                    stArray = String.Format(@"      {0}[{1}].{2}.{3}", LB__fbDataProviderCurve, i, FB_VAR_firstDataX, FB_GENVAR_diSize);
                    if (_visuElemXYChartVersion >= _visuElemXYChartVersion3_5_13_0)
                    {
                        AddDataSizeCv(sb, stArray, curve.ArrayDimX, _stLowerBorderX1, _stUpperBorderX1, _stLowerBorderX2, curve.DataXVariable, stPragmaPos);
                    }
                    else
                    {
                        AddDataSizeCv(sb, stArray, curve.ArrayDimX, curve.LowerBorderX1, curve.UpperBorderX1, curve.LowerBorderX2, curve.DataXVariable, stPragmaPos);
                    }

                    // Data Y
                    sb.AppendLine();
                    sb.AppendLine(@"      // Data Y");
                    stPragmaPos = GetPositionPragma(EXYCodeGenPosition.XYCVDATAYVAR, i + 1, 0);
                    sb.AppendFormat(@"      {0}[{1}].{2}.{3} := 0;
", LB__fbDataProviderCurve, i, FB_VAR_firstDataY, FB_GENVAR_pVar);
                    sb.AppendFormat(@"      {0}
", stPragmaPos);

                    sb.AppendFormat(@"      {{IF NOT defined (variable:{0})}}
", curve.DataYVariable);
                    AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidCvDataYVariable, curve.DataYVariable, stPragmaPos, "        ");
                    sb.AppendLine(@"      {END_IF}");
                    // Variable type
                    if (null == curve2 || curve2.ArrayDescDataYVariable.Length == 0)
                    {
                        // The Y type is built from the Y borders and Y element, independent of the
                        // X array's shape.
                        stArray = GetStringType(curve.DataYVariableElement, curve.DataYVariableBaseType, _stLowerBorderY1, _stUpperBorderY1, _stLowerBorderY2, _stUpperBorderY2);
                    }
                    else
                    {
                        stArray = curve.DataYVariableBaseType;
                    }

                    sb.AppendFormat(@"      {0}
", stPragmaPos);
                    sb.AppendFormat(@"      {{IF NOT hastype(variable:{0}, {1})}}
", curve.DataYVariable, stArray);
                    AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidCvDataYVariableType, curve.DataYVariable, stPragmaPos, "        ");
                    sb.AppendLine(@"      {END_IF}");
                    // Variable data
                    bool structElemY;

                    // Same two-pass path building as for X, with the Y variable, element and lower
                    // border.
                    stArray = GetDataString(curve.DataYVariable, curve.DataYVariableElement, _stLowerBorderY1, "", out structElemY);

                    if (structElemY)
                    {
                        sb.AppendFormat(@"      {0}
", stPragmaPos);

                        sb.AppendFormat(@"      {{IF NOT defined (variable:{0})}}
", stArray);
                        AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidCvDataYVariable, stArray, stPragmaPos, "        ");
                        sb.AppendLine(@"      {END_IF}");
                    }
                    IsVariableTypeOk(sb, EXYCodeGenPosition.XYCVDATAYVAR, stArray, stPragmaPos, Strings.XY_ERR_InvalidCvDataYVariableType, SPACE_2);
                    string stPragmaPos2 = GetPositionPragma(EXYCodeGenPosition.XYGENVARDATAY, i + 1, 0);
                    stArray = GetDataString(curve.DataYVariable, curve.DataYVariableElement, _stLowerBorderY1, stPragmaPos2, out structElemY);
                    sb.AppendFormat(@"      {0}[{1}].{2}.{3} := ADR({4}{5});
", LB__fbDataProviderCurve, i, FB_VAR_firstDataY, FB_GENVAR_pVar, stPragmaPos, stArray);
                    sb.AppendFormat(@"      {0}[{1}].{2}.{3} := __TYPEOF({4}{5});
", LB__fbDataProviderCurve, i, FB_VAR_firstDataY, FB_GENVAR_varType, stPragmaPos, stArray);
                    stArray = String.Format(@"      {0}[{1}].{2}.{3}", LB__fbDataProviderCurve, i, FB_VAR_firstDataY, FB_GENVAR_diSize);
                    if (_visuElemXYChartVersion >= _visuElemXYChartVersion3_5_13_0)
                    {
                        AddDataSizeCv(sb, stArray, curve.ArrayDimY, _stLowerBorderY1, _stUpperBorderY1, _stLowerBorderY2, curve.DataYVariable, stPragmaPos);
                    }
                    else
                    {
                        AddDataSizeCv(sb, stArray, curve.ArrayDimY, curve.LowerBorderY1, curve.UpperBorderY1, curve.LowerBorderY2, curve.DataYVariable, stPragmaPos);
                    }

                    // Cursor variable
                    sb.AppendLine();
                    sb.AppendLine(@"      // Cursor variable");
                    // Without a cursor value variable the pointer is cleared so the data provider
                    // ignores it.
                    if (curve.ValueVariable.Length > 0)
                    {
                        // The cursor value variable is bound like the other generic variables,
                        // with its own type check and error position.
                        stPragmaPos = GetPositionPragma(EXYCodeGenPosition.XYCVVALVAR, i+1, 0);
                        sb.AppendFormat(@"      {0}
", stPragmaPos);
                        sb.AppendFormat(@"      {{IF defined (variable:{0})}}
", curve.ValueVariable);
                        IsVariableTypeOk(sb, EXYCodeGenPosition.XYCVVALVAR, curve.ValueVariable, stPragmaPos, Strings.XY_ERR_InvalidCurveValueVariableType, "        ");
                        sb.AppendFormat(@"        {0}[{1}].{2}.{3} := ADR({4}{5});
", LB__fbDataProviderCurve, i, FB_VAR_cursPosVar, FB_GENVAR_pVar, stPragmaPos, curve.ValueVariable);
                        sb.AppendFormat(@"        {0}[{1}].{2}.{3} := __TYPEOF({4}{5});
", LB__fbDataProviderCurve, i, FB_VAR_cursPosVar, FB_GENVAR_varType, stPragmaPos, curve.ValueVariable);
                        sb.AppendFormat(@"        {0}[{1}].{2}.{3} := SIZEOF({4}{5});
", LB__fbDataProviderCurve, i, FB_VAR_cursPosVar, FB_GENVAR_diSize, stPragmaPos, curve.ValueVariable);
                        sb.AppendLine(@"      {ELSE}");
                        AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidCurveValueVariable, curve.ValueVariable, stPragmaPos, "        ");
                        sb.AppendFormat(@"        {0}[{1}].{2}.{3} := 0;
", LB__fbDataProviderCurve, i, FB_VAR_cursPosVar, FB_GENVAR_pVar);
                        sb.AppendLine(@"      {END_IF}");
                    }
                    else
                    {
                        sb.AppendFormat(@"      {0}[{1}].{2}.{3} := 0;
", LB__fbDataProviderCurve, i, FB_VAR_cursPosVar, FB_GENVAR_pVar);
                    }

                    // Array indexes
                    sb.AppendLine();
                    sb.AppendLine(@"      // Array indexes");
                    bool xVisu14orNewer = _visuElemXYChartVersion >= _visuElemXYChartVersion3_5_13_0;
                    if (null != curve2)
                    {
                        // Index Min Var
                        if (curve2.DataIxMinValue.Length > 0 && (curve2.DataIxMinValueAttrib & EXCVMasterVariable.XYCHART_INIT) == 0
                           && (curve2.DataIxMinValueAttrib & EXCVMasterVariable.XYCHART_INIT_RT) == 0)
                        {
                            stPragmaPos = GetPositionPragma(EXYCodeGenPosition.XYCVIXMINVAR, i+1, 0);
                            if (xVisu14orNewer)
                            {
                                sb.AppendFormat(@"      {0}
", stPragmaPos);
                                sb.AppendFormat(@"      {{IF defined (variable:{0})}}
", curve2.DataIxMinValue);
                                IsVariableTypeOk(sb, EXYCodeGenPosition.XYCVIXMINVAR, curve2.DataIxMinValue, stPragmaPos, Strings.XY_ERR_InvalidCvIXVariableType, "        ");
                                sb.AppendFormat(@"        {0}[{1}].{2}.{3} := ADR({4}{5});
", LB__fbDataProviderCurve, i, FB_VAR_indexMinVar, FB_GENVAR_pVar, stPragmaPos, curve2.DataIxMinValue);
                                sb.AppendFormat(@"        {0}[{1}].{2}.{3} := __TYPEOF({4}{5});
", LB__fbDataProviderCurve, i, FB_VAR_indexMinVar, FB_GENVAR_varType, stPragmaPos, curve2.DataIxMinValue);
                                sb.AppendFormat(@"        {0}[{1}].{2}.{3} := SIZEOF({4}{5});
", LB__fbDataProviderCurve, i, FB_VAR_indexMinVar, FB_GENVAR_diSize, stPragmaPos, curve2.DataIxMinValue);
                                sb.AppendLine(@"      {ELSE}");
                                AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidCvIXVariable, curve2.DataIxMinValue,  stPragmaPos, "        ");
                                sb.AppendFormat(@"        {0}[{1}].{2}.{3} := 0;
", LB__fbDataProviderCurve, i, FB_VAR_indexMinVar, FB_GENVAR_pVar);
                                sb.AppendLine(@"      {END_IF}");
                            }
                            else
                            {
                                AppendVariableErrorMessage(sb, Strings.XY_ERR_CvIXVariableNotAllowed, curve2.DataIxMinValue, stPragmaPos, SPACE_2);
                            }
                        }
                        else if (xVisu14orNewer)
                        {
                            // A missing or init-flagged min index variable leaves indexMinVar with
                            // a zero pointer on newer libraries.
                            sb.AppendFormat(@"      {0}[{1}].{2}.{3} := 0;
", LB__fbDataProviderCurve, i, FB_VAR_indexMinVar, FB_GENVAR_pVar);
                        }

                        // Index Max Var
                        if (curve2.DataIxMaxValue.Length > 0 && (curve2.DataIxMaxValueAttrib & EXCVMasterVariable.XYCHART_INIT) == 0
                             && (curve2.DataIxMaxValueAttrib & EXCVMasterVariable.XYCHART_INIT_RT) == 0)
                        {
                            stPragmaPos = GetPositionPragma(EXYCodeGenPosition.XYCVIXMAXVAR, i + 1, 0);
                            if (xVisu14orNewer)
                            {
                                sb.AppendFormat(@"      {0}
", stPragmaPos);
                                sb.AppendFormat(@"      {{IF defined (variable:{0})}}
", curve2.DataIxMaxValue);
                                IsVariableTypeOk(sb, EXYCodeGenPosition.XYCVIXMAXVAR, curve2.DataIxMaxValue, stPragmaPos, Strings.XY_ERR_InvalidCvIXVariableType, "        ");                                
                                sb.AppendFormat(@"        {0}[{1}].{2}.{3} := ADR({4}{5});
", LB__fbDataProviderCurve, i, FB_VAR_indexMaxVar, FB_GENVAR_pVar, stPragmaPos, curve2.DataIxMaxValue);
                                sb.AppendFormat(@"        {0}[{1}].{2}.{3} := __TYPEOF({4}{5});
", LB__fbDataProviderCurve, i, FB_VAR_indexMaxVar, FB_GENVAR_varType, stPragmaPos, curve2.DataIxMaxValue);
                                sb.AppendFormat(@"        {0}[{1}].{2}.{3} := SIZEOF({4}{5});
", LB__fbDataProviderCurve, i, FB_VAR_indexMaxVar, FB_GENVAR_diSize, stPragmaPos, curve2.DataIxMaxValue);
                                sb.AppendLine(@"      {ELSE}");
                                AppendVariableErrorMessage(sb, Strings.XY_ERR_InvalidCvIXVariable, curve2.DataIxMaxValue, stPragmaPos, "        ");
                                sb.AppendFormat(@"        {0}[{1}].{2}.{3} := 0;
", LB__fbDataProviderCurve, i, FB_VAR_indexMaxVar, FB_GENVAR_pVar);
                                sb.AppendLine(@"      {END_IF}");
                            }
                            else
                            {
                                AppendVariableErrorMessage(sb, Strings.XY_ERR_CvIXVariableNotAllowed, curve2.DataIxMaxValue, stPragmaPos, SPACE_2);
                            }
                        }
                        else if (xVisu14orNewer)
                        {
                            sb.AppendFormat(@"      {0}[{1}].{2}.{3} := 0;
", LB__fbDataProviderCurve, i, FB_VAR_indexMaxVar, FB_GENVAR_pVar);
                        }

                    }
                    else if (xVisu14orNewer)
                    {
                        // A curve without the extended interface has no index variables, so both
                        // pointers are cleared on newer libraries.
                        sb.AppendFormat(@"      {0}[{1}].{2}.{3} := 0;
", LB__fbDataProviderCurve, i, FB_VAR_indexMinVar, FB_GENVAR_pVar);
                        sb.AppendFormat(@"      {0}[{1}].{2}.{3} := 0;
", LB__fbDataProviderCurve, i, FB_VAR_indexMaxVar, FB_GENVAR_pVar);
                    }

                    sb.AppendLine();
                    // The interface array entry is taken from the provider block after all of its
                    // inputs are set.
                    sb.AppendFormat(@"      {0}[{1}] := {2}[{1}];
", LB__itfDataProviderCurve, i, LB__fbDataProviderCurve);
                    sb.AppendLine();
                    i++;
                }

            }
            else
            {
                AppendErrorMessage(sb, Strings.XY_ERR_NoCurves);
            }
        }

        /// <summary>
        /// Create fb initialization statements
        /// </summary>
        /// <param name="sb">StreamBuilder</param>
        private void CreateCurvesDataStatements(StringBuilder sb)
        {
            // Body of call type 1: for the curve in iCurve, points the generic X and Y variables
            // at the element at diArrayPos so the runtime can read one sample without knowing the
            // user types.
            string stArray;

            // Reads the packet's curves on its own; walking them in the same order as the setup
            // section keeps the curve numbers of both sections in step.
            IXYChartPropertiesCurve[] aCurves = _packet.Curves;
            _numCurves = aCurves.Length;

            // The interfaces are set before the curve lookup, so they are returned even for an
            // unknown curve number, holding whatever pointers the generic blocks had last.
            sb.AppendFormat(@"      {0}^.{1} := {2};
", LB_pElementCallParam, STR_CALL_itfXData, LB__fbGenericDataX);
            sb.AppendFormat(@"      {0}^.{1} := {2};
", LB_pElementCallParam, STR_CALL_itfYData, LB__fbGenericDataY);
            // The requested position is copied into ix, which the array paths below use as their
            // first index.
            sb.AppendFormat(@"      {0} := {1}^.{2};
", LB_ix, LB_pElementCallParam, STR_CALL_diArrayPos);

            // With no curves no inner CASE is written, leaving iError at 0 for call type 1.
            if (_numCurves > 0)
            {
                // Curve numbers are the positions in the packet starting at 0; any other curve
                // number sets iError to 2.
                sb.AppendFormat(@"      CASE {0}^.{1} OF
", LB_pElementCallParam, STR_CALL_iCurve);

                int i = 0;
                foreach (IXYChartPropertiesCurve curve in aCurves)
                {
                    // Loads this curve's border fields before AddDataSizeCv reads them.
                    GetArrayLimits(curve);
                    // Labels are 0-based packet positions, matching the slot index of the setup
                    // section.
                    sb.AppendFormat(@"         {0}:
", i);

                    // Data X (the tests have been done in other section)
                    sb.AppendLine(@"            // Data X (all the tests of ""data type"" have been done in other section");
                    // Uses the runtime index ix instead of the lower border, so the address
                    // follows the requested sample.
                    stArray = GetDataString(curve.DataXVariable, curve.DataXVariableElement, LB_ix, "", out _);
                    // Target member path for the size; AddDataSizeCv writes "<path> := ...".
                    string stDiSize = string.Format(@"            {0}.{1}", LB__fbGenericDataX, FB_GENVAR_diSize);
                    sb.AppendFormat(@"            {0}.{1} := ADR({2});
", LB__fbGenericDataX, FB_GENVAR_pVar, stArray);
                    sb.AppendFormat(@"            {0}.{1} := __TYPEOF({2});
", LB__fbGenericDataX, FB_GENVAR_varType, stArray);
                    if (_visuElemXYChartVersion >= _visuElemXYChartVersion3_5_13_0)
                    {
                        AddDataSizeCv(sb, stDiSize, curve.ArrayDimX, _stLowerBorderX1, _stUpperBorderX1, _stLowerBorderX2, curve.DataXVariable, "");
                    }
                    else
                    {
                        AddDataSizeCv(sb, stDiSize, curve.ArrayDimX, curve.LowerBorderX1, curve.UpperBorderX1, curve.LowerBorderX2, curve.DataXVariable, "");
                    }

                    // Data Y (the tests have been done in other section)
                    sb.AppendLine(@"            // Data Y (all the tests of ""data type"" have been done in other section");
                    stArray = GetDataString(curve.DataYVariable, curve.DataYVariableElement, LB_ix, "", out _);
                    stDiSize = string.Format(@"            {0}.{1}", LB__fbGenericDataY, FB_GENVAR_diSize);
                    sb.AppendFormat(@"            {0}.{1} := ADR({2});
", LB__fbGenericDataY, FB_GENVAR_pVar, stArray);
                    sb.AppendFormat(@"            {0}.{1} := __TYPEOF({2});
", LB__fbGenericDataY, FB_GENVAR_varType, stArray);
                    if (_visuElemXYChartVersion >= _visuElemXYChartVersion3_5_13_0)
                    {
                        AddDataSizeCv(sb, stDiSize, curve.ArrayDimY, _stLowerBorderY1, _stUpperBorderY1, _stLowerBorderY2, curve.DataYVariable, "");
                    }
                    else
                    {
                        AddDataSizeCv(sb, stDiSize, curve.ArrayDimY, curve.LowerBorderY1, curve.UpperBorderY1, curve.LowerBorderY2, curve.DataYVariable, "");
                    }

                    i = i + 1;
                }

                sb.AppendLine(@"      ELSE");
                // Through the iError check after the outer CASE, this makes ElementCall FALSE.
                sb.AppendFormat(@"            {0}^.{1} := {2};
", LB_pElementCallParam, STR_CALL_iError, 2);

                // End of CaseOf
                sb.AppendLine(@"      END_CASE
");
            }
        }

        /// <summary>
        /// Builds the ST access to the element at index: with no element, "var[idx]"; with a
        /// bracket element such as "[2]", a second dimension "var[idx,2]"; otherwise a struct
        /// member "var[idx].pos member", which sets structElem.
        /// </summary>
        private string GetDataString(string variable, string variableElement, string index,
                                     string pos, out bool structElem)
        {
            structElem = false;
            string stArray = String.Empty;

            // no element
            if (variableElement.Length == 0)
            {
                stArray = String.Format(@"{0}[{1}]", variable, index);
            }
            else if (variableElement.Contains(@"["))
            {
                // cut brackets
                string stIndex = variableElement.Trim(new char[] { '[', ']' });
                // Only the first index follows the requested position; the second stays fixed at
                // the element's value, so one column of a two-dimensional array is read.
                stArray = String.Format(@"{0}[{1},{2}]", variable, index, stIndex);
            }
            else
            {
                stArray = String.Format(@"{0}[{1}].{2}{3}", variable, index, pos, variableElement);
                structElem = true;
            }
            return stArray;
        }

        /// <summary>
        /// The bracket test mirrors GetDataString: a bracket element means a two-dimensional array
        /// type, "ARRAY[l1..u1,l2..u2] OF T"; otherwise "ARRAY[l1..u1] OF T".
        /// </summary>
        private string GetStringType(string variableElement, string variableType, string lowerBorder1, string upperBorder1, string lowerBorder2, string upperBorder2)
        {
            string stArray = String.Empty;

            if (variableElement.Contains(@"["))
            {
                // Two-dimensional form: borders 0, 9, 0, 1 with REAL give ARRAY[0..9,0..1] OF
                // REAL.
                stArray = String.Format(@"ARRAY[{0}..{1},{2}..{3}] OF {4}",
                    lowerBorder1, upperBorder1, lowerBorder2, upperBorder2, variableType);
            }
            else
            {
                stArray = String.Format(@"ARRAY[{0}..{1}] OF {2}", lowerBorder1, upperBorder1, variableType);
            }
            return stArray;
        }

        /// <summary>
        /// For two-dimensional arrays the element size is the address step between two rows at the
        /// same column, e.g. ADR(a[1,0]) - ADR(a[0,0]) for a lower border of 0; it needs at least
        /// two rows at runtime. Any dimension count other than 1 or 2 writes nothing.
        /// </summary>
        private void AddDataSizeCv(StringBuilder sb, string where, int numDim, string lb1, string ub1, string lb2, string variable, string positionPragma)
        {
            if (numDim == 2)
            {
                // lb1 is text, so the next row is written as the expression lb1+1 and evaluated in
                // ST: lb1 "0" and lb2 "0" give ADR(v[0+1,0]) - ADR(v[0,0]).
                sb.AppendFormat(@"{0} := DWORD_TO_DINT(ADR({4}{1}[{2}+1,{3}]) - ADR({4}{1}[{2},{3}]));
", where, variable, lb1, lb2, positionPragma);
            }
            else if (numDim == 1)
            {
                // One dimension uses the size of the element at the lower border, for example
                // SIZEOF(v[0]).
                sb.AppendFormat(@"{0} := SIZEOF({3}{1}[{2}]);
", where, variable, lb1, positionPragma);
            }
        }

        private void AddDataSizeCv(StringBuilder sb, string where, int numDim, int lb1, int ub1, int lb2, string variable, string positionPragma)
        {
            if (numDim == 2)
            {
                // The row difference is written only when at least two rows exist; with a single
                // row diSize is left unset.
                if ((ub1 - lb1) >= 1)
                {
                    sb.AppendFormat(@"{0} := DWORD_TO_DINT(ADR({5}{1}[{2},{3}]) - ADR({5}{1}[{4},{3}]));
", where, variable, lb1 + 1, lb2, lb1, positionPragma);
                }
            }
            else if (numDim == 1)
            {
                sb.AppendFormat(@"{0} := SIZEOF({3}{1}[{2}]);
", where, variable, lb1, positionPragma);
            }
        }

        /// <summary>
        /// Add line style
        /// </summary>
        /// <param name="sb">The string built</param>
        /// <param name="lineStyle">line style</param>
        /// <param name="stIecMemberName">Variable to assign to</param>
        private void AddLineStyle(StringBuilder sb, EPenStyle lineStyle, String stIecMemberName)
        {
            // PS_SOLID counts as the default and is not written, so solid lines keep the member's
            // initial value.
            if (lineStyle != EPenStyle.PS_SOLID)
            {
                string stPenStyle = GetEnumString(s_PenStyle, (int)lineStyle);
                sb.AppendFormat(@"      {0} := {1}.{2}.{3};
", stIecMemberName, LIBID_NAME_SPACE, LIBID_ENUM_PEN_STYLE, stPenStyle);
            }
        }

        /// <summary>
        /// Add width
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="width"></param>
        /// <param name="stIecMemberName"></param>
        private void AddLineWidth(StringBuilder sb, int width, String stIecMemberName)
        {
            // A stored width of 0 is left at the default; any other value is written one higher,
            // so a stored 2 becomes 3.
            if (width != 0)
            {
                sb.AppendFormat(@"      {0} := {1};
", stIecMemberName, width + 1);
            }
        }

        /// <summary>
        /// Add label (with its font)
        /// </summary>
        /// <param name="sb">The string built</param>
        /// <param name="labelID"></param>
        /// <param name="labelRotation"></param>
        /// <param name="labelFont">Only name, Size and Style are needed and not PixelSize</param>
        /// <param name="stIecMemberName"></param>
        private void AddLabel(StringBuilder sb, string labelID, int labelRotation, IXYNamedFontDescription labelFont, String stIecMemberName)
        {
            // Collects the font style flags as an OR expression of hexadecimal literals.
            string stExtra = string.Empty; // extra string used to simplify life

            // The label ID goes to wsTLLabel of the given path as a WSTRING literal.
            sb.AppendFormat(@"      {0}.{1} := ""{2}"";
", stIecMemberName, STR_LAB_wsTLLabel, labelID);

            // A rotation of 0 is not written.
            if (labelRotation != 0)
            {
                sb.AppendFormat(@"      {0}.{1} := {2};
", stIecMemberName, STR_LAB_iRotationLb, labelRotation);
            }

            // The font name is written as a single-quoted STRING literal, and its Size goes to
            // Height.
            if (null != labelFont)
            {
                // Name
                sb.AppendFormat(@"      {0}.{1}.Name := '{2}';
", stIecMemberName, STR_LAB_font, ((IFontDescription)labelFont).Name);

                // Size
                sb.AppendFormat(@"      {0}.{1}.Height := {2};
", stIecMemberName, STR_LAB_font, ((IFontDescription)labelFont).Size);

                // It is possible that there are style, beware of FFLAGS
                //
                // Bold
                if ((((IFontDescription)labelFont).Style & System.Drawing.FontStyle.Bold) != 0)
                {
                    if (stExtra.Length > 0)
                    {
                        stExtra = stExtra + @" OR ";
                    }
                    // Bold maps to 16#2, italic to 16#1, underline to 16#4 and strikeout to 16#8;
                    // bold with underline gives "16#2 OR 16#4".
                    stExtra = stExtra + @"16#2";
                }

                // Italic
                if ((((IFontDescription)labelFont).Style & System.Drawing.FontStyle.Italic) != 0)
                {
                    if (stExtra.Length > 0)
                    {
                        stExtra = stExtra + @" OR ";
                    }
                    stExtra = stExtra + @"16#1";
                }

                // Underline
                if ((((IFontDescription)labelFont).Style & System.Drawing.FontStyle.Underline) != 0)
                {
                    if (stExtra.Length > 0)
                    {
                        stExtra = stExtra + @" OR ";
                    }
                    stExtra = stExtra + @"16#4";
                }

                // Strikeout
                if ((((IFontDescription)labelFont).Style & System.Drawing.FontStyle.Strikeout) != 0)
                {
                    if (stExtra.Length > 0)
                    {
                        stExtra = stExtra + @" OR ";
                    }
                    stExtra = stExtra + @"16#8";
                }

                // With a font, Flags is written in both cases, as 0 for a regular font.
                if (stExtra.Length > 0)
                {
                    sb.AppendFormat(@"      {0}.{1}.Flags := {2};
", stIecMemberName, STR_LAB_font, stExtra);
                }
                else
                {
                    sb.AppendFormat(@"      {0}.{1}.Flags := 0;
", stIecMemberName, STR_LAB_font);
                }
            }
            else // font not defined: only the name is reset
            {
                // Without a font only the name is cleared; Height and Flags are not written.
                sb.AppendFormat(@"      {0}.{1}.Name := '';
", stIecMemberName, STR_LAB_font);
            }

        }

        /// <summary>
        /// Add gradient
        /// </summary>
        /// <param name="gratientView">source</param>
        /// <param name="stStructName">base name of structure</param>
        private void AddGradient(StringBuilder sb, IXYGradientViewEx gratientView, string stStructName)
        {
            // Writes every gradient member under stStructName: both colors with their alpha bytes,
            // angle, center, type, two-color flag and brightness color.
            string stMember;
            string stRValue;
            
            stMember = String.Format(@"{0}.{1}", stStructName, STR_GRAD_diColor1);
            // NamedColor1 is an object array whose element 1 names the style color, and the int
            // Color1 is the fallback written when that variable is missing.
            AddStyleColorAssignment(sb, (object[])gratientView.NamedColor1, gratientView.Color1, stMember);

            // The top byte of the ARGB value is the alpha; 0x80FF0000 gives 80.
            stRValue = String.Format(@"{0:X}", (UInt32)(((Int32)gratientView.Color1 & (0xFF000000)) >> 24));
            // The alpha byte is written as hex digits without padding, so an alpha of 0x05 becomes
            // 16#5.
            sb.AppendFormat(@"      {0}.{1} := 16#{2:X};
", stStructName, STR_GRAD_bTranspColor1, stRValue);
            stMember = String.Format(@"{0}.{1}", stStructName, STR_GRAD_diColor2);

            AddStyleColorAssignment(sb, (object[])gratientView.NamedColor2, gratientView.Color2, stMember);
            stRValue = String.Format(@"{0:X}", (UInt32)(((Int32)gratientView.Color2 & (0xFF000000)) >> 24));
            sb.AppendFormat(@"      {0}.{1} := 16#{2:X};
", stStructName, STR_GRAD_bTranspColor2, stRValue);

            // Angle and center coordinates are written as plain integers.
            sb.AppendFormat(@"      {0}.{1} := {2};
", stStructName, STR_GRAD_iAngle, gratientView.Angle);
            sb.AppendFormat(@"      {0}.{1} := {2};
", stStructName, STR_GRAD_iCenterX, gratientView.CenterX);
            sb.AppendFormat(@"      {0}.{1} := {2};
", stStructName, STR_GRAD_iCenterY, gratientView.CenterY);

            // Gradient type
            stRValue = GetEnumString(s_GradientType, gratientView.GradientType);
            sb.AppendFormat(@"      {0}.{1} := {2}.{3}.{4};
", stStructName, STR_GRAD_eGradientType, LIBID_NAME_SPACE, LIBID_ENUM_GRADIENT_TYPE, stRValue);

            // Use two colors
            stRValue = (gratientView.UseTwoColors == 0 ? "TRUE" : "FALSE");
            sb.AppendFormat(@"      {0}.{1} := {2};
", stStructName, STR_GRAD_xUseTwoColors, stRValue);

            // Brightness color
            stMember = String.Format(@"{0}.{1}", stStructName, STR_GRAD_dwColorBrightness);
            AddStyleColorAssignment(sb, (object[])gratientView.NamedColorBrightness, gratientView.ColorBrightness, stMember);
        }

        /// <summary>
        /// Add style color assignment
        /// </summary>
        /// <param name="namedStyleColor">Source</param>
        /// <param name="stIecMemberName">Variable to assign to</param>
        private void AddStyleColorAssignment(StringBuilder sb, INamedStyleColor namedStyleColor, String stIecMemberName)
        {
            // Emits a compile-time choice: when the style color variable exists its value is used,
            // otherwise the fallback is written as a constant.
            if (namedStyleColor != null)
            {
                string stNameVar = StylesNamedObjectsHelper.GetNamedObjectIdentifier(namedStyleColor.CanonicalName, true);
                sb.AppendFormat(@"      {{IF defined (variable:{0})}}
", stNameVar);
                sb.AppendFormat(@"        {0} := {1} AND 16#FFFFFF;
", stIecMemberName, stNameVar);
                sb.AppendLine(@"      {ELSE}");
                // The fallback is masked to RGB like the style variable; 16777215 is 16#FFFFFF.
                sb.AppendFormat(@"        {0} := 16#{1:X};
", stIecMemberName, (uint)(object)namedStyleColor.FallbackValue & 16777215U);
                sb.AppendLine(@"      {END_IF}");
            }
            else
            {
                // A missing style color is written as black.
                sb.AppendFormat(@"        {0} := 16#000000;
", stIecMemberName);
            }
        }

        /// <summary>
        /// Add style color assignment
        /// </summary>
        /// <param name="namedColor">[NamedColor, keyword]</param>
        /// <param name="color">color</param>
        /// <param name="stIecMemberName"></param>
        private void AddStyleColorAssignment(StringBuilder sb, object[] namedColor, int color, String stIecMemberName)
        {
            // A null namedColor means no style color: the int color, masked to RGB, is written
            // directly, so 0x80FF0000 becomes 16#FF0000.
            if (namedColor != null)
            {
                string stNameVar = string.Empty;

                if (namedColor != null)
                {
                    // Element 1 of the array holds the style color name used to look up the
                    // variable.
                    stNameVar = StylesNamedObjectsHelper.GetNamedObjectIdentifier((string)namedColor[1], true);
                }
                sb.AppendFormat(@"      {{IF defined (variable:{0})}}
", stNameVar);
                sb.AppendFormat(@"        {0} := {1} AND 16#FFFFFF;
", stIecMemberName, stNameVar);
                sb.AppendLine(@"      {ELSE}");
                // The {ELSE} branch falls back to the int color, masked like the style variable.
                sb.AppendFormat(@"        {0} := 16#{1:X};
", stIecMemberName, color & 0xFFFFFF);
                sb.AppendLine(@"      {END_IF}");
            }
            else
            {
                sb.AppendFormat(@"      {0} := 16#{1:X};
", stIecMemberName, color & 0xFFFFFF);
            }
        }

        /// <summary>
        /// Append variable name error message
        /// </summary>
        /// <param name="sb">StreamBuilder</param>
        /// <param name="stErrMsg">Error message with 1 ({0}) string of substitution</param>
        /// <param name="stVariable">Variable name</param>
        /// <param name="pragmaPos">Pragma position, may be empty</param>
        /// <param name="extraSpace">extraSpace to give a beautifull look to generated code</param>
        private void AppendVariableErrorMessage(StringBuilder sb, string stErrMsg, string stVariable, string pragmaPos, string extraSpace)
        {
            // Error message templates take the element instance name as {0} and the variable as
            // {1}.
            string stErrm = string.Format(stErrMsg, _elem.InstanceName, stVariable);
            if (pragmaPos.Length > 0)
            {
                sb.AppendFormat(@"{2}{0}{{error '{1}' show_compile}}
", pragmaPos, stErrm, extraSpace);
            }
            else
            {
                sb.AppendFormat(@"{1}{{error '{0}' show_compile}}
", stErrm, extraSpace);
            }
        }

        private void AppendErrorMessage(StringBuilder sb, string stErrMsg)
        {
            string stErrm = string.Format(stErrMsg, _elem.InstanceName);
            sb.AppendFormat(@"        {{error '{0}' show_compile}}
", stErrm);
        }

        /// <summary>
        /// Return pragma position string
        /// </summary>
        /// <param name="editorPosition">Editor position</param>
        /// <param name="curve">Curve >= 1 (whether axis = 0), 0 if axis specified</param>
        /// <param name="axis">Axis >= 1  (whether curve = 0), 0 if curve specified</param>
        /// <returns></returns>
        private string GetPositionPragma(EXYCodeGenPosition editorPosition, int curve, int axis)
        {
            UInt16 uPos;           
            // Combines the element position set through SetSourcePosition with an element-specific
            // offset from the configurator; a curve number takes precedence over an axis number,
            // and both 0 selects an element-wide field.
            VisualSourcePosition sourcePos = new VisualSourcePosition(_lPosition);
            // The configurator is taken from the environment on each call and cast to the XY chart
            // interface.
            IXYChartConfigurator cfg = (IXYChartConfigurator)APEnvironment.XYChartConfigurator;
            if (curve > 0)
            {
                uPos = cfg.CalculatePositionForCurve(editorPosition, curve);
            }
            else if (axis  > 0)
            {
                uPos = cfg.CalculatePositionForAxis(editorPosition, axis);
            }
            else
            {
                uPos = cfg.CalculatePosition(editorPosition, 0);
            }
            sourcePos.SetElementSpecificPosition(uPos);
            return string.Format("{{p {0}}}", sourcePos.Position);
        }

        /// <summary>
        /// Check if the variable has the good type; don't do anything
        /// if it is not the good type
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="position"></param>
        /// <param name="variableName"></param>
        /// <param name="pragmaPos"></param>
        /// <param name="errMsg"></param>
        /// <param name="extraSpace"></param>
        private void IsVariableTypeOk(StringBuilder sb, EXYCodeGenPosition position, string variableName, string pragmaPos, string errMsg,
                                      string extraSpace)
        {
            // Emits a compile-time check that the variable has one of the types allowed for this
            // editor field; nothing is written when the configurator returns no types.
            ArrayList alTypes = new ArrayList();

            // GetVariableTypes fills alTypes with the type names allowed for this editor field; a
            // false return or an empty list writes no check.
            if (
            ((IXYChartConfigurator)(APEnvironment.XYChartConfigurator)).GetVariableTypes(position, alTypes)
             )
            {
                if (alTypes != null)
                {
                    if (alTypes.Count > 0)
                    {
                        int i;
                        string stType;
                        string stOP = "AND";
                        string stNOT = "NOT";
                        // Two entries with Userdef first switch the test from "none of these
                        // types" to "any of the basic types", by listing every type in s_AllTypes
                        // joined with OR.
                        if (alTypes.Count == 2)
                        {
                            stType = alTypes[0] as string;
                            if (stType == TypeClass.Userdef.ToString())
                            {
                                stOP = "OR";
                                stNOT = "";
                                alTypes.Clear();
                                foreach (TypeClass tc in s_AllTypes)
                                {
                                    alTypes.Add(tc.ToString());
                                }
                            }
                        }
                        // Each type becomes one hastype term: the first opens the {IF, and the
                        // rest are joined with stOP.
                        for (i = 0; i < alTypes.Count; i++)
                        {
                            if (i == 0)
                            {
                                sb.AppendFormat(@"{0}{{IF ", extraSpace);
                            }
                            else
                            {
                                sb.AppendFormat(@" {0} ", stOP);
                            }
                            stType = alTypes[i] as string;
                            // Names are upper-cased to match ST type keywords, so a type name DInt
                            // becomes DINT.
                            stType = stType.ToUpper();
                            // Example with allowed types INT and REAL: {IF NOT
                            // (hastype(variable:v,INT)) AND NOT (hastype(variable:v,REAL)) }
                            // followed by the error.
                            sb.AppendFormat(@"{0} (hastype(variable:{1},{2}))", stNOT, variableName, stType);
                        }
                        sb.AppendFormat(@" }}
");
                        AppendVariableErrorMessage(sb, errMsg, variableName,  pragmaPos, extraSpace + "  ");
                        sb.AppendFormat(@"{0}{{END_IF}}
", extraSpace);
                    }
                }
            }
        }



        /// <summary>
        /// Used when the first of two allowed types is Userdef: the check then raises the error
        /// when the variable has any of these basic types, so only other types pass.
        /// </summary>
        private static readonly TypeClass[] s_AllTypes = 
        { TypeClass.SInt, TypeClass.Int, TypeClass.DInt, TypeClass.UDInt, 
          TypeClass.LInt, TypeClass.USInt, TypeClass.UInt, TypeClass.ULInt, 
          TypeClass.Real, TypeClass.LReal, TypeClass.Byte, TypeClass.Word, 
          TypeClass.DWord, TypeClass.LWord, TypeClass.String, TypeClass.WString,
          TypeClass.Time, TypeClass.Date, TypeClass.DateAndTime, TypeClass.TimeOfDay,
          TypeClass.Bool
        };

        /// <summary>
        /// Append all the compile errors
        /// </summary>
        /// <param name="sb"></param>
        private void AppendErrors(StringBuilder sb)
        {
            foreach (string st in _lstCompileErrors)
            {
                sb.AppendFormat(@"{{error '{0}' show_compile}}
", st);
            }
        }

        /// <summary>
        /// Tables that leave valueRT unset, such as s_UpdateType, yield 0 from the private
        /// GetEnumValueRT for every value.
        /// </summary>
        private struct S_TABENUM
        {
            public int valuePK;
            public string literalRT;
            public int valueRT;
        }

        private string[] BG_TYPE  = 
        {
            ""
        };

        /// <summary>
        /// Each table maps an editor enum value (valuePK) to its ST literal (literalRT) and runtime
        /// integer (valueRT); the first entry is the fallback when a value is not found, so entry
        /// order matters.
        /// </summary>
        private S_TABENUM[] s_BgType = 
        { 
            new S_TABENUM{valuePK = (int)EXYBackgroundType.NONE,     literalRT = "NO",         valueRT = (int)EVisuElemXYChartBgType.Color_no},
            new S_TABENUM{valuePK = (int)EXYBackgroundType.PLAIN,    literalRT = "PLAIN",      valueRT = (int)EVisuElemXYChartBgType.Color_plain},
            new S_TABENUM{valuePK = (int)EXYBackgroundType.GRADIENT, literalRT = "GRADIENT",   valueRT = (int)EVisuElemXYChartBgType.Color_gradient},
            new S_TABENUM{valuePK = (int)EXYBackgroundType.IMAGE,    literalRT = "IMAGE",      valueRT = (int)EVisuElemXYChartBgType.Color_img},
            new S_TABENUM{valuePK = (int)EXYBackgroundType.STYLE,    literalRT = "FROM_STYLE", valueRT = (int)EVisuElemXYChartBgType.Color_style}
        };

        /// <summary>
        /// Axis backgrounds have no style entry; unknown values map to NO.
        /// </summary>
        private S_TABENUM[] s_AxBgType = 
        { 
            new S_TABENUM{valuePK = (int)EXYAxisBackgroundType.NONE,     literalRT = "NO",         valueRT = (int)EVisuElemXYChartAxType.XYCT_NoBg},
            new S_TABENUM{valuePK = (int)EXYAxisBackgroundType.PLAIN,    literalRT = "PLAIN",      valueRT = (int)EVisuElemXYChartAxType.XYCT_PlainBg},
            new S_TABENUM{valuePK = (int)EXYAxisBackgroundType.GRADIENT, literalRT = "GRADIENT",   valueRT = (int)EVisuElemXYChartAxType.XYCT_GradientBg},
            new S_TABENUM{valuePK = (int)EXYAxisBackgroundType.IMAGE,    literalRT = "IMAGE",      valueRT = (int)EVisuElemXYChartAxType.XYCT_ImgBg}
        };

        /// <summary>
        /// GetEnumString receives gratientView.GradientType for this table, and an unknown type
        /// becomes LINEAR.
        /// </summary>
        private S_TABENUM[] s_GradientType = 
        { 
            new S_TABENUM{valuePK = (int)EXYGradientType.LINEAR, literalRT = "LINEAR", valueRT = (int)EVisuElemXYChartGradientType.XYGradient_linear},
            new S_TABENUM{valuePK = (int)EXYGradientType.RADIAL, literalRT = "RADIAL", valueRT = (int)EVisuElemXYChartGradientType.XYGradient_radial},
            new S_TABENUM{valuePK = (int)EXYGradientType.AXIAL,  literalRT = "AXIAL",  valueRT = (int)EVisuElemXYChartGradientType.XYGradient_axial},
        };

        /// <summary>
        /// Entry 0 is ISOTROPIC, so unknown styles become ISOTROPIC, while ANISOTROPIC is the value
        /// the writers skip.
        /// </summary>
        private S_TABENUM[] s_ImageType = 
        { 
            new S_TABENUM{valuePK = (int)EXYBackgroundImageStyle.ISOTROPIC,  literalRT = "ISOTROPIC",  valueRT = (int)EVisuElemXYChartImgStyle.XYCI_Isotropic},
            new S_TABENUM{valuePK = (int)EXYBackgroundImageStyle.ANISOTROPIC,literalRT = "ANISOTROPIC",valueRT = (int)EVisuElemXYChartImgStyle.XYCI_Anisotropic},
            new S_TABENUM{valuePK = (int)EXYBackgroundImageStyle.FIXED,      literalRT = "FIXED",      valueRT = (int)EVisuElemXYChartImgStyle.XYCI_Fixed}
        };

        /// <summary>
        /// Has no NONE entry; a NONE cursor is handled before the lookup and takes entry 0.
        /// </summary>
        private S_TABENUM[] s_CursorType = 
        { 
            new S_TABENUM{valuePK = (int)ECursorTypes.VERTICAL,       literalRT = "VERTICAL",    valueRT = (int)EVisuElemXYChartVisibleCursor.XYCV_vertical},
            new S_TABENUM{valuePK = (int)ECursorTypes.CROSS_BIG,      literalRT = "CROSS_BIG",   valueRT = (int)EVisuElemXYChartVisibleCursor.XYCV_big_cross},
            new S_TABENUM{valuePK = (int)ECursorTypes.CROSS_SMALL,    literalRT = "CROSS_SMALL", valueRT = (int)EVisuElemXYChartVisibleCursor.XYCV_small_cross},
            new S_TABENUM{valuePK = (int)ECursorTypes.INTERCEPTOR,    literalRT = "INTERCEPTOR", valueRT = (int)EVisuElemXYChartVisibleCursor.XYCV_interceptor}
        };

        /// <summary>
        /// PS_SOLID comes first, so unknown pen styles fall back to solid.
        /// </summary>
        private S_TABENUM[] s_PenStyle = 
        { 
            new S_TABENUM{valuePK = (int)EPenStyle.PS_SOLID,      literalRT = "PS_SOLID",     valueRT = (int)EVisuElemPenStyle.PenS_solid},
            new S_TABENUM{valuePK = (int)EPenStyle.PS_DASH,       literalRT = "PS_DASH",      valueRT = (int)EVisuElemPenStyle.PenS_dash},
            new S_TABENUM{valuePK = (int)EPenStyle.PS_DOT,        literalRT = "PS_DOT",       valueRT = (int)EVisuElemPenStyle.PenS_dot},
            new S_TABENUM{valuePK = (int)EPenStyle.PS_DASHDOT,    literalRT = "PS_DASHDOT",   valueRT = (int)EVisuElemPenStyle.PenS_dashdot},
            new S_TABENUM{valuePK = (int)EPenStyle.PS_DASHDOTDOT, literalRT = "PS_DASHDOTDOT",valueRT = (int)EVisuElemPenStyle.PenS_dashdotdot},
            new S_TABENUM{valuePK = (int)EPenStyle.PS_HOLLOW,     literalRT = "PS_HOLLOW",    valueRT = (int)EVisuElemPenStyle.PenS_hollow}
        };

        /// <summary>
        /// Lists NONE although grid members are written only for other types; GetEnumValueRT still
        /// converts NONE.
        /// </summary>
        private S_TABENUM[] s_GridType = 
        { 
            new S_TABENUM{valuePK = (int)EGridTypes.NONE,         literalRT = "NO",           valueRT = (int)EVisuElemXYChartGridType.XYGT_no_grid},
            new S_TABENUM{valuePK = (int)EGridTypes.LARGE,        literalRT = "LARGE",        valueRT = (int)EVisuElemXYChartGridType.XYGT_grid_large},
            new S_TABENUM{valuePK = (int)EGridTypes.NARROW,       literalRT = "NARROW",       valueRT = (int)EVisuElemXYChartGridType.XYGT_grid_narrow},
            new S_TABENUM{valuePK = (int)EGridTypes.DOT_LARGE,    literalRT = "DOT_LARGE",    valueRT = (int)EVisuElemXYChartGridType.XYGT_dot_large},
            new S_TABENUM{valuePK = (int)EGridTypes.DOT_NARROW,   literalRT = "DOT_NARROW",   valueRT = (int)EVisuElemXYChartGridType.XYGT_dot_narrow},
            new S_TABENUM{valuePK = (int)EGridTypes.HLINE_LARGE,  literalRT = "HLINE_LARGE",  valueRT = (int)EVisuElemXYChartGridType.XYGT_hline_large},
            new S_TABENUM{valuePK = (int)EGridTypes.HLINE_NARROW, literalRT = "HLINE_NARROW", valueRT = (int)EVisuElemXYChartGridType.XYGT_hline_narrow},
            new S_TABENUM{valuePK = (int)EGridTypes.VLINE_LARGE,  literalRT = "VLINE_LARGE",  valueRT = (int)EVisuElemXYChartGridType.XYGT_vline_large},
            new S_TABENUM{valuePK = (int)EGridTypes.VLINE_NARROW, literalRT = "VLINE_NARROW", valueRT = (int)EVisuElemXYChartGridType.XYGT_vline_narrow}
        };

        private S_TABENUM[] s_ZeroLineType = 
        { 
            new S_TABENUM{valuePK = (int)EZeroLineTypes.NONE,     literalRT = "NO",     valueRT = (int)EVisuElemXYChartZeroLineType.XYZLT_no},
            new S_TABENUM{valuePK = (int)EZeroLineTypes.YAXIS,    literalRT = "YAXIS",  valueRT = (int)EVisuElemXYChartZeroLineType.XYZLT_yaxis},
            new S_TABENUM{valuePK = (int)EZeroLineTypes.XAXIS,    literalRT = "XAXIS",  valueRT = (int)EVisuElemXYChartZeroLineType.XYZLT_xaxis},
            new S_TABENUM{valuePK = (int)EZeroLineTypes.BOTH,     literalRT = "BOTH",   valueRT = (int)EVisuElemXYChartZeroLineType.XYZLT_both}
        };

        /// <summary>
        /// Used only for literals; no case of the public GetEnumValueRT selects this table.
        /// </summary>
        private S_TABENUM[] s_UpdateType = 
        { 
            new S_TABENUM{valuePK = (int)EXYUpdateType.UPD_VARIABLE,  literalRT = "UPD_VARIABLE"},
            new S_TABENUM{valuePK = (int)EXYUpdateType.UPD_AUTOMATIC, literalRT = "UPD_AUTOMATIC"}
        };


        /// <summary>
        /// AR_NOAXIS, which marks the X axis, has no entry here; any other unlisted position
        /// becomes LEFTSIDE.
        /// </summary>
        private S_TABENUM[] s_AxisPos = 
        { 
            new S_TABENUM{valuePK = (int)EXYAxisPosition.AR_LEFTSIDE,        literalRT = "LEFTSIDE",  valueRT = (int)EVisuElemXYChartAxPos.XYAP_left_side},
            new S_TABENUM{valuePK = (int)EXYAxisPosition.AR_RIGHTSIDE,       literalRT = "RIGHTSIDE", valueRT = (int)EVisuElemXYChartAxPos.XYAP_right_side}
        };

        /// <summary>
        /// The order of these entries sets the order of the flags in the generated OR expression,
        /// and GetNumAxisOption returns their count.
        /// </summary>
        private S_TABENUM[] s_Option = 
        { 
            new S_TABENUM{valuePK = (int)EXYAxisOption.VIS_NUM_DISABLE,        literalRT = "VIS_NUM_DISABLE",        valueRT = (int)EVisuElemXYChartOption.XYCO_Visu_Num_Disable},
            new S_TABENUM{valuePK = (int)EXYAxisOption.VIS_MINNUM_DISABLE,     literalRT = "VIS_MINNUM_DISABLE",     valueRT = (int)EVisuElemXYChartOption.XYCO_Visu_MinNum_Disable},
            new S_TABENUM{valuePK = (int)EXYAxisOption.VIS_MAXNUM_DISABLE,     literalRT = "VIS_MAXNUM_DISABLE",     valueRT = (int)EVisuElemXYChartOption.XYCO_Visu_MaxNum_Disable},
            new S_TABENUM{valuePK = (int)EXYAxisOption.VIS_MIDDLENUM_DISABLE,  literalRT = "VIS_MIDDLENUM_DISABLE",  valueRT = (int)EVisuElemXYChartOption.XYCO_Visu_MiddleNum_Disable},
            new S_TABENUM{valuePK = (int)EXYAxisOption.VIS_OVERNUMBER_ENABLE,  literalRT = "VIS_OVERNUMBER_ENABLE",  valueRT = (int)EVisuElemXYChartOption.XYCO_Visu_OverNumberX_Enable},
            new S_TABENUM{valuePK = (int)EXYAxisOption.VIS_AXIS_DISABLE,       literalRT = "VIS_AXIS_DISABLE",       valueRT = (int)EVisuElemXYChartOption.XYCO_Visu_Axis_Disable},
            new S_TABENUM{valuePK = (int)EXYAxisOption.VIS_X_AXIS_EXTRASP_DISABLE,  literalRT ="VIS_X_AXIS_EXTRASP_DISABLE", valueRT = (int)EVisuElemXYChartOption.XYCO_Visu_XAxis_ExtraSpace_Disable},
            new S_TABENUM{valuePK = (int)EXYAxisOption.VIS_ORIG_AXES_OVERLAP_DISABLE, literalRT = "VIS_ORIG_AXES_OVERLAP_DISABLE", valueRT = (int)EVisuElemXYChartOption.XYCO_Visu_OriginalAxes_Overlapping_Disable},
        };

        /// <summary>
        /// INLINE comes first, so unknown positions become INLINE, which the level line code does
        /// not write.
        /// </summary>
        private S_TABENUM[] s_LvLabelPos = 
        { 
            new S_TABENUM{valuePK = (int)EXYLvLLabelPosition.AR_INLINE,   literalRT = "INLINE",   valueRT = (int)EVisuElemXYChartLvlLineLbPos.XYLLLP_In_Line},
            new S_TABENUM{valuePK = (int)EXYLvLLabelPosition.AR_ABOVE,    literalRT = "ABOVE",    valueRT = (int)EVisuElemXYChartLvlLineLbPos.XYLLLP_Above},
            new S_TABENUM{valuePK = (int)EXYLvLLabelPosition.AR_BELOW,    literalRT = "BELOW",    valueRT = (int)EVisuElemXYChartLvlLineLbPos.XYLLLP_Under},
            new S_TABENUM{valuePK = (int)EXYLvLLabelPosition.AR_LEFT,     literalRT = "LEFT",     valueRT = (int)EVisuElemXYChartLvlLineLbPos.XYLLLP_Left},
            new S_TABENUM{valuePK = (int)EXYLvLLabelPosition.AR_RIGHT,    literalRT = "RIGHT",    valueRT = (int)EVisuElemXYChartLvlLineLbPos.XYLLLP_Right}
        };

        /// <summary>
        /// Chart types carry only literals; unknown types become LINE.
        /// </summary>
        private S_TABENUM[] s_CvChartType = 
        {
            new S_TABENUM{valuePK = (int)EXYCurveChartType.LINE,    literalRT = "LINE"}, 
            new S_TABENUM{valuePK = (int)EXYCurveChartType.BAR,     literalRT = "BAR"},
            new S_TABENUM{valuePK = (int)EXYCurveChartType.AREA,    literalRT = "AREA"}
        };

        private S_TABENUM[] s_ChartLineType = {
            new S_TABENUM{valuePK = (int)EXYCurveLineType.LINE,    literalRT = "LINE"}, 
            new S_TABENUM{valuePK = (int)EXYCurveLineType.STEP_LOW,    literalRT = "STEP_LOW"},
            new S_TABENUM{valuePK = (int)EXYCurveLineType.STEP_HIGH,     literalRT = "STEP_HIGH"},
            new S_TABENUM{valuePK = (int)EXYCurveLineType.ONLY_POINTS,    literalRT = "ONLY_POINTS"}
        };

        /// <summary>
        /// NONE is listed last; an unknown point type becomes DOT, the first entry.
        /// </summary>
        private S_TABENUM[] s_PointType = {
            new S_TABENUM{valuePK = (int)EXYPointType.DOT,    literalRT = "DOT"}, 
            new S_TABENUM{valuePK = (int)EXYPointType.CROSS,    literalRT = "CROSS"},
            new S_TABENUM{valuePK = (int)EXYPointType.SMALL_CIRCLE,     literalRT = "SMALL_CIRCLE"},
            new S_TABENUM{valuePK = (int)EXYPointType.BIG_CIRCLE,    literalRT = "BIG_CIRCLE"},
            new S_TABENUM{valuePK = (int)EXYPointType.NONE,    literalRT = "NONE"}
        };

        /// <summary>
        /// FIXED comes first and is the bar type the curve code does not write.
        /// </summary>
        private S_TABENUM[] s_ChartBarType = {
            new S_TABENUM{valuePK = (int)EXYChartBarType.FIXED,    literalRT = "FIXED"},
            new S_TABENUM{valuePK = (int)EXYChartBarType.VARIABLE,    literalRT = "VARIABLE"} 
        };

        /// <summary>
        /// NO comes first, so unknown fill types become NO; PLAIN is the fill type the curve code
        /// skips.
        /// </summary>
        private S_TABENUM[] s_ChartAreaFillType = {
            new S_TABENUM{valuePK = (int)EXYCurveFillingType.NO, literalRT = "NO", valueRT = (int)EVisuElemXYChartCvFillType.XYCF_NoFilling},
            new S_TABENUM{valuePK = (int)EXYCurveFillingType.PLAIN,    literalRT = "PLAIN", valueRT = (int)EVisuElemXYChartCvFillType.XYCF_PlainFilling},
            new S_TABENUM{valuePK = (int)EXYCurveFillingType.GRADIENT, literalRT = "GRADIENT", valueRT = (int)EVisuElemXYChartCvFillType.XYCF_GradientFilling}
        };

        private List<string> _lstCompileErrors = new List<string>();
        #endregion

        #region IXYChartElementInitialization members
        /// <summary>
        /// Element name where is this type used
        /// </summary>
        public string ElemName
        {
            get
            {
                // These name properties return constants and do not depend on Initialize having
                // run.
                return LIBID_ELEM_NAME;
            }
        }

        /// <summary>
        /// Element structure name
        /// </summary>
        public String ElemStructName
        {
            get
            {
                return LIBID_ELEM_STRUCT;
            }
        }

        /// <summary>
        /// Axis Structure name
        /// </summary>
        public String AxisStructName
        {
            get
            {
                return LIBID_AXIS_STRUCT;
            }
        }

        /// <summary>
        /// Curve structure name
        /// </summary>
        public String CurveStructName
        {
            get
            {
                return LIBID_CURVE_STRUCT;
            }
        }

        /// <summary>
        /// Get the integer equivalent of an enumer
        /// </summary>
        /// <param name="useEnum">Enum</param>
        /// <param name="value">Value defined inside static editor</param>
        /// <returns>Integer value defined in runtime</returns>
        public int GetEnumValueRT(EXYEnumForConversion useEnum, int value)
        {
            // Picks the table for the requested enum kind; a kind without a case falls to default
            // and leaves senum null.
            S_TABENUM[] senum = null;
            int iRetValue = 0;

            switch (useEnum)
            {
                case EXYEnumForConversion.CEV_BG_TYPE:
                    senum = s_BgType;
                    break;
                case EXYEnumForConversion.CEV_GRADIENT_TYPE:
                    senum = s_GradientType;
                    break;
                case EXYEnumForConversion.CEV_IMAGE_TYPE:
                    senum = s_ImageType;
                    break;
                case EXYEnumForConversion.CEV_ZLINE_TYPE:
                    senum = s_ZeroLineType;
                    break;
                case EXYEnumForConversion.CEV_LINE_STYLE:
                    senum = s_PenStyle;
                    break;
                case EXYEnumForConversion.CEV_GRID_TYPE:
                    senum = s_GridType;
                    break;
                case EXYEnumForConversion.CEV_AXIS_POSITION:
                    senum = s_AxisPos;
                    break;
                case EXYEnumForConversion.CEV_AX_BACKGROUND:
                    senum = s_AxBgType;
                    break;
                case EXYEnumForConversion.CEV_OPTION:
                    senum = s_Option;
                    break;
                case EXYEnumForConversion.CEV_LV_LABEL_POS:
                    senum = s_LvLabelPos;
                    break;
                case EXYEnumForConversion.CEV_CURSOR_TYPE:
                    senum = s_CursorType;
                    break;
                default:
                    break;
            }

            // An enum kind with no table returns 0.
            if (senum != null)
            {
                // zero is the default value
                iRetValue = GetEnumValueRT(senum, value);
            }

            return iRetValue;
        }

        /// <summary>
        /// Get the number of axis option
        /// </summary>
        /// <returns>Number </returns>
        public int GetNumAxisOption()
        {
            // Returns 8, the number of entries in s_Option.
            return s_Option.Length;
        }
        #endregion

        #region private
        /// <summary>
        /// Get string from an integer item
        /// </summary>
        /// <param name="tabEnum">the source enumer</param>
        /// <param name="value">value to search for</param>
        /// <returns>literal</returns>
        private string GetEnumString(S_TABENUM[] tabEnum, int value)
        {
            // An unknown value yields the first entry's literal instead of an exception, so the
            // generated code always names an existing enum literal.
            string stRetValue = tabEnum[0].literalRT; // the default value

            // Linear search where the first matching entry wins; in s_BgType the PLAIN value
            // returns "PLAIN".
            for (int i = 0; i < tabEnum.Length; i++)
            {
                if (tabEnum[i].valuePK == value)
                {
                    stRetValue = tabEnum[i].literalRT;
                    break;
                }
            }

            return stRetValue;
        }

        /// <summary>
        /// Get integer from an integer item
        /// </summary>
        /// <param name="tabEnum">the source enumer</param>
        /// <param name="value">value to search for</param>
        /// <returns>the value</returns>
        private int GetEnumValueRT(S_TABENUM[] tabEnum, int value)
        {
            // Same lookup as GetEnumString but returns valueRT; an unknown value yields entry 0's
            // valueRT.
            int iRetValue = tabEnum[0].valueRT; // the default value

            for (int i = 0; i < tabEnum.Length; i++)
            {
                if (tabEnum[i].valuePK == value)
                {
                    iRetValue = tabEnum[i].valueRT;
                    break;
                }
            }

            return iRetValue;
        }

        private bool GetOption(EXYAxisOption option, IXYChartPropertiesAxis axis)
        {
            bool bRetValue = false;

            // option is used as a bit mask against axis.Options; any overlapping bit counts as
            // set.
            if ((axis.Options & (int)option) != 0)
            {
                bRetValue = true;
            }

            return bRetValue;
        }

        /// <summary>
        /// Sets the eight _st... border fields for one curve; callers read them right after, so
        /// they belong to the last curve passed.
        /// </summary>
        private void GetArrayLimits(IXYChartPropertiesCurve curve)
        {
            // Null when the curve lacks the extended interface; the integer borders are then used
            // for both X and Y.
            IXYChartPropertiesCurve2 curve2 = curve as IXYChartPropertiesCurve2;

            // With an array description, the borders come from its literals, which may be
            // expressions; blank literals become "0". Entry 1 is read only when present, else "0".
            if (null != curve2 && curve2.ArrayDescDataXVariable.Length != 0)
            {
                IXYChartPropertiesArrayDesc[] arrayDesc = curve2.ArrayDescDataXVariable;
                // A description with LowerBorderLit "nMin" and a blank UpperBorderLit yields X1
                // borders "nMin" and "0".
                _stLowerBorderX1 = !String.IsNullOrWhiteSpace(arrayDesc[0].LowerBorderLit) ?
                     arrayDesc[0].LowerBorderLit :
                        "0";
                _stUpperBorderX1 = !String.IsNullOrWhiteSpace(arrayDesc[0].UpperBorderLit) ?
                     arrayDesc[0].UpperBorderLit :
                        "0";
                // The second-dimension borders come from entry 1 only when the description has two
                // entries; a one-dimensional description gives "0" for both.
                _stLowerBorderX2 = arrayDesc.Length > 1 && !String.IsNullOrWhiteSpace(arrayDesc[1].LowerBorderLit) ?
                     arrayDesc[1].LowerBorderLit :
                        "0";
                _stUpperBorderX2 = arrayDesc.Length > 1 && !String.IsNullOrWhiteSpace(arrayDesc[1].UpperBorderLit) ?
                     arrayDesc[1].UpperBorderLit :
                        "0";
            }
            else // as is done before: define variables as iLowerborder for single curve, for dynamic arrays, there are expression for limits
            {
                // Without a description the integer borders are turned into text.
                _stLowerBorderX1 = curve.LowerBorderX1.ToString();
                _stUpperBorderX1 = curve.UpperBorderX1.ToString();
                _stLowerBorderX2 = curve.LowerBorderX2.ToString();
                _stUpperBorderX2 = curve.UpperBorderX2.ToString();
            }

            if (null != curve2 && curve2.ArrayDescDataYVariable.Length != 0)
            {
                // Y borders follow the same rules as X, reading the Y description or the Y integer
                // borders.
                IXYChartPropertiesArrayDesc[] arrayDesc = curve2.ArrayDescDataYVariable; int i = 0;
                _stLowerBorderY1 = !String.IsNullOrWhiteSpace(arrayDesc[i].LowerBorderLit) ?
                     arrayDesc[i].LowerBorderLit :
                        "0";
                _stUpperBorderY1 = !String.IsNullOrWhiteSpace(arrayDesc[i].UpperBorderLit) ?
                     arrayDesc[i].UpperBorderLit :
                        "0";
                _stLowerBorderY2 = arrayDesc.Length > 1 && !String.IsNullOrWhiteSpace(arrayDesc[1].LowerBorderLit) ?
                     arrayDesc[1].LowerBorderLit :
                        "0";
                _stUpperBorderY2 = arrayDesc.Length > 1 && !String.IsNullOrWhiteSpace(arrayDesc[1].UpperBorderLit) ?
                     arrayDesc[1].UpperBorderLit :
                        "0";
            }
            else // as is done before: define variables as iLowerborder for single curve, for dynamic arrays, there are expression for limits
            {
                _stLowerBorderY1 = curve.LowerBorderY1.ToString();
                _stUpperBorderY1 = curve.UpperBorderY1.ToString();
                _stLowerBorderY2 = curve.LowerBorderY2.ToString();
                _stUpperBorderY2 = curve.UpperBorderY2.ToString();
            }
        }
        #endregion

    }
}
