/*
 * Drives an alarm table element that shows one alarm at a time and steps through the listed
 * alarms. Setup runs in order: CreateMultipleUsageInstances and CreateAnimationInstances create
 * the style and binding objects, SetValuesGeneric fills them and other fields from a Hashtable
 * keyed by numeric ids, and OnLoaded switches the existing operator inputs to prepared values. On
 * each OnAfterUpdate the selected index in SelectionState.TimeStamp.Seconds moves by timer or by
 * operator input, is pushed to Rows, and the runtime is called through ComplexElementCall. Most
 * other overrides forward to Columns.Items by index or return a fixed answer, and copies go
 * through __getDeepCopy and __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
  using PELTELOR.ElreVia.ConvertedIECCode;

  /// <summary>
  /// Activate resets the four member objects and clears ComplexElementCall by way of __init, so
  /// outside references to the old members no longer reach this element's state.
  /// </summary>
  public class AlarmVisualElement : AlarmElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecBase
  {
    /// <summary>
    /// Stays null from __init until SetValuesGeneric assigns it. GetComplexCall returns it, and
    /// OnAfterUpdate calls ElementCall on it while the command flag is running, so it must be set
    /// by then.
    /// </summary>
    public PELTELOR.ElreVia.VisuGenerated.IComplexElementCall ComplexElementCall;
    /// <summary>
    /// Holds the alarm texts: GetCaption3 translates Data.PrimaryText and GetDisplayText translates
    /// Data.SecondaryText.
    /// </summary>
    public AlarmState2 AlarmState;
    /// <summary>
    /// Column items addressed by the short index that many overrides receive. SetValuesGeneric
    /// replaces Items as a whole array, and SelectedIndex is what GetSelectedRow returns.
    /// </summary>
    public AlarmList Columns;
    /// <summary>
    /// Online variable whose bindings SetValuesGeneric names. OnDispose, CanDrag, HasPendingRedraw,
    /// NeedsRedraw and the string overload of GetEmptyText read or reset it.
    /// </summary>
    public OnlineVariableElement VariableElement;
    /// <summary>
    /// Banner settings and operator inputs. Acknowledged chooses timed or manual stepping in
    /// OnAfterUpdate, Priority gives the step interval in seconds, and AckInput and ResetInput step
    /// forward and back. The silence output is written on every update.
    /// </summary>
    public AlarmElement3 BannerInputs;
    /// <summary>
    /// Starts at 0 and holds whatever SetErrorState last stored.
    /// </summary>
    protected long ErrorState = 0L;
    /// <summary>
    /// Starts as "???" until SetErrorText stores a text.
    /// </summary>
    protected string ErrorText = "???";

    /// <summary>
    /// Activate calls __init, so every member is set up before the constructor returns.
    /// </summary>
    public AlarmVisualElement(IGlobalContext GlobalContext)
      : base(GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext gc;
      // A context of any type other than __GlobalContext or one derived from it makes this cast,
      // and so the constructor, throw InvalidCastException.
      gc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      // Both the retain flag and the copy flag are passed as false, and Activate's result is
      // discarded.
      this.Activate(false, false, GlobalContext);
      return;
    }

    public override void __init(IGlobalContext GlobalContext)
    {
      // The base members are set up first, then this class's own members are replaced with new
      // objects, so each call discards any values SetValuesGeneric had placed in them.
      base.__init(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext gc;
      gc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      this.ComplexElementCall = null;
      // Each of these is a fresh instance. CreateAnimationInstances and SetValuesGeneric later
      // replace or fill some of their inner bindings.
      this.AlarmState = new AlarmState2(GlobalContext);
      this.Columns = new AlarmList(GlobalContext);
      this.VariableElement = new OnlineVariableElement(GlobalContext);
      this.BannerInputs = new AlarmElement3(GlobalContext);
      return;
    }

    /// <summary>
    /// The copy runs the constructor, which initialises fresh members, and then __MOVE overwrites
    /// them from this instance.
    /// </summary>
    public override object __getDeepCopy(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext gc;
      gc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmVisualElement copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmVisualElement(GlobalContext);
      copy.__MOVE((object)this, GlobalContext);
      return (object)copy;
    }

    /// <summary>
    /// Members with __getDeepCopy or array copies get their own instances. Plain assignments share
    /// the reference with the source, including Data, Owner, Handler and ComplexElementCall.
    /// </summary>
    public override void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      // obj must be an AlarmVisualElement. Any other type throws InvalidCastException before any
      // field is written.
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmVisualElement source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmVisualElement)obj;
      // Every line reads only the source, so the order of the copies has no effect on the result.
      this.Data = source.Data;
      this.Visualisation = source.Visualisation;
      this.Owner = source.Owner;
      // Each __getDeepCopy call reads a member of the source, so every such member must be
      // non-null there. Otherwise a NullReferenceException stops the copy and leaves this element
      // partly overwritten.
      this.Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)source.Toggle.__getDeepCopy(GlobalContext);
      this.StaticStateSet = source.StaticStateSet;
      this.IsEnabled = source.IsEnabled;
      this.LineWidth = source.LineWidth;
      this.LastIndex = source.LastIndex;
      this.Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)source.Position.__getDeepCopy(GlobalContext);
      this.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.Bounds.__getDeepCopy(GlobalContext);
      this.CallData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableElementCallParam)source.CallData.__getDeepCopy(GlobalContext);
      this.Rows = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmScrollBox)source.Rows.__getDeepCopy(GlobalContext);
      this.BorderProvider = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElement2)source.BorderProvider.__getDeepCopy(GlobalContext);
      this.AlarmClassId = source.AlarmClassId;
      this.SelectionState = source.SelectionState;
      this.ActiveRow = source.ActiveRow;
      this.StateCode = source.StateCode;
      this.FocusColumnIndex = source.FocusColumnIndex;
      // Arrays are passed as source, then target. Because the target reference is passed by value,
      // this element keeps its own array object.
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.ColumnCells, this.ColumnCells, GlobalContext);
      this.HeaderCell = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.TextAlarmComparer)source.HeaderCell.__getDeepCopy(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.CellElements, this.CellElements, GlobalContext);
      this.FilterElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.LastTimestampComparer)source.FilterElement.__getDeepCopy(GlobalContext);
      this.Filter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.ActiveTimestampComparer)source.Filter.__getDeepCopy(GlobalContext);
      this.Formatter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.InactiveTimestampComparer)source.Formatter.__getDeepCopy(GlobalContext);
      this.PageElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AcknowledgeTimestampComparer)source.PageElement.__getDeepCopy(GlobalContext);
      this.TitleElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.PriorityAlarmComparer)source.TitleElement.__getDeepCopy(GlobalContext);
      this.Binder = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.GroupAlarmComparer)source.Binder.__getDeepCopy(GlobalContext);
      this.Notifier = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.NameComparer)source.Notifier.__getDeepCopy(GlobalContext);
      this.ButtonElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.StateComparer)source.ButtonElement.__getDeepCopy(GlobalContext);
      this.Behavior = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmRecord)source.Behavior.__getDeepCopy(GlobalContext);
      this.IsActive = source.IsActive;
      this.BaseBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.BaseBounds.__getDeepCopy(GlobalContext);
      this.ClientDataCount = source.ClientDataCount;
      this.RetryCount = source.RetryCount;
      // TitleText and MessageText are moved into this element's own string objects rather than
      // taking over the source's objects.
      this.TitleText.__MOVE(source.TitleText);
      this.MessageText.__MOVE(source.MessageText);
      this.IsEnabled3 = source.IsEnabled3;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.TextBuffer, this.TextBuffer, GlobalContext);
      this.AlarmElement2 = source.AlarmElement2;
      this.ClientListener = source.ClientListener;
      this.ActiveIndex = source.ActiveIndex;
      this.TimerState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementText)source.TimerState.__getDeepCopy(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.CacheEntries, this.CacheEntries, GlobalContext);
      this.FirstDescriptor = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)source.FirstDescriptor.__getDeepCopy(GlobalContext);
      this.SecondDescriptor = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)source.SecondDescriptor.__getDeepCopy(GlobalContext);
      this.ThirdDescriptor = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)source.ThirdDescriptor.__getDeepCopy(GlobalContext);
      this.FourthDescriptor = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)source.FourthDescriptor.__getDeepCopy(GlobalContext);
      this.FifthDescriptor = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)source.FifthDescriptor.__getDeepCopy(GlobalContext);
      this.BottomLink = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)source.BottomLink.__getDeepCopy(GlobalContext);
      this.SeventhDescriptor = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)source.SeventhDescriptor.__getDeepCopy(GlobalContext);
      this.EighthDescriptor = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)source.EighthDescriptor.__getDeepCopy(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.DescriptorSlots, this.DescriptorSlots, GlobalContext);
      this.Handler = source.Handler;
      this.IsActive2 = source.IsActive2;
      this.IsLocked = source.IsLocked;
      this.ModeCode = source.ModeCode;
      this.InputPhase = source.InputPhase;
      this.Offset = source.Offset;
      this.LastAlarmStamp = source.LastAlarmStamp;
      this.Group = source.Group;
      this.HasSelection = source.HasSelection;
      this.CellWidthSum = source.CellWidthSum;
      this.CellHeightSum = source.CellHeightSum;
      this.PageIndex = source.PageIndex;
      this.MaxRecords = source.MaxRecords;
      this.PageSize = source.PageSize;
      // Caption and Tooltip are moved into this element's existing strings, while SetValuesGeneric
      // replaces them with new __IecString objects.
      this.Caption.__MOVE(source.Caption);
      this.Tooltip.__MOVE(source.Tooltip);
      this.Timer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmFilter)source.Timer.__getDeepCopy(GlobalContext);
      this.RowCount = source.RowCount;
      // DefaultState is shared with the source. When any style id is present,
      // CreateMultipleUsageInstances gives the element a fresh TextStyle, which ends that sharing.
      this.DefaultState = source.DefaultState;
      this.ComplexElementCall = source.ComplexElementCall;
      // The four members this class adds are deep-copied last, replacing the fresh ones the copy's
      // constructor created through __init.
      this.AlarmState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmState2)source.AlarmState.__getDeepCopy(GlobalContext);
      this.Columns = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmList)source.Columns.__getDeepCopy(GlobalContext);
      this.VariableElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.OnlineVariableElement)source.VariableElement.__getDeepCopy(GlobalContext);
      this.BannerInputs = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElement3)source.BannerInputs.__getDeepCopy(GlobalContext);
      return;
    }

    /// <summary>
    /// Applies configured values keyed by numeric ids. Each id has its own try/catch, so a value of
    /// the wrong type is skipped without stopping the rest. Absent ids leave their fields
    /// unchanged.
    /// </summary>
    public virtual void SetValuesGeneric(System.Collections.Hashtable values)
    {
      // key and value are declared outside the outer try so the outer catch can print the id and
      // value that were current when it failed.
      object key = (object)null;
      object value = (object)null;
      try
      {
        // Ids are boxed longs. A Hashtable finds them only when its keys are also boxed longs,
        // because a boxed int with the same number does not equal a boxed long.
        key = (object)3096880908L;
        // Each block checks presence first, so an absent id costs only the lookup. The outer catch
        // is reached only by failures outside the inner tries; for example, a null values table
        // throws at this first ContainsKey.
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // The cast accepts null as well as any IComplexElementCall. An object of another type
            // throws, and the previous call object stays.
            this.ComplexElementCall = (PELTELOR.ElreVia.VisuGenerated.IComplexElementCall)value;
          }
          catch
          {
          }
        }
        key = (object)3664729065L;
        short shortValue;
        if (values.ContainsKey(key))
        {
          try
          {
            // Worked cases for the short rule below: the double 3.5 rounds to the even neighbour 4
            // and 2.5 to 2, the string " 12 " parses to 12, and a null value converts to 0.
            value = values[key];
            // Short fields accept either a numeric string or any value System.Convert can turn
            // into Int16. A string that does not parse leaves the field unchanged. A number out of
            // the Int16 range throws and is skipped.
            if (value is string && short.TryParse((string)value, out shortValue))
              this.AlarmState.Priority = shortValue;
            else if (!(value is string))
              this.AlarmState.Priority = System.Convert.ToInt16(value);
          }
          catch
          {
          }
        }
        key = (object)806674646L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // The (string) cast accepts only a string or null. Any other type throws and leaves
            // the text as it was. Otherwise the text is wrapped in a new __IecString that replaces
            // the previous object.
            this.AlarmState.Data.PrimaryText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
          }
          catch
          {
          }
        }
        key = (object)2371260611L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // Follows the same rule as PrimaryText. GetDisplayText later translates this text.
            this.AlarmState.Data.SecondaryText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
          }
          catch
          {
          }
        }
        key = (object)2702530833L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // The array is assigned by reference, so the caller's array becomes Columns.Items and
            // later changes made through either side are seen by both. An array whose runtime type
            // is a base type's array fails the cast even if all of its elements are AlarmListItem
            // objects.
            this.Columns.Items = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmListItem[])value;
          }
          catch
          {
          }
        }
        key = (object)1217457711L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // GetSelectedRow returns this value exactly as stored here.
            if (value is string && short.TryParse((string)value, out shortValue))
              this.Columns.SelectedIndex = shortValue;
            else if (!(value is string))
              this.Columns.SelectedIndex = System.Convert.ToInt16(value);
          }
          catch
          {
          }
        }
        key = (object)428520879L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // A non-string value throws at this cast before VisualElement is set, so the owner
            // link is recorded only together with a name.
            this.VariableElement.VariableName = (string)value;
            // Besides setting the variable name, the binding also records this element as its
            // owner.
            this.VariableElement.VisualElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecBase)this;
          }
          catch
          {
          }
        }
        key = (object)4175809346L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // The secondary name uses the same pair of steps, and both names set the one
            // VisualElement owner field.
            this.VariableElement.SecondaryVariableName = (string)value;
            this.VariableElement.VisualElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecBase)this;
          }
          catch
          {
          }
        }
        key = (object)2587022880L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // The name and owner are written into whichever SecondaryBinding object is current.
            // That is the one CreateAnimationInstances made for this same id, if it ran first.
            this.VariableElement.SecondaryBinding.VariableName = (string)value;
            this.VariableElement.SecondaryBinding.OwningElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecBase)this;
          }
          catch
          {
          }
        }
        key = (object)327898218L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // Only a real bool is accepted here. Any other type is ignored without an exception.
            if (value is bool)
              this.BannerInputs.Acknowledged = (bool)value;
          }
          catch
          {
          }
        }
        key = (object)1584889895L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // The banner inputs are named here. Each write goes into the object
            // CreateAnimationInstances made for the same id, and the Element field then refers to
            // this element.
            this.BannerInputs.Priority.VariableName = (string)value;
            this.BannerInputs.Priority.Element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecBase)this;
          }
          catch
          {
          }
        }
        key = (object)2778587649L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // AckInput and ResetInput, named here and below, are the inputs OnAfterUpdate reads
            // for manual stepping and OnLoaded switches to prepared values.
            this.BannerInputs.AckInput.VariableName = (string)value;
            this.BannerInputs.AckInput.Element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecBase)this;
          }
          catch
          {
          }
        }
        key = (object)283356076L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            this.BannerInputs.ResetInput.VariableName = (string)value;
            this.BannerInputs.ResetInput.Element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecBase)this;
          }
          catch
          {
          }
        }
        key = (object)566741098L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            this.BannerInputs.SilenceInput.VariableName = (string)value;
            this.BannerInputs.SilenceInput.Element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecBase)this;
          }
          catch
          {
          }
        }
        key = (object)1482570235L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // A new string object replaces Caption. A non-string value leaves the old object in
            // place.
            this.Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
          }
          catch
          {
          }
        }
        key = (object)3740455951L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
          }
          catch
          {
          }
        }
        key = (object)1521930926L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // Timer is the AlarmFilter member. Its name and target texts are set as strings, and
            // its state bounds are set as shorts below.
            this.Timer.NameFilter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
          }
          catch
          {
          }
        }
        key = (object)4057817052L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // MinState and MaxState are set independently, so each is stored as given with no
            // ordering enforced between them.
            if (value is string && short.TryParse((string)value, out shortValue))
              this.Timer.MinState = shortValue;
            else if (!(value is string))
              this.Timer.MinState = System.Convert.ToInt16(value);
          }
          catch
          {
          }
        }
        key = (object)1975773446L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            if (value is string && short.TryParse((string)value, out shortValue))
              this.Timer.MaxState = shortValue;
            else if (!(value is string))
              this.Timer.MaxState = System.Convert.ToInt16(value);
          }
          catch
          {
          }
        }
        key = (object)1663851261L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            this.Timer.TargetName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
          }
          catch
          {
          }
        }
        key = (object)1270697658L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // Handle, Reference and the ViewSet members are objects that CreateAnimationInstances
            // creates. Each id here fills the object made for the same id there.
            this.Timer.Endpoints.Handle.VariableName = (string)value;
            this.Timer.Endpoints.Handle.OwningElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecBase)this;
          }
          catch
          {
          }
        }
        key = (object)2836870055L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            this.Timer.Endpoints.Reference.VariableName = (string)value;
            this.Timer.Endpoints.Reference.Element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecBase)this;
          }
          catch
          {
          }
        }
        key = (object)3174985530L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // This needs a boxed long exactly. An int or a string fails the unbox and is skipped.
            this.Timer.ViewSet.First.Value = (long)value;
          }
          catch
          {
          }
        }
        key = (object)385833877L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // Second follows the same exact-long rule as First: a boxed int 5 fails the unbox even
            // though the number fits.
            this.Timer.ViewSet.Second.Value = (long)value;
          }
          catch
          {
          }
        }
        key = (object)1046689941L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            this.Timer.ViewSet.Reference.VariableName = (string)value;
            this.Timer.ViewSet.Reference.Element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecBase)this;
          }
          catch
          {
          }
        }
        key = (object)1890135627L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // RowCount accepts the same forms as the other short fields. For example, the string
            // "8" and the int 8 both store 8.
            if (value is string && short.TryParse((string)value, out shortValue))
              this.RowCount = shortValue;
            else if (!(value is string))
              this.RowCount = System.Convert.ToInt16(value);
          }
          catch
          {
          }
        }
        key = (object)2340015797L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // DefaultState comes from __MOVE by reference. Without a fresh TextStyle, these writes
            // also change the style of the element it was copied from.
            if (value is string && short.TryParse((string)value, out shortValue))
              this.DefaultState.Style = shortValue;
            else if (!(value is string))
              this.DefaultState.Style = System.Convert.ToInt16(value);
          }
          catch
          {
          }
        }
        key = (object)2565699834L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            if (value is string && short.TryParse((string)value, out shortValue))
              this.DefaultState.Size = shortValue;
            else if (!(value is string))
              this.DefaultState.Size = System.Convert.ToInt16(value);
          }
          catch
          {
          }
        }
        key = (object)4134387352L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            if (value is string && short.TryParse((string)value, out shortValue))
              this.DefaultState.Alignment = shortValue;
            else if (!(value is string))
              this.DefaultState.Alignment = System.Convert.ToInt16(value);
          }
          catch
          {
          }
        }
        key = (object)1603690730L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            this.DefaultState.Font.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
          }
          catch
          {
          }
        }
        key = (object)4253639993L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            if (value is string && short.TryParse((string)value, out shortValue))
              this.DefaultState.Font.Height = shortValue;
            else if (!(value is string))
              this.DefaultState.Font.Height = System.Convert.ToInt16(value);
          }
          catch
          {
          }
        }
        key = (object)2729990903L;
        long longValue;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // The long fields use long.TryParse and Convert.ToInt64, so a value past the short
            // range, such as 70000, is kept. A string that does not parse still leaves the field
            // unchanged.
            if (value is string && long.TryParse((string)value, out longValue))
              this.DefaultState.Font.Style = longValue;
            else if (!(value is string))
              this.DefaultState.Font.Style = System.Convert.ToInt64(value);
          }
          catch
          {
          }
        }
        key = (object)1213979116L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            if (value is string && long.TryParse((string)value, out longValue))
              this.DefaultState.Font.Weight = longValue;
            else if (!(value is string))
              this.DefaultState.Font.Weight = System.Convert.ToInt64(value);
          }
          catch
          {
          }
        }
        key = (object)3488306084L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            if (value is string && long.TryParse((string)value, out longValue))
              this.DefaultState.Font.Color = longValue;
            else if (!(value is string))
              this.DefaultState.Font.Color = System.Convert.ToInt64(value);
          }
          catch
          {
          }
        }
        key = (object)663104332L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // DefaultState.Color takes the same long forms as the font colour above it.
            if (value is string && long.TryParse((string)value, out longValue))
              this.DefaultState.Color = longValue;
            else if (!(value is string))
              this.DefaultState.Color = System.Convert.ToInt64(value);
          }
          catch
          {
          }
        }
        key = (object)1649127785L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            // X, Y and the three extras are shorts in Position. __MOVE deep-copies Position, so
            // these writes affect only this element.
            if (value is string && short.TryParse((string)value, out shortValue))
              this.Position.X = shortValue;
            else if (!(value is string))
              this.Position.X = System.Convert.ToInt16(value);
          }
          catch
          {
          }
        }
        key = (object)357335551L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            if (value is string && short.TryParse((string)value, out shortValue))
              this.Position.Y = shortValue;
            else if (!(value is string))
              this.Position.Y = System.Convert.ToInt16(value);
          }
          catch
          {
          }
        }
        key = (object)2422045748L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            if (value is string && short.TryParse((string)value, out shortValue))
              this.Position.Extra1 = shortValue;
            else if (!(value is string))
              this.Position.Extra1 = System.Convert.ToInt16(value);
          }
          catch
          {
          }
        }
        key = (object)2134141914L;
        if (values.ContainsKey(key))
        {
          try
          {
            value = values[key];
            if (value is string && short.TryParse((string)value, out shortValue))
              this.Position.Extra2 = shortValue;
            else if (!(value is string))
              this.Position.Extra2 = System.Convert.ToInt16(value);
          }
          catch
          {
          }
        }
        key = (object)3719097617L;
        // This is the last id, so returning early here only ends the method.
        if (!values.ContainsKey(key))
          return;
        try
        {
          value = values[key];
          if (value is string && short.TryParse((string)value, out shortValue))
            this.Position.Extra3 = shortValue;
          else
            if (!(value is string))
              this.Position.Extra3 = System.Convert.ToInt16(value);
        }
        catch
        {
        }
      }
      catch (System.Exception ex)
      {
        // The message joins the fixed text, the id and the value current at the failure. The value
        // may still be the one read by an earlier block.
        object[] objArray = new object[4]
        {
          (object) "Invalid assignment: id = ",
          key,
          (object) ", value = ",
          value
        };
        System.Console.WriteLine(string.Concat(objArray));
        System.Console.WriteLine(ex.StackTrace);
      }
    }

    /// <summary>
    /// This must run before SetValuesGeneric. It creates the binding objects that SetValuesGeneric
    /// then fills in by the same ids. Several ids map to one field, so it is created again for each
    /// id present and the last one wins.
    /// </summary>
    public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
    {
      // key is assigned but never printed, so a failure here shows only the stack trace.
      object key = (object)null;
      try
      {
        // The ids come in pairs or triples for each binding field. For example, with both
        // 2587022880 and 2424697776 present, SecondaryBinding is created twice and the second
        // object is kept.
        key = (object)2587022880L;
        if (values.ContainsKey(key))
          this.VariableElement.SecondaryBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
        key = (object)2424697776L;
        if (values.ContainsKey(key))
          this.VariableElement.SecondaryBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
        key = (object)3952836851L;
        if (values.ContainsKey(key))
          this.VariableElement.SecondaryBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
        key = (object)1584889895L;
        // Priority is an OnlineVariableValue, while the operator inputs below are BoolVariable
        // objects.
        if (values.ContainsKey(key))
          this.BannerInputs.Priority = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
        key = (object)2607857948L;
        if (values.ContainsKey(key))
          this.BannerInputs.Priority = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
        key = (object)2778587649L;
        // If neither of an input's ids is present, that input is left as it was, and OnLoaded then
        // skips it when it equals the null marker.
        if (values.ContainsKey(key))
          this.BannerInputs.AckInput = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
        key = (object)2938816401L;
        if (values.ContainsKey(key))
          this.BannerInputs.AckInput = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
        key = (object)283356076L;
        if (values.ContainsKey(key))
          this.BannerInputs.ResetInput = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
        key = (object)441749052L;
        if (values.ContainsKey(key))
          this.BannerInputs.ResetInput = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
        key = (object)566741098L;
        if (values.ContainsKey(key))
          this.BannerInputs.SilenceInput = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
        key = (object)728821242L;
        if (values.ContainsKey(key))
          this.BannerInputs.SilenceInput = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
        key = (object)1270697658L;
        if (values.ContainsKey(key))
          this.Timer.Endpoints.Handle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
        key = (object)1091201834L;
        if (values.ContainsKey(key))
          this.Timer.Endpoints.Handle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
        key = (object)974395497L;
        if (values.ContainsKey(key))
          this.Timer.Endpoints.Handle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
        key = (object)2836870055L;
        if (values.ContainsKey(key))
          this.Timer.Endpoints.Reference = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
        key = (object)914042016L;
        if (values.ContainsKey(key))
          this.Timer.Endpoints.Reference = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
        // ViewSet.First and Second have one id each. SetValuesGeneric unboxes a long into the
        // Value of whichever object is assigned here.
        key = (object)3174985530L;
        if (values.ContainsKey(key))
          this.Timer.ViewSet.First = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariable(GlobalContext);
        key = (object)385833877L;
        if (values.ContainsKey(key))
          this.Timer.ViewSet.Second = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariable(GlobalContext);
        key = (object)1046689941L;
        if (values.ContainsKey(key))
          this.Timer.ViewSet.Reference = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
        key = (object)1466145814L;
        if (!values.ContainsKey(key))
          return;
        this.Timer.ViewSet.Reference = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
      }
      catch (System.Exception ex)
      {
        // Only the stack trace is printed. Objects created before the failure stay assigned.
        System.Console.WriteLine(ex.StackTrace);
      }
    }

    /// <summary>
    /// Any one text-style id being present creates a fresh DefaultState, so style values must be
    /// applied after this call. Otherwise they are lost.
    /// </summary>
    public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
    {
      object key = (object)null;
      try
      {
        // SetValuesGeneric writes all nine of these ids into DefaultState: Style, Size and
        // Alignment, font face, height, style, weight and colour, and Color. With three present,
        // three TextStyle objects are made and the last is kept; this loses nothing, since none
        // holds values yet.
        key = (object)2340015797L;
        if (values.ContainsKey(key))
          this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        key = (object)2565699834L;
        if (values.ContainsKey(key))
          this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        key = (object)4134387352L;
        if (values.ContainsKey(key))
          this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        key = (object)1603690730L;
        if (values.ContainsKey(key))
          this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        key = (object)4253639993L;
        if (values.ContainsKey(key))
          this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        key = (object)2729990903L;
        if (values.ContainsKey(key))
          this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        key = (object)1213979116L;
        if (values.ContainsKey(key))
          this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        key = (object)3488306084L;
        if (values.ContainsKey(key))
          this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        key = (object)663104332L;
        if (!values.ContainsKey(key))
          return;
        this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
      catch (System.Exception ex)
      {
        System.Console.WriteLine(ex.StackTrace);
      }
    }

    public void SetErrorState(long dwError)
    {
      // Stores the code as given, with no check.
      this.ErrorState = dwError;
    }

    public void SetErrorText(string stError)
    {
      // Stores the reference as given. Passing null replaces "???" with null.
      this.ErrorText = stError;
    }

    /// <summary>
    /// This re-runs __init, replacing AlarmState, Columns, VariableElement and BannerInputs with
    /// new instances. It always returns false.
    /// </summary>
    public override bool Activate(bool retain, bool inCopyCode, IGlobalContext GlobalContext)
    {
      // Calling this on a configured element discards what SetValuesGeneric set on AlarmState,
      // Columns, VariableElement and BannerInputs, and clears ComplexElementCall.
      this.__init(GlobalContext);
      int num = 0;
      return num != 0;
    }

    public override short GetFirstVisibleRow(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext gc;
      gc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      short result = 0;
      // The result is the difference in Y between two bounds slots, cast to short.
      short height = (short)((int)this.Bounds.Items[(int)gc.Visuelembase.Constants2.CornerBottomLeft].Y - (int)this.Bounds.Items[(int)gc.Visuelembase.Constants2.CornerTopLeft].Y);
      // Example: with the top-left corner at Y 20 and the bottom-left corner at Y 70, the result
      // is 50. A bottom above the top gives a negative result.
      result = height;
      return result;
    }

    public override bool TrySelectRow(short row, IGlobalContext GlobalContext)
    {
      // Always answers false and changes no state, whatever row is given.
      int num = 0;
      return num != 0;
    }

    public override bool IsNavigationLocked(IGlobalContext GlobalContext)
    {
      // Navigation is never reported as locked.
      bool result = false;
      return result;
    }

    public override void OnStateChanged(short index, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
    {
      // Indexed members here do not check bounds. An index outside Columns.Items throws.
      this.Columns.Items[(int)index].SetClientData(clientData, this.SelectionState, GlobalContext);
      return;
    }

    public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots CreateRowBounds(short row, short index, short column, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)null;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData tableData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData)null;
      // The table data is fetched on each call and passed on unchanged, including when it is a
      // null or marker object.
      tableData = this.GetTableData(GlobalContext);
      // The first visible row passed to GetRowElement comes from GetFirstVisibleRow on this
      // element, which is a height value.
      slots = this.Columns.Items[(int)index].GetRowElement(row, this.GetFirstVisibleRow(GlobalContext), false, tableData, this.Rows.__getFirstVisibleRow2(GlobalContext), 0, column, GlobalContext);
      return slots;
    }

    public override void OnDataChanged(short index, IGlobalContext GlobalContext)
    {
      // Only the item at index is initialised. The other items and the element's own state are
      // left as they are.
      this.Columns.Items[(int)index].Initialize(GlobalContext);
      return;
    }

    public override bool IsSelectionPending(IGlobalContext GlobalContext)
    {
      // Always true, so a selection is always reported as pending.
      bool flag = true;
      return flag;
    }

    public override bool CanScrollUp(IGlobalContext GlobalContext)
    {
      // Scrolling up is never offered.
      bool result = false;
      return result;
    }

    public override bool SetFocusState(short index, bool value, IGlobalContext GlobalContext)
    {
      int num = 0;
      // The focus value is passed on as ReleaseClientData's copy flag. For an AlarmListItem that
      // call releases nothing and returns false, and this method answers false either way.
      this.Columns.Items[(int)index].ReleaseClientData(value, GlobalContext);
      return num != 0;
    }

    public override bool IsColumnEnabled(short index, IGlobalContext GlobalContext)
    {
      int num = 0;
      // Every column is reported as disabled, whatever the index.
      return num != 0;
    }

    public override bool IsFiltered(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext gc;
      gc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool result = false;
      // True exactly when the command flag is not running, so IsRunning true gives false.
      // GetRowHeight passes this result on to LayoutRows.
      result = !gc.Visuelembase.Commands.IsRunning;
      return result;
    }

    public override bool IsSelectable(IGlobalContext GlobalContext)
    {
      // Rows are never reported as selectable.
      bool result = false;
      return result;
    }

    public override void SetRowActive(short index, bool visible, IGlobalContext GlobalContext)
    {
      // Only the visibility flag of one column item is set. IsRowVisible(index) reads it back
      // through GetCellVisibility.
      this.Columns.Items[(int)index].SetCellVisibility(visible, GlobalContext);
      return;
    }

    public override void OnDispose(IGlobalContext GlobalContext)
    {
      // The client data must be set before the reset so the reset acts on this element's data.
      this.VariableElement.SetClientData(this.Data, GlobalContext);
      this.VariableElement.ResetPrimary(GlobalContext);
      return;
    }

    public override bool CanDrag(IGlobalContext GlobalContext)
    {
      bool result = false;
      // Besides answering false, this call resets the secondary binding as a side effect.
      this.VariableElement.SetClientData(this.Data, GlobalContext);
      this.VariableElement.ResetSecondary(GlobalContext);
      return result;
    }

    public override bool IsDirty(IGlobalContext GlobalContext)
    {
      // Always answers false.
      bool result = false;
      return result;
    }

    public override void OnAfterUpdate(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext gc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData tableData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData)null;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller scroller = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller)null;
      int rowCount = 0;
      bool stepForward = false;
      bool stepBackward = false;
      short interval = (short)0;
      long currentTime = 0L;
      long period = 0L;
      // The same object serves as data and scroller. The as cast gives null when it does not
      // implement IAlarmScroller.
      tableData = this.GetTableData(GlobalContext);
      scroller = tableData as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller;
      this.SetSelectionMode((short)-1, GlobalContext);
      // Only when the table data is present, also serves as a scroller, and reports alarms is the
      // row count read. Otherwise rowCount stays 0 and the selection mode stays at -1 from the
      // line above.
      if ((object)tableData != gc.Visuelembase.Constants2.NullObject & (object)scroller != gc.Visuelembase.Constants2.NullObject && ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) tableData).HasAlarms((IGlobalContext) GlobalContext))
      {
        // The alarm count read here sets both the range check and the wrap points below.
        rowCount = scroller.GetRowCount(GlobalContext);
        this.SetSelectionMode((short)0, GlobalContext);
      }
      // Keeps the banner index in range after the alarm list shrinks or empties. With 3 alarms and
      // index 3 or more, the index returns to 0. With no alarms rowCount stays 0, so any index
      // resets to 0.
      if (rowCount <= this.SelectionState.TimeStamp.Seconds)
        this.SelectionState.TimeStamp.Seconds = 0;
      // With no rows nothing steps, and the reset above leaves the index at 0 for the push to
      // Rows.
      if (rowCount > 0)
      {
        // When Acknowledged is set, the banner steps by timer and operator inputs are not read.
        // Otherwise it steps only on the acknowledge and reset inputs.
        if (this.BannerInputs.Acknowledged)
        {
          // The interval is a short, so its largest value, 32767, times 1000 gives 32767000, which
          // fits the int product below without overflow.
          interval = this.BannerInputs.GetPriorityValue(GlobalContext);
          // An interval of zero or less turns timed stepping off.
          if (0 < (int)interval)
          {
            // The interval is in seconds and is scaled to milliseconds before conversion. The
            // product is kept as a DINT, so 40 s gives 40000.
            period = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_TIME(1000 * (int)interval);
            // Environment.TickCount is in milliseconds since system start and wraps to negative
            // after about 24.9 days. The comparison below uses the stored stamp as is.
            currentTime = (long)System.Environment.TickCount;
            // Steps once the stored stamp plus the period has been reached, then stores the
            // current time, so each step starts a new full period. With a period of 5000 and a
            // stamp of 10000, the first step comes at tick 15000.
            if (this.SelectionState.TimeStamp.Ticks + period <= currentTime)
            {
              // Ticks moves to the current time only when a step happens, so a late update steps
              // once rather than making up missed periods.
              stepForward = true;
              this.SelectionState.TimeStamp.Ticks = currentTime;
            }
          }
        }
        else
        {
          // Each operator input is cleared as it is consumed, so one press causes one step. If
          // both inputs are set in the same update, forward wins and backward is dropped, but both
          // are still cleared.
          if (this.BannerInputs.GetAckInput(GlobalContext))
          {
            this.BannerInputs.ClearAckInput(this.Data, GlobalContext);
            stepForward = true;
          }
          if (this.BannerInputs.GetResetInput(GlobalContext))
          {
            this.BannerInputs.ClearResetInput(this.Data, GlobalContext);
            stepBackward = true;
          }
        }
        // Stepping wraps at both ends. With 4 alarms, forward from 3 goes to 0 and backward from 0
        // goes to 3.
        if (stepForward)
        {
          // Example with one alarm: rowCount - 1 is 0, so forward keeps the index at 0, and
          // backward from 0 also gives 0.
          if (this.SelectionState.TimeStamp.Seconds == rowCount - 1)
            this.SelectionState.TimeStamp.Seconds = 0;
          else
            this.SelectionState.TimeStamp.Seconds = this.SelectionState.TimeStamp.Seconds + 1;
        }
        else if (stepBackward)
        {
          if (this.SelectionState.TimeStamp.Seconds == 0)
            this.SelectionState.TimeStamp.Seconds = rowCount - 1;
          else
            this.SelectionState.TimeStamp.Seconds = this.SelectionState.TimeStamp.Seconds - 1;
        }
      }
      // The selected banner index is pushed to the row list on every update, including when
      // nothing stepped, so the visible alarm always follows SelectionState.vfx.vfz.
      this.Rows.__setFirstVisibleRow2(this.SelectionState.TimeStamp.Seconds, GlobalContext);
      // The first visible row and the vertical offset get the same index, so both follow the one
      // selected alarm.
      this.Rows.SetVerticalOffset(this.SelectionState.TimeStamp.Seconds, GlobalContext);
      // The silence output is set only when more than one alarm is listed, that is, when there is
      // something to step through.
      this.BannerInputs.SetSilenceOutput(1 < rowCount, this.Data, GlobalContext);
      this.IsLocked = false;
      // Without this global flag the runtime is not told of a change, and IsLocked stays false.
      if (!gc.Visuelembase.Commands.IsRunning)
        return;
      // These call parameters are set before each ElementCall so the runtime receives them
      // together with this element.
      this.CallData.FlagShortA = 2;
      // The call type comes from the shared AlarmTableCallCodes, whose constructor sets uzx to 18.
      this.CallData.CallType = gc.Visuelemsalarm.AlarmTableCallCodes.uzx;
      // GetComplexCall returns ComplexElementCall as SetValuesGeneric set it. CallData is passed
      // to the call, and its Timestamp is read right after it.
      this.GetComplexCall(GlobalContext).ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this, this.Visualisation, (object) this.CallData, (IGlobalContext) GlobalContext);
      // The runtime is notified only when the timestamp returned by the call differs from the
      // stored Offset. Offset keeps the low 32 bits, so a 32-bit timestamp can be compared with it
      // directly.
      if (this.Offset == this.CallData.Timestamp)
        return;
      // The mask keeps the low 32 bits as an unsigned value, so the stored Offset is never
      // negative.
      this.Offset = (long) this.CallData.Timestamp & (long) uint.MaxValue;
      // ModeCode 1 together with IsLocked marks that the shown alarm has changed for this update.
      // IsLocked is cleared again at the start of the next notification step.
      this.ModeCode = (short) 1;
      this.IsLocked = true;
    }

    public override void OnDetached(IGlobalContext GlobalContext)
    {
      // No cleanup is done on detach, and the bindings stay as they are.
      return;
    }

    public override bool IsRowVisible(short index, IGlobalContext GlobalContext)
    {
      bool flag = false;
      // Reads back the flag that SetRowActive writes for the same index.
      flag = this.Columns.Items[(int)index].GetCellVisibility(GlobalContext);
      return flag;
    }

    public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots CreateRowElement(short index, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
      // The ChildSlots created on the line above is replaced at once by a deep copy of the item's
      // scrolled element, so the caller gets an object of its own.
      slots = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)this.Columns.Items[(int)index].CreateScrolledElement(GlobalContext).__getDeepCopy(GlobalContext);
      return slots;
    }

    public override bool HasPendingRedraw(IGlobalContext GlobalContext)
    {
      bool result = false;
      // The answer comes straight from the online variable's ReadIsTrue.
      result = this.VariableElement.ReadIsTrue(GlobalContext);
      return result;
    }

    /// <summary>
    /// The value is truncated to its low 32 bits and read as unsigned. For example, -1 becomes
    /// 4294967295.
    /// </summary>
    public override long GetPlaceholderValue(short index, long value, IGlobalContext GlobalContext)
    {
      long num = 0L;
      num = (long) (uint) value;
      return num;
    }

    public override short GetColumnWidth(short index, IGlobalContext GlobalContext)
    {
      short num = 0;
      // Width2 is the column item's own value, set through its SetValueGeneric key "width" or
      // copied by __MOVE.
      num = this.Columns.Items[(int)index].Width2;
      return num;
    }

    public override bool IsEditing(IGlobalContext GlobalContext)
    {
      // Always answers false.
      bool result = false;
      return result;
    }

    public override short GetFirstRow(short index, IGlobalContext GlobalContext)
    {
      short num = 0;
      // Returns the column item's TextAlignment2 as is.
      num = this.Columns.Items[(int)index].TextAlignment2;
      return num;
    }

    public override short GetRowState(short index, IGlobalContext GlobalContext)
    {
      short num = 0;
      // Returns the column item's DataType2, which AlarmListItem.SetValueGeneric sets under the
      // key "datatype".
      num = this.Columns.Items[(int)index].DataType2;
      return num;
    }

    public override PELTELOR.ElreVia.VisuGenerated.IComplexElementCall GetComplexCall(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.VisuGenerated.IComplexElementCall complexElementCall = (PELTELOR.ElreVia.VisuGenerated.IComplexElementCall)null;
      PELTELOR.ElreVia.VisuGenerated.IComplexElementCall elementCall = (PELTELOR.ElreVia.VisuGenerated.IComplexElementCall)null;
      elementCall = this.ComplexElementCall;
      complexElementCall = elementCall;
      return complexElementCall;
    }

    public override short GetSelectedRow(IGlobalContext GlobalContext)
    {
      short num = 0;
      // Returns Columns.SelectedIndex unchanged.
      short selected = this.Columns.SelectedIndex;
      num = selected;
      return num;
    }

    public override short GetAlarmCount(IGlobalContext GlobalContext)
    {
      short num = 0;
      // Always 0, whatever row count OnAfterUpdate reads.
      short count = 0;
      num = count;
      return num;
    }

    public override bool IsRowSelected(short index, bool selected, IGlobalContext GlobalContext)
    {
      int num = 0;
      // Writes the flag that CanSelectRow reads back for the same index, and always answers false.
      this.Columns.Items[(int)index].IsSelected = selected;
      return num != 0;
    }

    public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetCaption3(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext gc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
      // The translated text is moved into a fresh string and then into the result, so the caller
      // gets a new __IecString object rather than AlarmState's.
      text.__MOVE(gc.Visuelembase.Translate(this.AlarmState.Data.PrimaryText, GlobalContext));
      result.__MOVE(text);
      return result;
    }

    public override long ComputeOffset(short index, long value, IGlobalContext GlobalContext)
    {
      long num = 0L;
      // Applies the same truncation as GetPlaceholderValue: 4294967296 becomes 0, and 4294967297
      // becomes 1.
      num = (long) (uint) value;
      return num;
    }

    public override bool NeedsLayout(IGlobalContext GlobalContext)
    {
      // Always answers false.
      bool result = false;
      return result;
    }

    public override bool SetRowsVisible(bool value, IGlobalContext GlobalContext)
    {
      // Always answers false, and the visibility of the rows is not changed.
      int num = 0;
      return num != 0;
    }

    public override char[] GetEmptyText(short index, IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext gc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      // Returns a null array whatever index is given. The overload without an index returns the
      // variable's text instead.
      char[] chArray = (char[])null;
      return chArray;
    }

    public override void OnLoaded(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext gc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      // Prepared-value use is switched on only for inputs that exist. Inputs that
      // CreateAnimationInstances did not create stay equal to the shared null marker.
      if (gc.Visuelembase.Constants2.NullObject != (object)this.BannerInputs.AckInput)
        this.BannerInputs.AckInput.SetUsePreparedValue(true, GlobalContext);
      if (gc.Visuelembase.Constants2.NullObject != (object)this.BannerInputs.ResetInput)
        this.BannerInputs.ResetInput.SetUsePreparedValue(true, GlobalContext);
      return;
    }

    public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetEmptyText(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString iecString = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)null;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text;
      // Returns the online variable's string value as given, without translation, unlike
      // GetCaption3 and GetDisplayText.
      text = this.VariableElement.GetStringValue(GlobalContext);
      iecString = text;
      return iecString;
    }

    public override short GetSortOrder(IGlobalContext GlobalContext)
    {
      short num = 0;
      // Always 0.
      short order = 0;
      num = order;
      return num;
    }

    public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableModel GetCurrentItem(IGlobalContext GlobalContext)
    {
      // Always null, so callers receive no current item.
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableModel model = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableModel)null;
      return model;
    }

    public override long GetCursorFlags(IGlobalContext GlobalContext)
    {
      long result = 0L;
      long flags = 0L;
      // Always 0. The mask keeps the same low-32-bit form as GetPlaceholderValue.
      result = flags & (long) uint.MaxValue;
      return result;
    }

    public override void OnScrollChanged(int offset, IGlobalContext GlobalContext)
    {
      return;
    }

    public override void Deactivate(IGlobalContext GlobalContext)
    {
      // Nothing is released on deactivate. The members stay as they are until the next Activate.
      return;
    }

    public override bool IsScrolling(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext gc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      bool result = false;
      // This returns true whenever a column list exists, whatever the scroll state.
      result = (object)this.Columns.Items != gc.Visuelembase.Constants2.NullObject;
      return result;
    }

    public override bool IsRowVisible(short index, short x, IGlobalContext GlobalContext)
    {
      bool flag = false;
      // Asks the column item whether x lies within its bounds. The overload without x reads a
      // visibility flag instead.
      flag = this.Columns.Items[(int)index].IsWithinBounds(x, GlobalContext);
      return flag;
    }

    public override bool HasPendingAck(IGlobalContext GlobalContext)
    {
      // Always answers false.
      bool result = false;
      return result;
    }

    public override void OnFocusChanged(short target, short source, IGlobalContext GlobalContext)
    {
      // The target slot gets its own copy of the source item, so later changes to one do not
      // affect the other. Both indices must be within Items.
      this.Columns.Items[(int)target] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmListItem)this.Columns.Items[(int)source].__getDeepCopy(GlobalContext);
      return;
    }

    public override short GetRowHeight(short index, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots, short top, short rowHeight, short rowCount, BoolWrapper changed, IGlobalContext GlobalContext)
    {
      short num = 0;
      // Passes IsFiltered, the slots, top, row height, row count and the changed flag through to
      // LayoutRows, and returns the height it gives.
      num = this.Columns.Items[(int)index].LayoutRows(this.IsFiltered(GlobalContext), slots, top, rowHeight, rowCount, changed, GlobalContext);
      return num;
    }

    public override bool CanSelectRow(short index, IGlobalContext GlobalContext)
    {
      bool flag = false;
      flag = this.Columns.Items[(int)index].IsSelected;
      return flag;
    }

    public override long GetFlags(IGlobalContext GlobalContext)
    {
      long result = 0L;
      long flags = 0L;
      result = flags & (long) uint.MaxValue;
      return result;
    }

    public override bool NeedsRedraw(IGlobalContext GlobalContext)
    {
      bool result = false;
      // Reads the variable through ReadBool, whereas HasPendingRedraw uses ReadIsTrue.
      result = this.VariableElement.ReadBool(GlobalContext);
      return result;
    }

    public override bool IsRowVisible3(short index, IGlobalContext GlobalContext)
    {
      // Always answers false, whatever the index.
      int num = 0;
      return num != 0;
    }

    public override bool HasRowSelection(short index, IGlobalContext GlobalContext)
    {
      // Always answers false, whatever the index.
      int num = 0;
      return num != 0;
    }

    public override long ComputeSeed(IGlobalContext GlobalContext)
    {
      long num = 0L;
      // Always 0.
      num = 0L;
      return num;
    }

    public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetDisplayText(IGlobalContext GlobalContext)
    {
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext gc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
      // Follows the same steps as GetCaption3 but translates SecondaryText.
      text.__MOVE(gc.Visuelembase.Translate(this.AlarmState.Data.SecondaryText, GlobalContext));
      result.__MOVE(text);
      return result;
    }
  }
}
