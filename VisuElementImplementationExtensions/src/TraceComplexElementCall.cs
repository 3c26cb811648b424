/*
 * Connects a configured trace to a plot function block in a visualization element and feeds it
 * online data. The first call of either ElementCall does a one-time lookup of the visual element,
 * trace object, trace record and plot description through a delegate supplied by the plugin
 * component manager. On the init flag, the plot block gets its colors, axis system, subdivisions
 * and graphs from the plot description, and then online variables are registered for each buffer
 * timestamp, each variable entry, the counter and the trigger timestamp. On the update flag, those
 * variables are read in ring-buffer order starting at the counter and passed to the plot block
 * through FillData. The second ElementCall overload answers generic queries for a value, a
 * variable name or a timestamp position. Initialize(IComplexElementCallInitializeParameters) must
 * run first, and the init call must come before update or query calls, because those read the
 * registered arrays.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.TraceObject;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;
using PELTELOR.ElreVia.OnlineExpressionInterpreter;

namespace PELTELOR.ElreVia.VisuElementImplementationExtensions
{
	/// <summary>This class implements the behavior for a complex element call</summary>
	[TypeGuid( "{F5266E15-2EF3-4160-8E97-3CB0DBE3AAB8}" )]
	public sealed class TraceComplexElementCall : IComplexElementCall, IComplexElementCallInitialized
	{
		#region complex element call parameter consts
		/// <summary>
		/// Keys under which the query overload of ElementCall reads its inputs from the generic
		/// getter and writes its result to the generic setter.
		/// </summary>
		private const string ELEMENT_CALL_PARAM_CALLTYPE = "iCallType";
		private const string ELEMENT_CALL_PARAM_TIMESTAMP = "dwTimestamp";
		private const string ELEMENT_CALL_PARAM_TIMESTAMP_POSITION = "dwTimestampPos";
		private const string ELEMENT_CALL_PARAM_VARIABLE_INDEX = "dwVariableIndex";
		private const string ELEMENT_CALL_PARAM_VALUE = "sValue";
		#endregion

		/// <summary>
		/// Set only by Initialize(IComplexElementCallInitializeParameters), and read by every other
		/// method, so that call has to come before any ElementCall.
		/// </summary>
		private IComplexElementCallInitializeParameters _initParams;
		/// <summary>
		/// Becomes true after the first lookup even when that lookup failed, so a failed lookup is
		/// never retried and its error is reported once.
		/// </summary>
		private bool _bInitialized;

		private IVisualElem _visualElem;
		private ITraceObject5 _trace;
		/// <summary>
		/// Trace record whose VariableList count and uiBufferEntries set the sizes of every
		/// registered array and paint vector.
		/// </summary>
		private ITraceRecord _tr;
		/// <summary>
		/// Plot description whose axes, graphs and colors are copied into the plot block during
		/// initialization.
		/// </summary>
		private IPlotLib _plPlotLib;
		private string _stTrace;

		//Record access all vars
		private IVisuOnlineVariable[] _timestamps;
		/// <summary>
		/// Indexed as [trace variable index, buffer entry]; the whole row stays null for a variable
		/// whose type could not be found.
		/// </summary>
		private IVisuOnlineVariable[,] _variables;
		/// <summary>
		/// Holds the ring-buffer read index; its state also decides whether Update paints or
		/// reports a buffer-size error.
		/// </summary>
		private IVisuOnlineVariable _counter;
		/// <summary>
		/// Paint buffers reused on each update; X holds the timestamps and Y has one vector per
		/// trace variable. They are created only when the factory implements
		/// IGeneratedTraceAssemblyObjectFactory2.
		/// </summary>
		private IRealVector2Dim _paintXData;
		private IRealVector2Dim[] _paintYData;
		private IVisuOnlineVariable _triggerTimestamp;

		/// <summary>
		/// Plot block taken from the element's "m_plotLib" member; _plotLib2 is the same object
		/// when it implements the extended interface, and Update paints only when that is non-null.
		/// </summary>
		private IVisu_FbPlotLib _plotLib;
		private IVisu_FbPlotLib2 _plotLib2;

		//element call parameter constants
		private short _sElementCallFindTimestampPositionValue;
		/// <summary>
		/// Call-type codes read from the trace access context during initialization; they stay zero
		/// when the context does not offer IVisuGlobalContextTraceAccess.
		/// </summary>
		private short _sElementCallGetVariableNameValue;
		private short _sElementCallGetVariableValueValue;

		/// <summary>
		/// Contains the interface for the class instance.
		/// To use the interface outside of this class, use a local variable that is declared outside the class.
		/// </summary>
		private IGenericSetterProvider _traceAsGenericSetterProvider;

		/// <summary>
		/// Error id and text registered with the element error handling; ElementCall copies them
		/// onto the element after an update whenever the text is non-empty.
		/// </summary>
		private long _lErrorId;
		private string _stErrMsg;
		/// <summary>
		/// Estimated bytes needed to transfer every registered variable, compared in Update with
		/// the device buffer size, which stays 0 when no online device was found.
		/// </summary>
		private int _iNeededBufferSize;
		private int _iCommunicationBufferSize;
		/// <summary>
		/// Counts Update calls; only after more than 20 calls with a failing counter is the
		/// "probably too many variables" message registered.
		/// </summary>
		private int _iCountUpdates;

		private ITraceComplexElementCallDelegate _traceComplexElementCallDelegate;

		#region IComplexElementCall Implementations

		/// <summary>
		/// Do an element call of a complex element
		/// </summary>
		/// <param name="pVisElement">Interface to the visualization element the function block belongs to.</param>
		/// <param name="parentVis">The visualization that the pVisElement is used in.</param>
		/// <param name="dwFlags">variant flags</param> 
		/// <param name="globalContext">The global context.</param>
		/// <returns>A bool value which indicates whether the function block should paint on screen</returns>
		public bool ElementCall( IVisualElementIEC pVisElement, IVisualisationIEC parentVis,
			long dwFlags, IGlobalContext globalContext )
		{
			// Stays true when the flags match neither the update value nor the init value, so the
			// caller still repaints.
			bool bRefreshAfterDrawing = true;

			// Runs on every call but does its lookup only once.
			Initialize( pVisElement );

			if( globalContext is IVisuGlobalContextAccess )
			{
				IVisuGlobalContextAccess visuGlobalContextAccess = ( IVisuGlobalContextAccess )globalContext;
				IElementErrorHandling errorHandling = null;

				if( _initParams.VisualizationData != null )
					errorHandling = _initParams.VisualizationData.ErrorHandling;

				// Since _stErrMsg is only ever assigned non-empty text, once an error is set it is
				// applied to the element again on every later update.
				if( dwFlags == visuGlobalContextAccess.GetVisuComplexUpdateValue() )
				{
					bRefreshAfterDrawing = Update( globalContext );

					if( pVisElement is IVisualElementIECGenericAccess && !string.IsNullOrEmpty( _stErrMsg ) )
					{
						IVisualElementIECGenericAccess visualElementIECGenericAccess =
							( IVisualElementIECGenericAccess )pVisElement;
						visualElementIECGenericAccess.SetErrorState( _lErrorId );
						visualElementIECGenericAccess.SetErrorText( _stErrMsg );
					}
				}
				else if( dwFlags == visuGlobalContextAccess.GetVisuComplexInitValue() )
				{
					// Plot building and variable registration need both the trace record and the
					// plot description; if either is missing, nothing is built and later updates
					// find no registered variables.
					if( _tr != null && _plPlotLib != null )
					{
						Initialize( pVisElement, errorHandling, globalContext );
						RegisterVariables( pVisElement, globalContext );
					}
				}
			}
			else
				_initParams.VisuMessageManager.AddError(
					StringsVisuElementImplementationExtensions.TraceNoIVisuGlobalContextAccess_Error,
					_initParams.SourcePosition );

			return bRefreshAfterDrawing;
		}

		/// <summary>
		/// Query entry point; callParams must be both getter and setter provider. A call type
		/// matching none of the three codes writes nothing and returns true.
		/// </summary>
		public bool ElementCall( IVisualElementIEC pVisElement, IVisualisationIEC parentVis, object callParams, IGlobalContext globalContext )
		{
			bool bOk = true;

			if( callParams is IGenericGetterProvider )
			{
				IGenericGetterProvider genericGetterProvider = ( IGenericGetterProvider )callParams;
				short sCallType = GetShortValue( genericGetterProvider, ELEMENT_CALL_PARAM_CALLTYPE );

				if( callParams is IGenericSetterProvider )
				{
					IGenericSetterProvider genericSetterProvider = ( IGenericSetterProvider )callParams;

					if( sCallType == _sElementCallGetVariableValueValue )
					{
						// Index and position go through Convert.ToInt32, so any boxed numeric type
						// is accepted, unlike the call type and timestamp, which are unboxed and
						// must be exactly short and long.
						int iIndex = ConvertToInt32(
							genericGetterProvider.GetValueGeneric( ELEMENT_CALL_PARAM_VARIABLE_INDEX ) );

						int iTimestampPos = ConvertToInt32(
							genericGetterProvider.GetValueGeneric( ELEMENT_CALL_PARAM_TIMESTAMP_POSITION ) );

						string stValue = GetVariableValue( iIndex, iTimestampPos, out bOk, globalContext );

						genericSetterProvider.SetValueGeneric( ELEMENT_CALL_PARAM_VALUE, stValue );
					}
					else if( sCallType == _sElementCallGetVariableNameValue )
					{
						int iIndex = ConvertToInt32(
							genericGetterProvider.GetValueGeneric( ELEMENT_CALL_PARAM_VARIABLE_INDEX ) );

						string stValue = GetVariableName( iIndex, out bOk );

						genericSetterProvider.SetValueGeneric( ELEMENT_CALL_PARAM_VALUE, stValue );
					}
					else if( sCallType == _sElementCallFindTimestampPositionValue )
					{
						// The position is written back as a boxed long under the same key used for
						// the position input of value queries.
						long lTimestamp = GetLongValue( genericGetterProvider, ELEMENT_CALL_PARAM_TIMESTAMP );
						long lTimestampPos = FindTimestampPosition( lTimestamp, out bOk, globalContext );

						genericSetterProvider.SetValueGeneric( ELEMENT_CALL_PARAM_TIMESTAMP_POSITION, lTimestampPos );
					}
				}
				else
					AddInterfaceError( "callParams", "IGenericSetterProvider" );
			}
			else
				AddInterfaceError( "callParams", "IGenericGetterProvider" );

			return bOk;
		}

		/// <summary>
		/// Only stores the parameters; all lookups wait for the first ElementCall.
		/// </summary>
		public void Initialize( IComplexElementCallInitializeParameters initParams )
		{
			_initParams = initParams;
		}

		/// <summary>
		/// Left empty: arrays pass through unchanged.
		/// </summary>
		public void PreprocessDynamicArray( ref Object[] array )
		{

		}

		#endregion

		#region General Initialization Functions

		/// <summary>
		/// One-time lookup of the element, trace object and trace name; errors go to the message
		/// manager, and the flag is set whatever the outcome.
		/// </summary>
		private void Initialize( IVisualElementIEC visualElementIEC )
		{
			if( !_bInitialized )
			{
				if( _initParams.VisualizationData != null )
				{
					IVisualizationData visualizationData = _initParams.VisualizationData;
					_visualElem = visualizationData.GetVisualElem( visualElementIEC );

					if( _visualElem == null )
						_initParams.VisuMessageManager.AddError(
							StringsVisuElementImplementationExtensions.TraceNoVisualElementInstance_Error,
							_initParams.SourcePosition );
					else
					{
						// The delegate supplies the trace object, trace name, trace record, plot
						// description and the variable types used during registration.
						_traceComplexElementCallDelegate = PluginAccess.ComponentManagerAccess.TraceComplexElementCallDelegate;

						// A direct cast, so a returned object that does not implement
						// ITraceObject5 throws InvalidCastException, while null passes through and
						// skips Initialize().
						_trace = ( ITraceObject5 )_traceComplexElementCallDelegate.GetTraceObject( _visualElem, _initParams );
						_stTrace = _traceComplexElementCallDelegate.GetTrace( _visualElem, _initParams );

						if( _trace != null )
							Initialize();
					}
				}

				_bInitialized = true;
			}
		}

		/// <summary>
		/// Gets the trace record and, only when one exists, the plot description; an unknown record
		/// name is reported as an error.
		/// </summary>
		private void Initialize()
		{
			_tr = _traceComplexElementCallDelegate.GetTraceRecord( _trace );

			if( _tr == null )
				_initParams.VisuMessageManager.AddError(
					StringsVisuElementImplementationExtensions.TraceUnknownDrawspaceName_Error,
					_initParams.SourcePosition );
			else
				_plPlotLib = _traceComplexElementCallDelegate.GetPlotLib( _trace, _tr );
		}

		/// <summary>
		/// Checks the factory and element interfaces in nested order; each missing interface
		/// reports one error and skips every step below it, including plot building and reading the
		/// call-type codes.
		/// </summary>
		private void Initialize( IVisualElementIEC pVisElement, IElementErrorHandling errorHandling,
			IGlobalContext globalContext )
		{
			if( _initParams.AssemblyObjectFactory is IVisuGeneratedAssemblyObjectFactory )
			{
				IVisuGeneratedAssemblyObjectFactory visuObjectFactory =
					( IVisuGeneratedAssemblyObjectFactory )_initParams.AssemblyObjectFactory;

				if( _initParams.AssemblyObjectFactory is IGeneratedTraceAssemblyObjectFactory )
				{
					IGeneratedTraceAssemblyObjectFactory traceObjectFactory =
						( IGeneratedTraceAssemblyObjectFactory )_initParams.AssemblyObjectFactory;

					//the lib to paint must be queried from the VE first
					if( pVisElement is IGenericGetterProvider )
					{
						IGenericGetterProvider genericGetterProvider = (IGenericGetterProvider)pVisElement;
						// The null check is already covered by the is test; any object that is not
						// IVisu_FbPlotLib is reported as an error.
						object oPlotLib = genericGetterProvider.GetValueGeneric("m_plotLib");

						if (oPlotLib != null && oPlotLib is IVisu_FbPlotLib)
						{
							_plotLib = (IVisu_FbPlotLib)oPlotLib;
							_plotLib2 = _plotLib as IVisu_FbPlotLib2;

							//the visual element must be set
							if (pVisElement is IGenericSetterProvider)
								_traceAsGenericSetterProvider = (IGenericSetterProvider)pVisElement;
							else
								_initParams.VisuMessageManager.AddError(StringsVisuElementImplementationExtensions.TraceNoIGenericSetterProvider_Error, _initParams.SourcePosition);

							// Builds the plot before reading the call-type codes, so those codes
							// stay zero if plot building throws.
							Initialize(visuObjectFactory, traceObjectFactory, globalContext);
							
							//queries for trace FBK from V 3.3.2.0
							if (globalContext is IVisuGlobalContextTraceAccess)
							{
								IVisuGlobalContextTraceAccess visuGlobalContextTraceAccess = (IVisuGlobalContextTraceAccess)globalContext;
								_sElementCallFindTimestampPositionValue = visuGlobalContextTraceAccess.GetElementCallFindTimestampPositionValue();
								_sElementCallGetVariableNameValue = visuGlobalContextTraceAccess.GetElementCallGetVariableNameValue();
								_sElementCallGetVariableValueValue = visuGlobalContextTraceAccess.GetElementCallGetVariableValueValue();
							}
							else
							{
								_initParams.VisuMessageManager.AddError(StringsVisuElementImplementationExtensions.TraceNoIVisuGlobalContextTraceAccess_Error, _initParams.SourcePosition);

								//library && compiler version mismatch - red frame
								if (errorHandling != null)
								{
									// Registering the message stores the id and text that
									// ElementCall later puts on the element, which shows the error
									// on screen.
									_stErrMsg = StringsVisuElementImplementationExtensions.TraceLibraryVersion3320_Error;
									_lErrorId = errorHandling.RegisterErrorMessage(_stErrMsg);

									//add error message in visu message view
									_initParams.VisuMessageManager.AddError(_stErrMsg, _initParams.SourcePosition);
								}
							}
						}
						else
							_initParams.VisuMessageManager.AddError( StringsVisuElementImplementationExtensions.TraceNoIVisu_FbPlotLib_Error, _initParams.SourcePosition );
					}
					else
						_initParams.VisuMessageManager.AddError( StringsVisuElementImplementationExtensions.TraceNoIGenericGetterProvider_Error, _initParams.SourcePosition );
				}
				else
					_initParams.VisuMessageManager.AddError( StringsVisuElementImplementationExtensions.TraceNoIGeneratedTraceAssemblyObjectFactory_Error, _initParams.SourcePosition );
			}
			else
				_initParams.VisuMessageManager.AddError( StringsVisuElementImplementationExtensions.TraceNoIVisuGeneratedAssemblyObjectFactory_Error, _initParams.SourcePosition );
		}

		/// <summary>
		/// Copies the plot description into the plot block: axis binding, selection, back colors,
		/// visibility and appearance, then one axis system from the first configured axis, then one
		/// line graph per visible trace variable.
		/// </summary>
		private void Initialize( IVisuGeneratedAssemblyObjectFactory visuObjectFactory,
			IGeneratedTraceAssemblyObjectFactory traceObjectFactory, IGlobalContext globalContext )
		{
			_plotLib.__setBindAllAxisX( _plPlotLib.GetBindAllXAxis(), globalContext );
			_plotLib.__setSelected( true, globalContext );

			// The same ARGB value is passed for both colors of the struct.
			long lColorValue = GetColorValue( _plPlotLib.GetBackColor() );
			IVisuStructColors colors = visuObjectFactory.CreateIVisuStructColors(
				lColorValue, lColorValue, globalContext );

			_plotLib.__setBackColor( colors, globalContext );

			lColorValue = GetColorValue( _plPlotLib.GetBackColorOnSelection() );
			IVisuStructColors colorsOnSelection = visuObjectFactory.CreateIVisuStructColors(
				lColorValue, lColorValue, globalContext );

			_plotLib.__setBackColorOnSelection( colorsOnSelection, globalContext );
			_plotLib.__setVisibleEx( _plPlotLib.GetVisibleEx(), globalContext );
			_plotLib.__setAppearanceName( _plPlotLib.GetAppearanceName(), globalContext );
			_plotLib.__setInitialized( true, globalContext );

			//1, get count of SubX and SubY
			IAxisSystemInterface[] axisSystems = _plPlotLib.GetAxis();
			// Each pass overwrites the counts, so they end up as the lengths in the last axis
			// system; a null X array leaves the X count from an earlier pass, or 0.
			int iASCount = axisSystems.Length;

			int iXSubCount = 0;
			int iYSubCount = 0;
			IAxisSystemConfigClass conf = null;
			for( int i = 0; i < iASCount; i++ )
			{
				conf = axisSystems[i].GetProperties();

				if( conf.GetPsubX() != null )
					iXSubCount = conf.GetPsubX().Length;

				iYSubCount = conf.GetPsubY().Length;
			}

			//2, create sub divisions for x-&-y direction
			//these vectors must alsways contain an element, even if the count == 0
			ISubDivisionConfigVector vSubDivVectorX = traceObjectFactory.CreateISubDivisionConfigVector( globalContext );
			ISubDivisionConfigVector vSubDivVectorY = traceObjectFactory.CreateISubDivisionConfigVector( globalContext );

			vSubDivVectorX.Clear( globalContext );
			vSubDivVectorY.Clear( globalContext );

			IVisu_FbSubDivisionConfig sdc = null;
			// The subdivision arrays come from the first axis system and are read up to the counts
			// found above.
			ISubDivisionConfigClass[] proSDCX = _plPlotLib.GetAxis()[0].GetProperties().GetPsubX();
			// X labels are centered horizontally and aligned to the bottom; Y labels are
			// right-aligned and centered vertically. The values are looked up by enum name and
			// value name.
			short shAlignmentHorizontal = GetEnumShortValue( "VisuEnumHorizontalAlignment", "HCENTER" );
			short shAlignmentVertical = GetEnumShortValue( "VisuEnumVerticalAlignment", "BOTTOM" );
			for( int i = 0; i < iXSubCount; i++ )
			{
				sdc = CreateSubDivisionConfig( proSDCX[i], shAlignmentHorizontal, shAlignmentVertical, 
					visuObjectFactory, traceObjectFactory, globalContext );

				vSubDivVectorX.AddSubDivisionConfig( sdc, globalContext );
			}

			ISubDivisionConfigClass[] proSDCY = _plPlotLib.GetAxis()[0].GetProperties().GetPsubY();
			shAlignmentHorizontal = GetEnumShortValue( "VisuEnumHorizontalAlignment", "RIGHT" );
			shAlignmentVertical = GetEnumShortValue( "VisuEnumVerticalAlignment", "VCENTER" );
			for( int i = 0; i < iYSubCount; i++ )
			{
				sdc = CreateSubDivisionConfig( proSDCY[i], shAlignmentHorizontal, shAlignmentVertical, 
					visuObjectFactory, traceObjectFactory, globalContext );

				vSubDivVectorY.AddSubDivisionConfig( sdc, globalContext );
			}

			//3, create ASC
			IVisu_FbAxisSystemConfig asc =
				InitializeAxisSystemConfig( visuObjectFactory, traceObjectFactory, vSubDivVectorX, vSubDivVectorY, globalContext );

			//build axis system 
			IVisu_FbAxisSystem axisSystem = traceObjectFactory.CreateIVisu_FbAxisSystem( true, asc, globalContext );
			// The same config is applied again after creation.
			axisSystem.EditProperties( asc, globalContext );

			//add x-axis at first
			_plotLib.AddAxis( axisSystem, globalContext );

			//set the trace variable count for function __CHANGE_VAR_HANDLES
			if( _traceAsGenericSetterProvider != null )
				_traceAsGenericSetterProvider.SetValueGeneric( "m_nTraceVarInfos", _tr.VariableList.Count );

			//now build graphs
			IGraphInterface[] graphs = _plPlotLib.GetGraph();
			// Graph descriptions are used in order, one per visible ITraceVariable2. For example,
			// with three variables where the second is invisible and two graphs, variable 0 gets
			// graph 0 and variable 2 gets graph 1. Visible variables beyond the graph count get no
			// graph.
			int iOnlineCount = 0;
			for( int i = 0; i < _tr.VariableList.Count; i++ )
			{
				ITraceVariable2 tv = _tr.VariableList[i] as ITraceVariable2;

				if( tv != null && tv.bVisible && iOnlineCount < graphs.Length )
				{
					IGraphTypeConfigClass gf = graphs[iOnlineCount].GetProperties();

					// The cast truncates a fractional pen width, so 1.5 becomes 1.
					short shWidth = ( short )gf.GetPen().Width;
					long lColor = GetColorValue( gf.GetPen().Color );
					IVisuStructColors cols = visuObjectFactory.CreateIVisuStructColors( lColor, 0L, globalContext );
					IVisuStructElementLook look = visuObjectFactory.CreateIVisuStructElementLook(shWidth, 0L, lColor, globalContext);
					IVisuStructElementPen pen = traceObjectFactory.CreateIVisuStructElementPen( shWidth, cols, look, globalContext );

					// The warning pen takes its color from the maximum warning pen and reuses the
					// graph's width and look; the same pen serves both the maximum and minimum
					// warnings.
					long lColorMaxMin = GetColorValue( gf.GetMaximumWarningPen().Color );
					IVisuStructColors colsMaxMin = visuObjectFactory.CreateIVisuStructColors( lColorMaxMin, 0L, globalContext );
					IVisuStructElementPen penMaxMin = traceObjectFactory.CreateIVisuStructElementPen( shWidth, colsMaxMin, look, globalContext );

					bool bActivateMaxWarning = tv.bActivateMaxWarning;
					bool bActivateMinWarning = tv.bActivateMinWarning;
					float fMaximumWarning = GetFloatValue( gf.GetMaximumWarning() );
					float fMinimumWarning = GetFloatValue( gf.GetMinimumWarning() );

					IVisu_FbGraphTypeConfig gtc = traceObjectFactory.CreateIVisu_FbGraphTypeConfig(
							(short)gf.GetNType(), gf.GetTypeName(), pen, (short)gf.GetLabeled(), bActivateMaxWarning, bActivateMinWarning,
							fMaximumWarning, fMinimumWarning, penMaxMin, globalContext );

					IVisu_FbLineGraph line = traceObjectFactory.CreateIVisu_FbLineGraph( globalContext );
					line.Initialize( axisSystem, gtc, _plotLib, globalContext );
					_plotLib.AddGraph( axisSystem, gtc, line, globalContext );

					//set online
					_plotLib.__setOnline( true, globalContext );
					iOnlineCount++;
				}
			}
		}

		/// <summary>
		/// Converts one configured subdivision into the block's struct, with alignment passed in by
		/// the caller.
		/// </summary>
		private IVisu_FbSubDivisionConfig CreateSubDivisionConfig(ISubDivisionConfigClass sdcc,
			short sHorizontalAlignment, short sVerticalAlignment, 
			IVisuGeneratedAssemblyObjectFactory visuObjectFactory, IGeneratedTraceAssemblyObjectFactory traceObjectFactory, 
			IGlobalContext globalContext)
		{
			float fDistance = sdcc.GetDistance();
			float fDivision = sdcc.GetDivision();
			short shSize = (short)sdcc.GetSize();
			short shLabelAlignmentType = (short)sdcc.GetLabelAlignmentType();
			short shTypeOfLabel = (short)sdcc.GetTypeOfLabel();
			bool bGrid = sdcc.GetGrid();

			//direction => point
			IVisuStructPoint point = visuObjectFactory.CreateIVisuStructPoint( ( short )sdcc.GetDirection().X, ( short )sdcc.GetDirection().Y, globalContext );
			//Pen
			//Color
			long lColor = GetColorValue( sdcc.GetGridPen().Color );
			IVisuStructColors cols = visuObjectFactory.CreateIVisuStructColors( lColor, lColor, globalContext );
			short sTempValue = (short)sdcc.GetPen().DashStyle;
			// Width 1, with the dash style passed as both the second and third argument.
			IVisuStructElementLook look1 = visuObjectFactory.CreateIVisuStructElementLook((short) 1, sTempValue, sTempValue, globalContext );
			short shWidth = ( short )sdcc.GetGridPen().Width;
			IVisuStructElementPen pen = traceObjectFactory.CreateIVisuStructElementPen( shWidth, cols, look1, globalContext );

			//GridPen
			//Color
			lColor = GetColorValue( sdcc.GetGridPen().Color );
			IVisuStructColors colsGrid = visuObjectFactory.CreateIVisuStructColors( lColor, lColor, globalContext );
			sTempValue = (short)sdcc.GetGridPen().DashStyle;
			IVisuStructElementLook lookGrid = visuObjectFactory.CreateIVisuStructElementLook((short) 1, sTempValue, sTempValue, globalContext );
			//Width
			shWidth = ( short )sdcc.GetGridPen().Width;
			IVisuStructElementPen penGrid = traceObjectFactory.CreateIVisuStructElementPen( shWidth, colsGrid, lookGrid, globalContext );

			//LabelFormat
			IVisuStructTextProperties labelFormat = visuObjectFactory.CreateIVisuStructTextProperties( 
				sHorizontalAlignment, sVerticalAlignment, globalContext );

			//Font
			System.Drawing.Font font = sdcc.GetLabelFont();
			// The cast truncates the font size, so 8.25 becomes 8.
			short sFontSize = (short)font.Size;
			// Style bits: italic 1, bold 2, underline 4, strikeout 8; for example, bold italic
			// gives 3.
			long lFlags = GetFontFlags(font);
			long lColorF = GetColorValue( sdcc.GetLabelColor().Color );
			IVisuStructFont labelFont = visuObjectFactory.CreateIVisuStructFont(sFontSize, lFlags, lColorF, globalContext);
			IVisuStructColors labelTextColor = visuObjectFactory.CreateIVisuStructColors( lColorF, lColorF, globalContext );

			//create the VisualizationTrace.IVisu_FbSubDivisionConfig
			IVisu_FbSubDivisionConfig sdc = traceObjectFactory.CreateIVisu_FbSubDivisionConfig( 
				point, pen, shSize, fDivision, fDistance, shLabelAlignmentType, shTypeOfLabel, 
				labelFont, labelTextColor, labelFormat, bGrid, penGrid, globalContext );

			//set the label font name which has only getter in the generated binding
			sdc.SetLabelFontName( sdcc.GetLabelFont().FontFamily.Name, globalContext );

			return sdc;
		}

		/// <summary>
		/// Builds the axis system config from the first configured axis, using the subdivision
		/// vectors built by the caller.
		/// </summary>
		private IVisu_FbAxisSystemConfig InitializeAxisSystemConfig(IVisuGeneratedAssemblyObjectFactory visuObjectFactory,
			IGeneratedTraceAssemblyObjectFactory traceObjectFactory, ISubDivisionConfigVector vSubDivVectorX,
			ISubDivisionConfigVector vSubDivVectorY, IGlobalContext globalContext)
		{
			IAxisSystemConfigClass conf = _plPlotLib.GetAxis()[0].GetProperties();

			//Vector for descriptions
			IStringVector vsXDesc = traceObjectFactory.CreateIStringVector( globalContext );
			// The X description vector holds the configured X text; the Y vector holds a single
			// empty string.
			vsXDesc.Clear( globalContext );
			vsXDesc.AddString( conf.GetDescriptionXText(), globalContext );

			//style
			IVisuStructFont styleX = visuObjectFactory.CreateIVisuStructFont( 8, 0, 0, globalContext );

			IStringVector vsYDesc = traceObjectFactory.CreateIStringVector( globalContext );
			vsYDesc.Clear( globalContext );
			vsYDesc.AddString( string.Empty, globalContext );

			//style
			IVisuStructFont styleY = visuObjectFactory.CreateIVisuStructFont( 8, 0, 0, globalContext );

			//pen
			//Color
			long lColor = GetColorValue( conf.GetPen().Color );
			//look
			IVisuStructElementLook look = visuObjectFactory.CreateIVisuStructElementLook( 1, lColor, lColor, globalContext );

			//STSystemPoint DirectionDescriptionX
			IVisuStructPoint directionDescriptionX =
				visuObjectFactory.CreateIVisuStructPoint( ( short )conf.GetDirection().X, ( short )conf.GetDirection().Y, globalContext );

			//STSSystemPoint PositionDescriptionY
			IVisuStructPoint psitionDescr = visuObjectFactory.CreateIVisuStructPoint( ( short )conf.GetPosition().X, ( short )conf.GetPosition().Y, globalContext );

			//x & y frontiers
			float fFrontier1, fFrontier2, fFrontier3, fFrontier4;
			// Each frontier is unboxed from object[], so the stored values must be boxed floats.
			// For example, X [0, 100] gives [0, 100], and Y [-10, 10] is stored as [10, -10].
			fFrontier1 = GetFloatValue( ( ( object[] )conf.GetXFrontiers() )[0] );
			fFrontier2 = GetFloatValue( ( ( object[] )conf.GetXFrontiers() )[1] );
			//3 and 4 is turned, because in visu compile we inverted y
			fFrontier3 = GetFloatValue( ( ( object[] )conf.GetYFrontiers() )[1] );
			fFrontier4 = GetFloatValue( ( ( object[] )conf.GetYFrontiers() )[0] );

			//vectors for frontiers
			IRealVector vFrontierX = traceObjectFactory.CreateIRealVector( globalContext );
			IRealVector vFrontierY = traceObjectFactory.CreateIRealVector( globalContext );

			vFrontierX.Clear( globalContext );
			vFrontierY.Clear( globalContext );

			// Index 0 is added with AddReal and index 1 is written with SetReal.
			vFrontierX.AddReal( fFrontier1, globalContext );
			vFrontierX.SetReal( 1L, fFrontier2, globalContext );
			vFrontierY.AddReal( fFrontier4, globalContext );
			vFrontierY.SetReal( 1L, fFrontier3, globalContext );

			//painting arrows
			short shPaintArrow = ( short )conf.GetPaintArrow();
			//arrow size
			short shArrowSize = ( short )conf.GetArrowSize();
			//x and y description style
			short shDescX = ( short )conf.GetDescriptionXStyle();
			short shDescY = ( short )conf.GetDescriptionYStyle();
			// Flags and styles from the config are passed to the block as shorts.
			short shFF = ( short )conf.GetForceFrontiers();
			IVisu_FbAxisSystemConfig asc = traceObjectFactory.CreateIVisu_FbAxisSystemConfig(vFrontierX, vFrontierY,
				psitionDescr, directionDescriptionX,
				vSubDivVectorX, vSubDivVectorY, shFF, look, shPaintArrow,
				shArrowSize, vsXDesc, vsYDesc, shDescX, shDescY, styleX, styleY, globalContext );

			return asc;
		}

		#endregion

		#region Pre-initialization

		/// <summary>
		/// Registers online variables under "&lt;trace&gt;_&lt;record&gt;_Visu.TraceManager" and
		/// sizes the arrays and paint vectors to the record's variable count and buffer entries.
		/// </summary>
		private void RegisterVariables(IVisualElementIEC pVisElement, IGlobalContext globalContext)
		{
			string stVariable = String.Format( "{0}_{1}_Visu.TraceManager", _stTrace, _tr.stRecordName );

			//variables
			int iVariableCount = _tr.VariableList.Count;
			// A buffer of N entries leads to N timestamp registrations and N per found variable.
			int iEntries = ( int )_tr.uiBufferEntries;

			_timestamps = new IVisuOnlineVariable[iEntries];
			_variables = new IVisuOnlineVariable[iVariableCount, iEntries];

			string stRegistrationVariable = null;

			// Size estimate: 12 bytes per timestamp, 20 per variable entry, and 12 each for the
			// counter and trigger timestamp. For example, 100 entries and 3 variables give 1200 +
			// 6000 + 24 = 7224 bytes.
			_iNeededBufferSize = iEntries * 12; // time (udint) + BOOL (4) + error id (4)

			IVisuOnlineManager visuOnlineManager = ( IVisuOnlineManager )_initParams.VisuOnlineManager;

			//Timestamps
			for( int i = 0; i < iEntries; i++ )
			{
				// For example, entry 5 gives "<base>.m_arrTraceBufferTimeStamps[5]".
				stRegistrationVariable = string.Format( "{0}.m_arrTraceBufferTimeStamps[{1}]",
					stVariable, i );

				_timestamps[i] = visuOnlineManager.RegisterVariable( pVisElement,
					stRegistrationVariable, globalContext );
			}

			_iNeededBufferSize += iVariableCount * iEntries * 20; // BOOL (4) + error id (4) + integer (12)

			//Variables
			string stType;
			string stVariableName;
			string stError;

			for( int iVariableIndex = 0; iVariableIndex < iVariableCount; iVariableIndex++ )
			{
				stVariableName = _tr.VariableList[iVariableIndex].stVariableName;
				// A null type reports an error and leaves that variable's row null, which Update
				// skips and GetVariableValue treats as failure.
				stType = _traceComplexElementCallDelegate.GetVariableType( _initParams, _tr, stVariableName );

				//Is the variable is present?
				if( stType == null )
				{
					stError = String.Format(StringsVisuElementImplementationExtensions.TraceVariableNotFound, 
						stVariableName);
					_initParams.VisuMessageManager.AddError( stError, _initParams.SourcePosition );
				}
				else
				{
					for( int iTimeIndex = 0; iTimeIndex < iEntries; iTimeIndex++ )
					{
						//the index by loop is _always_ valid as the loop is based on __UDINT specific defaults
						stRegistrationVariable = string.Format( 
	"__CAST({0}.m_pArrTraceVar_{1}, POINTER TO ARRAY[0..{4}] OF {3})^[{2}]",
							stVariable, iVariableIndex, iTimeIndex, stType, iEntries );

						_variables[iVariableIndex, iTimeIndex] = visuOnlineManager.RegisterVariable( pVisElement,
							stRegistrationVariable, globalContext );
					}
				}
			}

			_iNeededBufferSize += 12;
			// The compiler version decides whether the counter is read from the manager member or
			// from the first variable's trace instance.
			if( CompilerVersions.GE_V341)
				stRegistrationVariable = string.Format( "{0}.m_nCounter", stVariable );
			else
				// Accessing the variable directly allows to geht the dimension
				stRegistrationVariable = string.Format("{0}.m_arrTraceVars[0].instTrace.COUNTER", stVariable );

			_counter = visuOnlineManager.RegisterVariable( pVisElement,
				stRegistrationVariable, globalContext );

			_iNeededBufferSize += 12;
			if( CompilerVersions.GE_V341)
				stRegistrationVariable = string.Format( "{0}.m_udiTriggerTimeStamp", stVariable );
			else
				// Accessing the variable directly allows to get the dimension
				stRegistrationVariable = string.Format("{0}.m_arrTraceVars[0].instTrace.TRIGGERTIMESTAMP", stVariable );

			_triggerTimestamp = visuOnlineManager.RegisterVariable( pVisElement,
				stRegistrationVariable, globalContext );

			//query for the currenat comm buffer size - if all vars are visible bad coding smell alert
			IOnlineDevice9 od = PluginAccess.OnlineManagerAccess.GetOnlineDevice( _initParams.OnlineApplication );
			if (od != null)
			{
				_iCommunicationBufferSize = od.CommunicationBufferSize;
			}

			IGeneratedTraceAssemblyObjectFactory2 traceObjectFactory2 = _initParams.AssemblyObjectFactory as IGeneratedTraceAssemblyObjectFactory2;
			if (traceObjectFactory2 != null)
			{
				_paintXData = traceObjectFactory2.CreateIRealVector2Dim(globalContext);
				// Each 2-dim vector gets exactly one inner vector at index 0, which Update writes
				// through SetReal(0, position, value).
				_paintXData.AddRealVector(traceObjectFactory2.CreateIRealVector(globalContext), globalContext);

				_paintYData = new IRealVector2Dim[iVariableCount];
				for (int i = 0; i < iVariableCount; i++)
				{
					_paintYData[i] = traceObjectFactory2.CreateIRealVector2Dim(globalContext);
					_paintYData[i].AddRealVector(traceObjectFactory2.CreateIRealVector(globalContext), globalContext);
				}
			}
		}

		#endregion

		#region Various Helper Functions

		/// <summary>
		/// Returns ARGB as an unsigned value. Opaque red has ToArgb -65536 (0xFFFF0000), which
		/// becomes 4294901760 rather than a negative number.
		/// </summary>
		private long GetColorValue(Color color)
		{
			return (long)(uint)color.ToArgb();
		}

		private long GetFontFlags(Font font)
		{
			long lValue = 0;

			if (font.Italic)
				lValue |= 0x00000001;

			if (font.Bold)
				lValue |= 0x00000002;

			if (font.Underline)
				lValue |= 0x00000004;

			if (font.Strikeout)
				lValue |= 0x00000008;

			return lValue;
		}

		/// <summary>
		/// Returns true only when every timestamp, every registered variable value and the trigger
		/// timestamp were readable. The first unreadable value returns false at once, and graphs
		/// already passed to FillData keep their new data.
		/// </summary>
		private bool Update(IGlobalContext globalContext)
		{
			//After an update of the trace manager the trace must be updated
			//The plot will be receive the new values and the timestamps
			//Because the timestamps must be the same for all variables
			//must be checked if all values (timestamps) were readed
			//without an error  

			_iCountUpdates++;
			bool bRefresh = false;

			if (_plotLib2 != null && _counter.IsGood(globalContext))
			{
				bRefresh = true;

				int iVariableCount = _tr.VariableList.Count;
				int iCount = ( int )_tr.uiBufferEntries;

				//variables
				//get pointer from time read variabels
				int iReadIndex = (int)_counter.GetValueAsDouble(globalContext);

				//get the values from the buffer to the given count
				//but the timestamps must be agree with the variable values!
				//so we must iterate over all values

				float fTimestamp = 0;

				// Logical position counts from 0 and the physical slot wraps with modulo. For
				// example, with 5 entries and counter 3, slots 3, 4, 0, 1, 2 go to positions 0 to
				// 4.
				int iEndIndex = iReadIndex + iCount;
				for (int iTimeIndex = iReadIndex; iTimeIndex < iEndIndex; iTimeIndex++)
				{
					int iCurrentTimeIndex = iTimeIndex - iReadIndex;
					int iVariableIndex = iTimeIndex % iCount;
					// Have we read the time?
					if (_timestamps[iVariableIndex].IsGood(globalContext))
						fTimestamp = (float)_timestamps[iVariableIndex].GetValueAsDouble(globalContext);
					else
						return false;

					// Yes, we can paint
					_paintXData.SetReal(0L, iCurrentTimeIndex, fTimestamp, globalContext);
				}

				//now paint...
				for (int i = 0; i < iVariableCount; i++)
				{					
					// variables whose type was not found have no registered slots
					if (iCount > 0 && _variables[i, 0] == null)
						continue;

					//..for each variable
					for (int iTimeIndex = iReadIndex; iTimeIndex < iEndIndex; iTimeIndex++)
					{
						// Uses the same mapping as the timestamp loop, so each Y value sits at the
						// same position as its timestamp.
						int iCurrentTimeIndex = iTimeIndex - iReadIndex;
						int iVariableIndex = iTimeIndex % iCount;
						// Read the variables
						if (_variables[i, iVariableIndex].IsGood(globalContext))
							fTimestamp = (float)_variables[i, iVariableIndex].GetValueAsDouble(globalContext);
						else
							return false;

						// Yes, we can paint
						_paintYData[i].SetReal(0L, iCurrentTimeIndex, fTimestamp, globalContext);
					}

					//no knowledge about direction in VE - so leave method as it fills necessary params to decide
					_plotLib2.FillData( i, _paintXData, _paintYData[i], globalContext );
				}

				//need trigger timestamp within data access order to prevent missing twin graph markers
				if (_traceAsGenericSetterProvider != null && _triggerTimestamp.IsGood(globalContext))
				{
					// The trigger timestamp is truncated from double to long. If it is unreadable,
					// the data is already filled but the method reports no refresh.
					long lTimeStamp = (long)_triggerTimestamp.GetValueAsDouble(globalContext);

					_traceAsGenericSetterProvider.SetValueGeneric("m_dwTriggerTimeStamp", lTimeStamp);
				}
				else
					bRefresh = false;
			}
			else if( _initParams.VisualizationData != null && _counter != null )
			{
				// Reached when painting is impossible. An Error or Variant counter state, with
				// Variant or an estimate above a known buffer size, gives the definitive message
				// (for example, 7224 needed against 4096). Otherwise, after more than 20 updates,
				// the probable message is given. The message is registered again on every update
				// while the condition holds.
				VarRefState vrs = _counter.GetState( globalContext );
				if( VarRefState.Error == vrs || VarRefState.Variant == vrs )
				{
					IElementErrorHandling errorHandling = _initParams.VisualizationData.ErrorHandling;

					if (VarRefState.Variant == vrs ||
						(0 < _iCommunicationBufferSize && _iNeededBufferSize > _iCommunicationBufferSize))
					{
						_stErrMsg = StringsVisuElementImplementationExtensions.DefinitivelyTooManyVariables_Error;
						_lErrorId = errorHandling.RegisterErrorMessage(_stErrMsg);
					}
					else if (20 < _iCountUpdates)
					{
						_stErrMsg = StringsVisuElementImplementationExtensions.ProbablyTooManyVariables_Error;
						_lErrorId = errorHandling.RegisterErrorMessage(_stErrMsg);
					}
				}
			}
			return bRefresh;
		}

		/// <summary>
		/// Reports that a parameter does not implement the expected interface.
		/// </summary>
		private void AddInterfaceError( string stVariable, string stExpectedInterface )
		{
			string stError = String.Format(StringsVisuElementImplementationExtensions.NoExpectedInterface_Error, 
				stVariable, stExpectedInterface);
			_initParams.VisuMessageManager.AddError( stError, _initParams.SourcePosition );
		}

		/// <summary>
		/// Returns the index of the stored timestamp closest to the one asked for; only differences
		/// below 100000 count, so the result is 0 when none is that close. Ties keep the earlier
		/// index. For example, [1000, 2000, 3000] searched for 2400 gives differences 1400, 400 and
		/// 600, so the result is 1. An unreadable entry stops the search, sets bOk to false and
		/// returns the best match so far.
		/// </summary>
		private long FindTimestampPosition( long lTimestampToFind, out bool bOk, IGlobalContext globalContext )
		{
			long lDifference = 0;
			long lMinimumDifference = 100000L;
			long lTimestampPosition = 0;
			int iTimestampCount = _timestamps.Length;
			bOk = true;

			for( int i = 0; i < iTimestampCount; i++ )
			{
				if( _timestamps[i].IsGood( globalContext ) )
				{
					long lValue = ( long )_timestamps[i].GetValueAsDouble( globalContext );
					lDifference = Math.Abs(lValue - lTimestampToFind);

					if( lDifference < lMinimumDifference )
					{
						lTimestampPosition = i;
						lMinimumDifference = lDifference;
					}
				}
				else
				{
					bOk = false;
					break;
				}
			}

			return lTimestampPosition;
		}

		/// <summary>
		/// An index at or above the variable count returns an empty string and bOk false.
		/// </summary>
		private string GetVariableName( int iVariableIndex, out bool bOk )
		{
			bOk = true;
			string stVariableName = string.Empty;

			if( iVariableIndex < _tr.VariableList.Count )
				stVariableName = _tr.VariableList[iVariableIndex].stVariableName;
			else
				bOk = false;

			return stVariableName;
		}

		/// <summary>
		/// Returns empty text with bOk false for an index or position at or above the array bounds,
		/// a variable without registered slots, or an unreadable value.
		/// </summary>
		private string GetVariableValue( int iVariableIndex, int iTimestampPos, out bool bOk, IGlobalContext globalContext )
		{
			string stValue = string.Empty;
			bOk = false;

			if( iVariableIndex < _variables.GetLength( 0 ) && iTimestampPos < _variables.GetLength( 1 )
				&& _variables[iVariableIndex, iTimestampPos] != null
				&& _variables[iVariableIndex, iTimestampPos].IsGood( globalContext ) )
			{
				stValue = _variables[iVariableIndex, iTimestampPos].GetValueAsString( globalContext );
				bOk = true;
			}

			return stValue;
		}

		/// <summary>
		/// Unboxes, so the stored value must be exactly a boxed short or an InvalidCastException
		/// follows.
		/// </summary>
		private short GetShortValue( IGenericGetterProvider genericGetterProvider, string stKey )
		{
			return ( short )genericGetterProvider.GetValueGeneric( stKey );
		}

		/// <summary>
		/// Unboxes, so the stored value must be exactly a boxed long.
		/// </summary>
		private long GetLongValue( IGenericGetterProvider genericGetterProvider, string stKey )
		{
			return ( long )genericGetterProvider.GetValueGeneric( stKey );
		}

		/// <summary>
		/// Looks up an enum member's value by enum name and member name, then narrows it to short.
		/// </summary>
		private short GetEnumShortValue( string stEnumName, string stEnumValue )
		{
			return ( short )_initParams.EnumValueLookup.GetEnumValue( stEnumName, stEnumValue );
		}

		/// <summary>
		/// Unboxes, so only a boxed float is accepted.
		/// </summary>
		private float GetFloatValue( object value )
		{
			return ( float )value;
		}

		/// <summary>
		/// Convert.ToInt32 gives 0 for null, rounds fractional values to the nearest even integer
		/// and throws on overflow.
		/// </summary>
		private int ConvertToInt32( object value )
		{
			return System.Convert.ToInt32( value );
		}

		#endregion
	}
}
