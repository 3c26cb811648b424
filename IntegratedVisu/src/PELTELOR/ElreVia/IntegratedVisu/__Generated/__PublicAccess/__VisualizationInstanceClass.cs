/*
 * Connects generated visualization code to a host application that supplies the platform-specific
 * work. The constructor creates the shared global context and links it back to this instance. The
 * properties and CyclicCall reach into that context's Visuelembase for the event queue, the visu
 * manager and the controller. Most other methods forward to _externalMethods. Many of them first
 * test whether the host implements a newer numbered interface version, and if it does not they
 * return a neutral value such as 0, false, null, an empty array or the unchanged input. The
 * methods that call _externalMethods without such a test need it to be set before they run.
 */
#pragma warning disable

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess {
  using System;
  using System.Collections;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.VisuGenerated;

  /// <summary>
  /// Implements the generated-instance contract that the host uses to drive one visualization and
  /// to answer the callbacks the generated code makes.
  /// </summary>
  public class __VisualizationInstanceClass : IGeneratedVisualizationInstance2 {
    /// <summary>
    /// Created once in the constructor and never replaced. Several calls to the host pass it on as
    /// the IGlobalContext argument.
    /// </summary>
    public __GlobalContext _globalContext;
    public __PaintResultClass _paintResult;
    /// <summary>
    /// The host's implementation, null until assigned through this public field. Casting it with
    /// "as" also gives null when it is null, so the version-tested methods fall back instead of
    /// throwing.
    /// </summary>
    public IRequiredExternalMethods _externalMethods = null;
    public IVisualizationData _visualizationData = null;

    /// <summary>
    /// Raised only by LogMessage.
    /// </summary>
    public event LogMessageEventHandler LoggedMessage = null;

    #region Implementation of IGeneratedVisualizationInstance2
    public __VisualizationInstanceClass() {
      this._globalContext = new __GlobalContext();
      // Gives the generated code a way back from the context to this instance.
      this._globalContext.__theglobalvisualizationinstance__ = this;
    }

    public IEventQueue EventQueue {
      // Reads through the context built in the constructor, so this is available as soon as the
      // object exists.
      get { return _globalContext.Visuelembase.EventHub.Queue; }
    }

    public IGlobalContext GlobalContext {
      get { return this._globalContext; }
    }

    public IRequiredExternalMethods ExternalMethods {
      get { return this._externalMethods; }
    }

    public IVisuManagerBase VisuManager {
      get { return this._globalContext.Visuelembase.Commands.Component; }
    }

    public IGeneratedPaintResult PaintResult {
      get { return this._paintResult; }
    }

    public IVisualizationData VisualizationData {
      get { return this._visualizationData; }
      set { this._visualizationData = value; }
    }

    public void CyclicCall() {
      // Runs one controller step against the shared context. The host is expected to call this
      // repeatedly.
      this._globalContext.Visuelembase.VisuController.Execute(_globalContext);
    }

    public UInt32 ClientId {
      // The value is fixed and does not depend on any client data.
      get { return 1234; }
    }

    public System.Int32 LogMessage(System.Int32 iClassId, System.Int32 iErrorId, System.Int32 iInfoId,
      System.String message) {
      // The event is raised only when a handler is attached. Either way the method returns 0.
      if (LoggedMessage != null)
        LoggedMessage(this, new LogMessageEventArgs(iClassId, iErrorId, iInfoId, message));
      return 0;
    }

    /// <summary>
    /// Restarts the client manager's iteration on every call. Because of that, it returns whatever
    /// client GetNextClient yields first after BeginIteration, and it does not advance through the
    /// clients on later calls.
    /// </summary>
    public IVisuStructClientData CreateOrGetClient() {
      ((IClientManager)this._globalContext.Visuelembase.Commands.ClientManager).BeginIteration(
        (IGlobalContext)this._globalContext);
      // The result is cast to visuelembase.ClientData2, so a client of a different type raises
      // InvalidCastException.
      return (visuelembase.ClientData2)((IClientManager)this._globalContext.Visuelembase.Commands.ClientManager).GetNextClient(
        (IGlobalContext)this._globalContext);
    }


    /// <summary>
    /// Thr function DynmicTextGetTextW requires an user code
    /// </summary>
    public System.String DynamicTextGetTextW(System.Char[] textList, System.Char[] textId) {
      return
        _externalMethods.DynamicTextGetTextW(
          textList, textId);
    }

    /// <summary>
    /// Thr function DynmicTextGetDefaultTextW requires an user code
    /// </summary>
    public System.String DynamicTextGetDefaultTextW(System.Char[] textList, System.Char[] textId) {
      return
        _externalMethods.DynamicTextGetDefaultTextW(
          textList, textId);
    }

    /// <summary>
    /// Thr function DynmicTextChangeLanguage requires an user code
    /// </summary>
    public System.Boolean DynamicTextChangeLanguage(__Predefined.__IecString language) {
      // Converts the IEC string to a .NET string with GetString before passing it to the host.
      return this._externalMethods.DynamicTextChangeLanguage(language.GetString());
    }

    public System.String DynamicTextGetCurrentLanguage() {
      // When the host lacks version 2 of the interface, the current language is reported as an
      // empty string.
      IRequiredExternalMethods2 externalMethods2 = this._externalMethods as IRequiredExternalMethods2;
      if (externalMethods2 != null)
        return externalMethods2.DynamicTextGetCurrentLanguage();
      return string.Empty;
    }

    public System.Char[]
      Visu_FctPrintfForVisuStringConverted(System.Char[] format, IVisuOnlineVariable variable) {
      // Forwards the shared context along with the format and the variable.
      return
        this.
          _externalMethods.Visu_FctPrintfForVisuStringConverted(format, variable, (IGlobalContext)_globalContext);
    }

    /// <summary>
    /// The function requires an user code
    /// </summary>
    public System.Int16
      Visu_FctWriteValueIfValidConverted(System.String value, IVisuOnlineVariable variable, IVisu_InputChecks inputChecks) {
      // The host decides whether the value is valid and writes it. The Int16 result is passed
      // through unchanged.
      return
        this._externalMethods.Visu_FctWriteValueIfValidConverted(value, variable, inputChecks,
          (IGlobalContext)_globalContext);
    }

    /// <summary>
    /// The function requires an user code
    /// </summary>
    public System.String Visu_FctAnyToStringConverted(IVisuOnlineVariable variable) {
      return
        this._externalMethods.Visu_FctAnyToStringConverted(variable, (IGlobalContext)_globalContext);
    }

    public System.Char[] Visu_FctBufferPrintfRealConverted(System.Char[] format, System.Single value) {
      return
        this
          ._externalMethods.Visu_FctBufferPrintfRealConverted(format, value);
    }

    public System.Char[] Visu_FctBufferPrintf_LRealConverted(System.Char[] format, System.Double value) {
      IRequiredExternalMethods7 externalMethods7 = this._externalMethods as IRequiredExternalMethods7;
      // When version 7 is absent, the same format array comes back as the output, so no value is
      // inserted.
      if (null == externalMethods7) {
        return format;
      }
      return
        externalMethods7.Visu_FctBufferPrintf_LRealConverted(format, value);
    }
    
    /// <summary>
    /// Thr function requires an user code
    /// </summary>
    public System.Char[] Visu_FctGetErrorTextConverted(System.Int64 errorCode) {
      return this._externalMethods.Visu_FctGetErrorTextConverted(errorCode);
    }

    /// <summary>
    /// The function requires an user code
    /// </summary>
    public IDialogInterface Visu_FctGetDialogInterfaceConverted(IVisualisationDialogIEC dialog) {
      return
        this._externalMethods.Visu_FctGetDialogInterfaceConverted(dialog);
    }

    /// <summary>
    /// The function requires an user code (version 10 of the host interface; without it nothing is drawn and the result is false)
    /// </summary>
    public System.Boolean Visu_FctDrawBackgroundAndStaticElements2Converted(System.Object visualisation, System.Object element, System.Object target, System.String name, IVisuStructPoint offset, System.Int64 flags, System.Int64 x, System.Int64 y, System.Boolean useCache) {
      // Only version 10 hosts draw anything. For all others the call just reports false.
      IRequiredExternalMethods10 externalMethods10 = this._externalMethods as IRequiredExternalMethods10;
      if (null != externalMethods10) {
        return externalMethods10.Visu_FctDrawBackgroundAndStaticElements2Converted(visualisation, element, target, name, offset, flags, x, y, useCache, (IGlobalContext)_globalContext);
      } else return false;
    }

    /// <summary>
    /// The alarm text's placeholder replacement: the host replaces the placeholders in the text's buffer.
    /// Without version 11 of the host interface the text stays as it is and false is returned.
    /// </summary>
    public System.Boolean ReplaceAlarmPlaceholdersConverted(System.Char[] buffer, System.Object alarm, System.String mode, System.Int32 flags, System.String extra, System.Char[] caption, System.Char[] displayText) {
      // Without version 11 the buffer is left untouched.
      IRequiredExternalMethods11 externalMethods11 = this._externalMethods as IRequiredExternalMethods11;
      if (null == externalMethods11) {
        return false;
      }
      return
        externalMethods11.ReplaceAlarmPlaceholdersConverted(buffer, alarm, mode, flags, extra, caption, displayText, (IGlobalContext)_globalContext);
    }

    public System.Boolean FormatPrintf(System.Char[] buffer, System.Int32 bufferSize, System.Int64 bufferLength, System.Char[] format,
      System.Object argument, System.Int64 argumentType) {
      // Only buffer, format, argument and argumentType reach the host. bufferSize and bufferLength
      // are not forwarded, and the result is false when version 3 is absent.
      IRequiredExternalMethods3 externalMethods3 = this._externalMethods as IRequiredExternalMethods3;
      if (null == externalMethods3) {
        return false;
      }
      return externalMethods3.
        Printf(buffer, format, argument, argumentType);
    }

    public System.Int64 ConvertHighResWithOffset(LongWrapper timestamp, ISysTimeDate date, System.Int16 offsetMinutes) {
      // -1 means no offset. Otherwise the offset in minutes is turned into thousandths of a
      // minute-second unit and added to the wrapper in place, so the caller sees the shifted
      // timestamp. For example, 60 adds 3,600,000. Because Int16 times 60,000 stays within
      // ±1,966,080,000, the int product cannot overflow.
      if (offsetMinutes != -1) {
        timestamp.value = timestamp.value + (offsetMinutes * 60 * 1000);
      }
      return
        this.SysTimeRtcConvertHighResToDate(timestamp, date);
    }

    /// <summary>
    /// The fucntion requires an user code
    /// </summary>
    public System.Int64 SysTimeRtcConvertHighResToDate(LongWrapper timestamp, ISysTimeDate date) {
      // Prefers version 4 of the host interface and falls back to version 5. The result is 0 when
      // neither version is implemented.
      IRequiredExternalMethods4 externalMethods4 = this._externalMethods as IRequiredExternalMethods4;
      if (null != externalMethods4) {
        return
          externalMethods4.SysTimeRtcConvertHighResToDate(timestamp, date);
      } else {
        // Reached only when the host does not implement version 4.
        IRequiredExternalMethods5 externalMethods5 = this._externalMethods as IRequiredExternalMethods5;
        if (null != externalMethods5) {
          return
            externalMethods5
              .SysTimeRtcConvertHighResToDate(timestamp, date);
        } else return 0;
      }
    }

    /// <summary>
    /// The fucntion requires an user code
    /// </summary>
    public System.Int64 VisuFctConvertHighResToDate(System.Int64 timestamp, ISysTimeDate date) {
      // The conversion is available only from version 5 onward. Without it the result is 0 and the
      // date object is not filled.
      IRequiredExternalMethods5 externalMethods5 = this._externalMethods as IRequiredExternalMethods5;
      if (null != externalMethods5) {
        return
          externalMethods5.VisuFctConvertHighResToDate(
            timestamp,
            date);
      } else return 0;
    }

    /// <summary>
    /// The fucntion requires an user code
    /// </summary>
    public System.Int64 VisuFctConvertDateToHighRes(ISysTimeDate3 date) {
      // The result is 0 when the host lacks version 5, which cannot be told apart from a real
      // result of 0.
      IRequiredExternalMethods5 externalMethods5 = this._externalMethods as IRequiredExternalMethods5;
      if (null != externalMethods5) {
        return
          externalMethods5
            .VisuFctConvertDateToHighRes(date);
      } else return 0;
    }

    public System.Int16 GetTextlistEntryCount(System.String textList) {
      // Version 6 supplies the count. Without it the text list is reported as having no entries.
      IRequiredExternalMethods6 externalMethods6 = this._externalMethods as IRequiredExternalMethods6;
      if (null != externalMethods6) {
        return
          externalMethods6
            .GetNumberOfEntriesOfTextlist(textList);
      } else return 0;
    }

    public System.Int32[] GetUsedTextidsConverted(System.String textList) {
      IRequiredExternalMethods6 externalMethods6 = this._externalMethods as IRequiredExternalMethods6;
      if (null != externalMethods6) {
        // Without version 6 an empty array is returned rather than null, so callers can loop over
        // the result without a null check.
        return
          externalMethods6
            .GetUsedTextids(textList);
      } else return new System.Int32[0];
    }

    public System.Int64
      VisuFctSysTimeRtcConvertUtcToDate(System.Int64 utcTime, ISysTimeDate date) {
      // Without version 7 the result is 0 and the date is not filled.
      IRequiredExternalMethods7 externalMethods7 = this._externalMethods as IRequiredExternalMethods7;
      if (null != externalMethods7) {
        return
          externalMethods7
            .VisuFctSysTimeRtcConvertUtcToDate(utcTime, date);
      } else return 0;
    }

    /// <summary>
    /// The fucntion requires an user code
    /// </summary>
    public System.Int64 VisuFctConvertHighResToUtc(System.Int64 timestamp, ISysTimeDate date) {
      // Only version 8 hosts convert to UTC. For all others the result is 0.
      IRequiredExternalMethods8 externalMethods8 = this._externalMethods as IRequiredExternalMethods8;
      if (null != externalMethods8) {
        return
          externalMethods8.VisuFctConvertHighResToUtc(
            timestamp,
            date);
      } else return 0;
    }

    /// <summary>
    /// IRequiredExternalMethods9
    /// </summary>
    public IVisuStructPoint VisuFctMeasureStringOfflineSynchronously(System.Char[] text, System.String fontName,
      System.Int16 fontSize, System.Int64 fontFlags, System.Boolean option, IGlobalContext GlobalContext) {
      // The GlobalContext parameter is forwarded as given, not the instance's own _globalContext.
      // Without version 9 the result is null, so callers must handle a missing size.
      IRequiredExternalMethods9 externalMethods9 = this._externalMethods as IRequiredExternalMethods9;
      if (null != externalMethods9) {
        return
          externalMethods9.VisuFctMeasureStringOfflineSynchronously(text, fontName, fontSize, fontFlags, option,
            (IGlobalContext)GlobalContext);
      } else return null;
    }

    /// <summary>
    /// IRequiredExternalMethods9
    /// </summary>
    public System.Int64[] GetUsedLintTextIds(System.String textList) {
      // Without version 9 an empty Int64 array is returned, which matches the empty-array fallback
      // used by GetUsedTextidsConverted.
      IRequiredExternalMethods9 externalMethods9 = this._externalMethods as IRequiredExternalMethods9;
      if (null != externalMethods9) {
        return
          externalMethods9.GetUsedLINTTextids(textList);
      } else return new System.Int64[0];
    }
    #endregion
  }
}
