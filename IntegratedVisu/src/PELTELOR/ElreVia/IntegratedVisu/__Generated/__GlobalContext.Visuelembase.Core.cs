namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        /// <summary>
        /// The element base library's core holders that the constructor (__GlobalContext.Constructor.cs) creates,
        /// typed by the class that it creates.
        /// </summary>
        public partial class __Visuelembase
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuState Commands;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuContext EventFlags;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.EventHub EventHub;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuController VisuController;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuRegistry VisuRegistry;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement ZoomElement;

            /// <summary>
            /// Whether the region meets the area that this cycle paints, the client's invalid region
            /// (the callers draw a frame "only when the bounds overlap the area being painted", the test that
            /// TabControlElement makes through GlobalData.Canvas.tj beside it).
            /// </summary>
            public bool IsRegionDirty(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 gda, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ijv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return gda.GlobalData.Canvas.tj(ijv, GlobalContext);
            }

            /// <summary>
            /// A colour of the style by an element's own key, else by the general key beside it, else the given
            /// default ("two keys and a literal default colour", each read as the callers read one
            /// key through Style.GetColor, whose default may itself be a colour computed before).
            /// </summary>
            public long GetStyleColor(string key, string fallbackKey, long defaultColor, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper result, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return Commands.Style.GetColor(key, Commands.Style.GetColor(fallbackKey, defaultColor, result, GlobalContext), result, GlobalContext);
            }

            /// <summary>
            /// The element base library's log function: hands the message
            /// with its log class to the visualisation instance's LogMessage, which raises it to the host.
            /// </summary>
            public void LogMessage(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString message, long logClass, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext) GlobalContext;
                if (context.__theglobalvisualizationinstance__ != null)
                {
                    context.__theglobalvisualizationinstance__.LogMessage((int) logClass, 0, 0, message.GetString());
                }
            }

            /// <summary>
            /// Logs a message made of a source text and the message after it ("...: Unknown
            /// wParam1: " and the value, or the XY chart's component and message, as ReportError is called).
            /// </summary>
            public void ReportError(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString source, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString message, long logClass, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                LogMessage(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(source, message), logClass, GlobalContext);
            }

            /// <summary>The same with a third text after the message (the curve's number).</summary>
            public void Gd(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString source, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString message, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString detail, long logClass, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                ReportError(source, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(message, detail), logClass, GlobalContext);
            }

            /// <summary>
            /// The text textId of the text list textList in the current language: the dynamic text
            /// library's DynamicTextGetTextW, which asks the host. The callers fall back to the untranslated text
            /// when it is empty.
            /// </summary>
            public char[] fsa(char[] textList, char[] textId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext) GlobalContext;
                return context.Cmpdynamictext.DynamicTextGetTextW(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(textList), new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(textId), GlobalContext).value;
            }

            /// <summary>
            /// The same with a fourth text ("Frame: ", the frame's name, ", " and a message, a number;
            /// "Logmessage: ", the message and two empty texts).
            /// </summary>
            public void ReportErrorWithDetails(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString source, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString message, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString detail, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString detail2, long logClass, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                Gd(source, message, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(detail, detail2), logClass, GlobalContext);
            }

            /// <summary>
            /// The host functions that the element base library calls (the converter's external functions):
            /// each hands its arguments to the visualisation instance's method of the same name, which
            /// forwards them to the host's IRequiredExternalMethods.
            /// </summary>
            public char[] Visu_FctGetErrorTextConverted(long errorCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return ((__GlobalContext) GlobalContext).__theglobalvisualizationinstance__.Visu_FctGetErrorTextConverted(errorCode);
            }

            public char[] Visu_FctPrintfForVisuStringConverted(char[] format, PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable variable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return ((__GlobalContext) GlobalContext).__theglobalvisualizationinstance__.Visu_FctPrintfForVisuStringConverted(format, variable);
            }

            public short Visu_FctWriteValueIfValidConverted(string value, PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable variable, PELTELOR.ElreVia.VisuGenerated.IVisu_InputChecks inputChecks, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return ((__GlobalContext) GlobalContext).__theglobalvisualizationinstance__.Visu_FctWriteValueIfValidConverted(value, variable, inputChecks);
            }

            public string Visu_FctAnyToStringConverted(PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable variable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return ((__GlobalContext) GlobalContext).__theglobalvisualizationinstance__.Visu_FctAnyToStringConverted(variable);
            }

            public char[] Visu_FctBufferPrintfRealConverted(char[] format, float value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return ((__GlobalContext) GlobalContext).__theglobalvisualizationinstance__.Visu_FctBufferPrintfRealConverted(format, value);
            }

            public char[] Visu_FctBufferPrintf_LRealConverted(char[] format, double value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return ((__GlobalContext) GlobalContext).__theglobalvisualizationinstance__.Visu_FctBufferPrintf_LRealConverted(format, value);
            }

            /// <summary>The dialog's interface as the host converts it (DialogVisuElement.GetClientInterface).</summary>
            public PELTELOR.ElreVia.VisuGenerated.IDialogInterface Visu_FctGetDialogInterfaceConverted(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return ((__GlobalContext) GlobalContext).__theglobalvisualizationinstance__.Visu_FctGetDialogInterfaceConverted(dialog);
            }

            public PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint VisuFctMeasureStringOfflineSynchronously(char[] text, string fontName, short fontSize, long fontFlags, bool option, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return ((__GlobalContext) GlobalContext).__theglobalvisualizationinstance__.VisuFctMeasureStringOfflineSynchronously(text, fontName, fontSize, fontFlags, option, GlobalContext);
            }

            /// <summary>The host's drawing of the background and static elements (GuardTypes.cs' Draw, after dsp hands it the client).</summary>
            public bool Visu_FctDrawBackgroundAndStaticElements2Converted(object visualisation, object element, object target, string name, PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint offset, long flags, long x, long y, bool useCache, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return ((__GlobalContext) GlobalContext).__theglobalvisualizationinstance__.Visu_FctDrawBackgroundAndStaticElements2Converted(visualisation, element, target, name, offset, flags, x, y, useCache);
            }

            public long VisuFctSysTimeRtcConvertUtcToDate(long utcTime, PELTELOR.ElreVia.VisuGenerated.ISysTimeDate date, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return ((__GlobalContext) GlobalContext).__theglobalvisualizationinstance__.VisuFctSysTimeRtcConvertUtcToDate(utcTime, date);
            }
        }
    }
}
