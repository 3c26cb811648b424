#pragma warning disable
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess {
using System;
using System.Collections;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

/// <summary>
/// Maps type names to element classes; names not built in go to the registered extension factories.
/// </summary>
public class __VisuElementFactory : IGeneratedElementObjectFactory2 {
  #region tex
  /// <summary>
  /// Created on first registration, so it stays null while no extension is registered.
  /// </summary>
  Hashtable _extensionInstances = null;
  /// <summary>
  /// The first factory registered under a key wins; later ones with the same key are ignored
  /// without error.
  /// </summary>
  public void AddExtensionInstance(System.String stExtension, IGeneratedElementObjectFactory generatedElementObjectFactory) {
    // The table is built only here, so CreateElement has to test for null before enumerating.
    // Without this creation step, the ContainsKey call below would throw NullReferenceException on
    // the first registration.
    if(_extensionInstances == null)
      _extensionInstances = new System.Collections.Hashtable();
    // Hashtable.Add throws ArgumentException for a key that is already present, so this check is
    // what turns a duplicate into a silent no-op. Keys use the default string equality, which is
    // case-sensitive, so "Ext" and "ext" are stored as two entries, unlike the type names in
    // CreateElement. A null key makes ContainsKey throw ArgumentNullException.
    if(!_extensionInstances.ContainsKey(stExtension))
      _extensionInstances.Add(stExtension, generatedElementObjectFactory);
  }

    /// <summary>
    /// Matching ignores case, e.g. "VisuFbFrame" and "visufbframe" give the same element. A null
    /// type name throws.
    /// </summary>
    public IVisualElementIEC CreateElement(System.String stTypeName, IGlobalContext GlobalContext) {
    // Each branch lowercases the name again; the order matters only for speed since all names
    // differ.
    if(stTypeName.ToLowerInvariant().Equals("visufbelemsimple")) {
      // Every match constructs a new object, so two calls with the same name return two distinct
      // elements, and GlobalContext is passed on unchanged without a check here. ToLowerInvariant
      // uses culture-independent rules, so "VISUFBELEMSIMPLE" matches under any current culture.
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbframe")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisuElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelempolygon")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement2(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbgroup")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.GroupElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemline")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisuElement2(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelembutton")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ButtonElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemimage")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ImageElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbtabcontrol")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.TabControlElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelempie")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.LineElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbgroupbox")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.GroupBoxElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelembardisplay")) {
      // Equals compares whole strings, so a name with a leading or trailing space or an extra
      // suffix matches no branch and falls through to the extensions.
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelembardisplayimage")) {
      // This branch comes after its shorter prefix "visufbelembardisplay" without conflict. For
      // example, "VisuFbElemBarDisplayImage" lowercases to "visufbelembardisplayimage", fails the
      // previous full-string test and is accepted only here.
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.VisualMeter(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemmeter90")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterElement4(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemmeter180")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterElement8(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemmeter360")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterVisual(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemmeter")) {
      // "visufbelemmeter" is a prefix of the three names tested just above, but it matches only
      // the exact string, so moving this branch earlier would not change any result.
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Meter360Element(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelempotentiometer360")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.PotentiometerElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelempotentiometer")) {
      // Likewise, "visufbelempotentiometer" and "visufbelempotentiometer360" reach their own
      // classes whatever their order.
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterElement10(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbhistogram")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterElement11(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemdipswitch")) {
      // Several element classes share the short name VisualElement, and the fully qualified
      // namespace in each branch is what selects among them. Here it is the one under
      // visuelemsspecialcontrols; "visufbelemsimple" uses the one under visuelems and
      // "visufbeleminvisibleinput" the one under visuelemswincontrols. Importing those namespaces
      // and writing the short name would make the reference ambiguous.
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.VisualElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemlamp")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.StatusControl(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelempowerswitch")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.PushButton(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelempushswitch")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.PushSwitchElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelempushswitchled")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.PushButton2(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemrockerswitch")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.SpecialControlElement3(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemrotaryswitch")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.ArrowElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbimageswitcher")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.SpecialControl(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbwaitingcube")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.WaitingCube(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbwaitingflower")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.WaitingFlowerElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemtable")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableVisualElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemscrollbar")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlElement2(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemtextfield")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TextFieldElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbcheckbox")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.StyledVisualElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufblabel")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TextElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbprogressbar")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.BarGraphElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbradiobutton")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.RadioButtonGroup(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbcomboboxinteger")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.ComboBoxIntegerElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemslider")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.SliderElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemspincontrol")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.SpinControl(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbeleminvisibleinput")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.VisualElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbcomboboxarray")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.ComboBoxElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemtexteditor")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemruntimetrace")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemtrend")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TrendElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemlegenddisplayer")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceLegendElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbnativeelement")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.VisuNativeElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbwebbrowser")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.WebBrowserElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemalarmtable")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemalarmbanner")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmVisualElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbcamdisplayer")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.CamDisplayerElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufb3dpathviewelement")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.PathElement3D(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbanalogclockelement")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.AnalogClock(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemdaterangeselector")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateRangeSelector(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemtimeselector")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.TimeSelectorElement(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbcalendarelement")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElement3(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbdatetimepicker")) {
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElement6(
        GlobalContext);
    }
    else if(stTypeName.ToLowerInvariant().Equals("visufbelemxychart")) {
      // This is the last built-in name. A new built-in type needs another else-if before the final
      // else, because any name that reaches that else is offered only to extensions.
      return 
      new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElement(
        GlobalContext);
    }
    else {
      // Extension factories are asked in hashtable order, which is not registration order; the
      // first non-null element wins.
      if(_extensionInstances != null) {
        // Holds each extension's answer in turn. It is still null after the loop if every
        // extension declined, which leads to the null return below.
        IVisualElementIEC element = null;
        // Changing the Hashtable while this enumeration runs invalidates the enumerator.
        // AddExtensionInstance must therefore not run on this factory during a lookup, for
        // instance from another thread or from inside an extension's own CreateElement.
        foreach (IGeneratedElementObjectFactory itemclass in _extensionInstances.Values) {
          // The extension receives the name exactly as the caller passed it, not lowercased, so
          // each extension decides for itself whether case matters. For "VisuFbCustom", the
          // built-in chain lowercases only for its own comparisons and forwards "VisuFbCustom"
          // unchanged.
          element = itemclass.CreateElement(stTypeName, GlobalContext);              
          // A null answer means this extension does not build the name, and the loop moves on to
          // the next one. If two extensions both build the same name, the one that does so depends
          // on hashtable order.
          if(element != null)
            return element;            
        }
      }
      // Null means no built-in type and no extension factory knows the name.
      return null;
    }
    }
    #endregion    
}
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated {
/// <summary>
/// Numeric kind codes; each constant equals the number in its name, from 0 to 48.
/// </summary>
public class ObjectKindCodes
{

    /// <summary>
    /// Kind00 is zero, the default value of an Int64 field that is never assigned, so such a field
    /// compares equal to Kind00. Const values are copied into the code that uses them when that
    /// code is compiled, so changing a number here reaches other assemblies only after they are
    /// rebuilt. The factory above chooses classes by name, not by these codes.
    /// </summary>
    public const System.Int64 Kind00=0;

    public const System.Int64 Kind01=1;

    public const System.Int64 Kind02=2;

    public const System.Int64 Kind03=3;

    public const System.Int64 Kind04=4;

    public const System.Int64 Kind05=5;

    public const System.Int64 Kind06=6;

    public const System.Int64 Kind07=7;

    public const System.Int64 Kind08=8;

    /// <summary>
    /// The two-digit suffix is only padding, so Kind09 holds 9, and the names sort in the same
    /// order as their values.
    /// </summary>
    public const System.Int64 Kind09=9;

    public const System.Int64 Kind10=10;

    public const System.Int64 Kind11=11;

    public const System.Int64 Kind12=12;

    public const System.Int64 Kind13=13;

    public const System.Int64 Kind14=14;

    public const System.Int64 Kind15=15;

    public const System.Int64 Kind16=16;

    public const System.Int64 Kind17=17;

    public const System.Int64 Kind18=18;

    public const System.Int64 Kind19=19;

    public const System.Int64 Kind20=20;

    public const System.Int64 Kind21=21;

    public const System.Int64 Kind22=22;

    public const System.Int64 Kind23=23;

    public const System.Int64 Kind24=24;

    public const System.Int64 Kind25=25;

    public const System.Int64 Kind26=26;

    public const System.Int64 Kind27=27;

    public const System.Int64 Kind28=28;

    public const System.Int64 Kind29=29;

    public const System.Int64 Kind30=30;

    public const System.Int64 Kind31=31;

    public const System.Int64 Kind32=32;

    public const System.Int64 Kind33=33;

    public const System.Int64 Kind34=34;

    public const System.Int64 Kind35=35;

    public const System.Int64 Kind36=36;

    public const System.Int64 Kind37=37;

    public const System.Int64 Kind38=38;

    public const System.Int64 Kind39=39;

    public const System.Int64 Kind40=40;

    public const System.Int64 Kind41=41;

    public const System.Int64 Kind42=42;

    public const System.Int64 Kind43=43;

    public const System.Int64 Kind44=44;

    public const System.Int64 Kind45=45;

    public const System.Int64 Kind46=46;

    public const System.Int64 Kind47=47;

    /// <summary>
    /// Kind48 is the largest value. A number such as 49 or -1 equals none of these constants, and
    /// nothing in this class checks for that.
    /// </summary>
    public const System.Int64 Kind48=48;

}
}
