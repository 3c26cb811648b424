/*
 * Extends the DateTimeElement4 date-time element with a numeric range object (Format) and an input
 * handler, and routes configuration, cloning and input through them. The constructor calls
 * Activate, which runs __init, so both members get their defaults right after the base is built,
 * and every later Activate resets them. CreateAnimationInstances builds the TimeSource and Parent
 * objects. SetValuesGeneric then writes table entries into those objects, into Format,
 * InputHandler, BackupSettings and Position. Initialize hands Format to the base layout, and
 * HandleInput consults InputHandler on every event. __getDeepCopy and __MOVE carry this state into
 * another instance.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
  using System;
  using PELTELOR.ElreVia.VisuGenerated;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
  
  /// <summary>
  /// Element that copies its state to other instances and takes configuration from a table of
  /// numeric keys. Mouse events go to InputHandler; all other input uses the base handling.
  /// </summary>
  public class DateTimeElement3 : DateTimeElement4, IVisualElementIECGenericAccess
  {
    /// <summary>
    /// Created in __init and replaced with a new RangeBounds each time Activate runs.
    /// SetValuesGeneric writes its Minimum and Maximum, and Initialize passes it to the base
    /// layout. __MOVE gives a copy its own object from __getDeepCopy instead of assigning this one.
    /// </summary>
    public RangeBounds Format = null;
    /// <summary>
    /// HandleInput compares it with the NullObject constant before dispatching mouse events. Unlike
    /// Format, __MOVE assigns it directly instead of going through __getDeepCopy.
    /// </summary>
    public visuinputs.VisuFbInputBase InputHandler = null;
  
    // Local Fields
    protected System.Int64 ErrorCode7 = 0;
    /// <summary>
    /// Keeps its declared text until SetErrorText is called. Any string, including null, is stored
    /// as given.
    /// </summary>
    protected System.String ErrorText = "???";
  
    /// <summary>
    /// Activate is overridden below to run __init, so Format and InputHandler are assigned once the
    /// base constructor returns. The field initializers have already run before that point.
    /// </summary>
    public DateTimeElement3(IGlobalContext GlobalContext)
      : base (GlobalContext)
    {
      // Runs after the base constructor and after the field initializers above, so the nulls given
      // to Format and InputHandler at declaration last only until this call. The override below
      // ignores both boolean arguments, and its false result is discarded here.
      Activate(false, false, GlobalContext);
    }
    
    /// <summary>
    /// The base __init runs first so inherited members exist before this level assigns its own.
    /// InputHandler starts as the default touch input until a configuration table replaces it.
    /// </summary>
    public override void __init(IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      // The cast to the concrete __GlobalContext is needed to reach the Visuinputs group. A
      // context of any other IGlobalContext type makes this line throw InvalidCastException after
      // the base __init has already run, so neither Format nor InputHandler is assigned.
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      // A new RangeBounds is built on every call, so each Activate discards the Minimum and
      // Maximum that SetValuesGeneric wrote into the previous one. For example, if
      // SetValuesGeneric sets Minimum to 5 and Activate runs later, Format is a fresh object whose
      // bounds are whatever the RangeBounds constructor gives.
      Format = new RangeBounds(GlobalContext);
      // Takes the ToggleElement from the global context. A handler that SetValuesGeneric placed
      // here is therefore lost if Activate runs again afterwards.
      InputHandler = __GLOBAL.Visuinputs.ToggleInputDefinition.ToggleElement;
    }
    
    /// <summary>
    /// A fresh instance is built first, so every member has a valid default. __MOVE then overwrites
    /// those members with this instance's state.
    /// </summary>
    public override object __getDeepCopy(IGlobalContext GlobalContext)
    {
      // Constructing runs Activate and __init on the new instance, so result already has its own
      // Format and InputHandler before anything is copied into it.
      DateTimeElement3 result = new DateTimeElement3(GlobalContext);
      // result is the target and this instance is the source, passed in as obj, so every member
      // read in __MOVE comes from this object.
      result.__MOVE(this, GlobalContext);
      // Returned as object. Callers cast it back, as __MOVE does for each member it clones.
      return result;
    }
    
    /// <summary>
    /// Only some members are cloned through __getDeepCopy: Toggle, Position, Bounds, Style,
    /// DateValue, GridSize, Measurer, Updater, BackupSettings and Format.
    /// </summary>
    public override void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      // A direct cast, so an object that is not a DateTimeElement3 or a subclass throws
      // InvalidCastException before any member is written. A null obj passes the cast and fails
      // with NullReferenceException at the first member read.
      DateTimeElement3 __OBJ = (DateTimeElement3) obj;
      // Plain assignments like this one take __OBJ's value as it stands. Only the members that
      // call __getDeepCopy below get a copy made for this instance. Data is also what HandleInput
      // passes to InputHandler, so a copy hands the handler the same Data as its source.
      Data = __OBJ.Data;
      // Visualisation and Owner, like Data, come straight from __OBJ, so a copy keeps its source's
      // values for all three until something reassigns them.
      Visualisation = __OBJ.Visualisation;
      Owner = __OBJ.Owner;
      // Each cloned member is read from __OBJ and cast back to its declared type. If one of
      // __OBJ's cloned members is null, its __getDeepCopy call throws NullReferenceException. The
      // members written before that line are already overwritten, and those after it keep this
      // instance's old values.
      Toggle = (visuelembase.ElementFlags2) __OBJ.Toggle.__getDeepCopy(GlobalContext);
      StaticStateSet = __OBJ.StaticStateSet;
      IsEnabled = __OBJ.IsEnabled;
      LineWidth = __OBJ.LineWidth;
      // LastIndex is later passed to InputHandler in HandleInput, so a copy dispatches mouse
      // events with the source's index until it is changed.
      LastIndex = __OBJ.LastIndex;
      Position = (visuelembase.ShapePoint) __OBJ.Position.__getDeepCopy(GlobalContext);
      Bounds = (visuelembase.ChildSlots) __OBJ.Bounds.__getDeepCopy(GlobalContext);
      Style = (DateTimeVisu) __OBJ.Style.__getDeepCopy(GlobalContext);
      Calendar = __OBJ.Calendar;
      ClientIndex = __OBJ.ClientIndex;
      StatusCode = __OBJ.StatusCode;
      SecondClientRegistrationState = __OBJ.SecondClientRegistrationState;
      DateValue = (TimeSnapshot) __OBJ.DateValue.__getDeepCopy(GlobalContext);
      IsInitialized = __OBJ.IsInitialized;
      KeyCode = __OBJ.KeyCode;
      GridSize = (RangeBounds) __OBJ.GridSize.__getDeepCopy(GlobalContext);
      CellCount = __OBJ.CellCount;
      RowCount = __OBJ.RowCount;
      ColumnCount = __OBJ.ColumnCount;
      CellHeight = __OBJ.CellHeight;
      ColumnOffset = __OBJ.ColumnOffset;
      CellWidth = __OBJ.CellWidth;
      CellHeight2 = __OBJ.CellHeight2;
      CellWidth2 = __OBJ.CellWidth2;
      // CellGrid, Cells and Snapshots are filled through __ArrayCopy into the arrays this instance
      // already holds. The arrays themselves are not reassigned.
      __ArrayCopy.__MOVE(__OBJ.CellGrid, CellGrid, GlobalContext);
      // Each line of this method writes a different member, so the array fills can sit between
      // plain assignments without one step affecting another.
      __ArrayCopy.__MOVE(__OBJ.Cells, Cells, GlobalContext);
      HeaderOffset = __OBJ.HeaderOffset;
      BodyRowStep = __OBJ.BodyRowStep;
      BodyColumnStep = __OBJ.BodyColumnStep;
      Measurer = (visuelembase.TextMeasurer) __OBJ.Measurer.__getDeepCopy(GlobalContext);
      __ArrayCopy.__MOVE(__OBJ.Snapshots, Snapshots, GlobalContext);
      Updater = (visuelembase.TextFormatter2) __OBJ.Updater.__getDeepCopy(GlobalContext);
      DisplayYear = __OBJ.DisplayYear;
      HasHit = __OBJ.HasHit;
      CachedDate = __OBJ.CachedDate;
      ErrorCode = __OBJ.ErrorCode;
      LeadingSlot = __OBJ.LeadingSlot;
      HighlightRow = __OBJ.HighlightRow;
      HighlightColumn = __OBJ.HighlightColumn;
      // Taken from __OBJ without __getDeepCopy. As a result, a copy of an instance on which
      // CreateAnimationInstances made a TimeSource also has a non-null TimeSource, and the
      // variable-name entry of SetValuesGeneric can apply to the copy.
      TimeSource = __OBJ.TimeSource;
      ChildIndex = __OBJ.ChildIndex;
      BackupSettings = (DateTimeVisu) __OBJ.BackupSettings.__getDeepCopy(GlobalContext);
      // Likewise, a non-null Parent on __OBJ lets the copy take the five Parent entries of
      // SetValuesGeneric without calling CreateAnimationInstances first.
      Parent = __OBJ.Parent;
      // The Format that the copy's constructor built through __init is dropped here. The copy
      // receives the object returned by __OBJ.Format.__getDeepCopy instead.
      Format = (RangeBounds) __OBJ.Format.__getDeepCopy(GlobalContext);
      // Assigned without __getDeepCopy, unlike Format on the line above. After __getDeepCopy, the
      // copy therefore holds the same InputHandler value as its source.
      InputHandler = __OBJ.InputHandler;
    }
    
    /// <summary>
    /// Applies every entry of the table whose key is present. Keys must be boxed Int64 values.
    /// Hashtable compares boxed keys with Equals, so an Int32 key with the same number never
    /// matches.
    /// </summary>
    public virtual void SetValuesGeneric(System.Collections.Hashtable values)
    {
      // Declared as object so each long literal below is boxed once, and the same box is used for
      // both ContainsKey and the indexer.
      System.Object key = null;
      // One variable reused by every block. A block whose key is absent does not touch it, so at
      // any point it holds the value of the last key that was present.
      System.Object val = null;
      // The outer catch is reached only by failures outside the per-key blocks. An example is a
      // null table, where the first ContainsKey throws and the log shows the first key with a null
      // value.
      try
      {
        // Each block below follows the same steps: set key, test ContainsKey, read the value
        // inside its own try, and convert it to the target member's type. Blocks run in the order
        // written, and an absent key skips its block entirely.
        key = 4180920656L;
        // ContainsKey decides presence, so an entry whose value is null still counts as present
        // and reaches the conversion below.
        if (values.ContainsKey(key)) {
          // Each entry has its own try with an empty catch. A bad value for one key leaves only
          // that member unchanged, and the remaining blocks still run.
          try {
            // The conversion splits three ways. A string that parses sets Minimum. A string that
            // does not parse leaves it unchanged without an exception. Any other value goes to
            // Convert.ToInt32, which turns null into 0, so a null entry sets Minimum to 0.
            val = values[key];
            // Strings are parsed with TryParse so that malformed text is skipped without throwing.
            // Other values fall through to Convert.ToInt32.
            if (val is System.String && System.Int32.TryParse((string)val, out int newVal))
              Format.Minimum = newVal;
            else if (!(val is System.String))
              Format.Minimum = Convert.ToInt32(val);
          } catch {}
        }
        // Minimum and Maximum are set separately and are never compared here. A table with 10
        // under the previous key and 5 under this one stores 10 and 5 as given.
        key = 2326914810L;
        if (values.ContainsKey(key)) {
          try {
            // A boxed double goes to Convert.ToInt32, which rounds to the nearest integer with
            // ties to even: 2.5 becomes 2 and 3.5 becomes 4. A boxed true becomes 1. An object
            // that is not convertible throws InvalidCastException, and the catch leaves Maximum
            // unchanged.
            val = values[key];
            // Int32.TryParse uses the integer number style, which allows surrounding white space
            // and a leading sign. Text " 42 " becomes 42, while "4.2" or "1e3" fail and leave
            // Maximum as it was.
            if (val is System.String && System.Int32.TryParse((string)val, out int newVal))
              Format.Maximum = newVal;
            else if (!(val is System.String))
              Format.Maximum = Convert.ToInt32(val);
          } catch {}
        }
        // Only a value that already is a VisuFbInputBase, or a subtype of it, gets through. Text
        // naming a handler fails the cast, and InputHandler keeps its current value.
        key = 2831247615L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            // The direct cast throws for anything that is not a VisuFbInputBase. The handler then
            // stays as it was.
            InputHandler = ((visuinputs.VisuFbInputBase) val);
          } catch {}
        }
        // This is one of the two keys for which CreateAnimationInstances creates TimeSource.
        // Running that method first with the same table gives this block an object to write into.
        key = 1438966082L;
        if (values.ContainsKey(key)) {
          try {
            // A value that is not a string fails the cast, so neither member is written. A null
            // value passes the cast, stores a null variable name and still links visualElement.
            val = values[key];
            // If TimeSource is null, this line throws and the inner catch skips the whole entry.
            // In that case neither variableName nor visualElement is set.
            TimeSource.variableName = ((System.String) val);
            // Links TimeSource back to this element, so it is set together with the variable name
            // and only when that name was assigned.
            TimeSource.visualElement = this;
          } catch {}
        }
        // ChildIndex is an Int16, so only -32768 to 32767 fit. Text "40000" fails TryParse and is
        // ignored quietly. A boxed 40000 makes Convert.ToInt16 throw OverflowException, which the
        // inner catch swallows. Either way ChildIndex keeps its old value.
        key = 1327115062L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              ChildIndex = newVal;
            else if (!(val is System.String))
              ChildIndex = Convert.ToInt16(val);
          } catch {}
        }
        // The cast to string throws for any value that is not a string, such as a boxed number,
        // and FaceName then keeps its previous value. This member has no parsing path.
        key = 3146657282L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            // Every text member is wrapped in a new __IecString, so the table's string object is
            // not stored directly.
            BackupSettings.Element.Base.FaceName = new __IecString((string) val);
          } catch {}
        }
        // From here the blocks walk BackupSettings.Element: Base attributes, then Position, then
        // Appearance. Each path is read again from BackupSettings for every entry. If
        // BackupSettings or a nested part is null, each entry under it fails in its own try and is
        // skipped.
        key = 4199191634L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Element.Base.Height = newVal;
            else if (!(val is System.String))
              BackupSettings.Element.Base.Height = Convert.ToInt16(val);
          } catch {}
        }
        // Base.Style is an Int64, while Appearance.Style further down is an Int16. The same text
        // "70000" is therefore stored here but ignored there.
        key = 210577651L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Element.Base.Style = newVal;
            else if (!(val is System.String))
              BackupSettings.Element.Base.Style = Convert.ToInt64(val);
          } catch {}
        }
        // Weight uses the Int64 path. A boxed UInt64 above the Int64 maximum makes Convert.ToInt64
        // throw, and Weight is left unchanged.
        key = 2453447373L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Element.Base.Weight = newVal;
            else if (!(val is System.String))
              BackupSettings.Element.Base.Weight = Convert.ToInt64(val);
          } catch {}
        }
        // Color takes the number as given. A hex string such as "FF00FF" does not parse under the
        // integer style, so color text must be decimal digits.
        key = 1641947552L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Element.Base.Color = newVal;
            else if (!(val is System.String))
              BackupSettings.Element.Base.Color = Convert.ToInt64(val);
          } catch {}
        }
        // BackupSettings.Element.Position.X and Y are Int64, unlike this element's own Position.X
        // and Y near the end of the method, which are Int16.
        key = 1043453293L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Element.Position.X = newVal;
            else if (!(val is System.String))
              BackupSettings.Element.Position.X = Convert.ToInt64(val);
          } catch {}
        }
        key = 1129062720L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Element.Position.Y = newVal;
            else if (!(val is System.String))
              BackupSettings.Element.Position.Y = Convert.ToInt64(val);
          } catch {}
        }
        // Boolean entries accept only a boxed bool. A string such as "true" or a number such as 1
        // is not converted, and the flag keeps its value with no exception.
        key = 1391030489L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) BackupSettings.Element.Appearance.IsActive = ((System.Boolean) val);
          } catch {}
        }
        // Appearance.Style is the Int16 variant. A boxed 40000 throws OverflowException inside the
        // try and is swallowed. A value of -5 is stored as -5, since nothing checks sign or range.
        key = 3387457475L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Element.Appearance.Style = newVal;
            else if (!(val is System.String))
              BackupSettings.Element.Appearance.Style = Convert.ToInt16(val);
          } catch {}
        }
        // Size and Counter use the Int64 path. A boxed float 7.5f is rounded by Convert.ToInt64 to
        // 8 under ties to even.
        key = 3222059259L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Element.Appearance.Size = newVal;
            else if (!(val is System.String))
              BackupSettings.Element.Appearance.Size = Convert.ToInt64(val);
          } catch {}
        }
        key = 1863992317L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Element.Appearance.Counter = newVal;
            else if (!(val is System.String))
              BackupSettings.Element.Appearance.Counter = Convert.ToInt64(val);
          } catch {}
        }
        // The Layout blocks repeat one pattern for Hours, Minutes, Seconds, DayField and
        // SpinField. Each group has Base attributes first, then IsActive, Style, Ticks, IsLocked,
        // Step, Counter, MinValue, MaxValue and Increment. DayField and SpinField add their own
        // extra members.
        key = 3718275822L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            // The same string rule applies as for the Element face name: a value that is not a
            // string is rejected by the cast, and the Hours face name stays as it was.
            BackupSettings.Layout.Hours.Base.FaceName = new __IecString((string) val);
          } catch {}
        }
        key = 2011906855L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Hours.Base.Height = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Hours.Base.Height = Convert.ToInt16(val);
          } catch {}
        }
        key = 2773985516L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Hours.Base.Style = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Hours.Base.Style = Convert.ToInt64(val);
          } catch {}
        }
        key = 3000927913L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Hours.Base.Weight = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Hours.Base.Weight = Convert.ToInt64(val);
          } catch {}
        }
        key = 3355746751L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Hours.Base.Color = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Hours.Base.Color = Convert.ToInt64(val);
          } catch {}
        }
        // IsActive belongs to the Hours group itself, not to Hours.Base. A bool under this key
        // does not touch the face name or the other Base attributes set above.
        key = 2734035162L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) BackupSettings.Layout.Hours.IsActive = ((System.Boolean) val);
          } catch {}
        }
        key = 972496832L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Hours.Style = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Hours.Style = Convert.ToInt16(val);
          } catch {}
        }
        // Ticks is an Int64. Text "-1" parses and is stored as -1, since no block in this method
        // rejects negative numbers.
        key = 3678825234L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Hours.Ticks = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Hours.Ticks = Convert.ToInt64(val);
          } catch {}
        }
        // A missing key leaves IsLocked as BackupSettings already had it. Only a boxed bool
        // changes it.
        key = 489610619L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) BackupSettings.Layout.Hours.IsLocked = ((System.Boolean) val);
          } catch {}
        }
        key = 4294100482L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Hours.Step = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Hours.Step = Convert.ToInt16(val);
          } catch {}
        }
        key = 2333688196L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Hours.Counter = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Hours.Counter = Convert.ToInt64(val);
          } catch {}
        }
        // MinValue, MaxValue and Increment are stored independently, with no check between them.
        // Entries 0, 23 and 1 are stored as given, and so are values in any other order.
        key = 3746786018L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Hours.MinValue = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Hours.MinValue = Convert.ToInt16(val);
          } catch {}
        }
        key = 4243616999L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Hours.MaxValue = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Hours.MaxValue = Convert.ToInt16(val);
          } catch {}
        }
        // Text "-1" parses to -1 because a leading sign is allowed, so a negative Increment is
        // stored like any other Int16.
        key = 2341894772L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Hours.Increment = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Hours.Increment = Convert.ToInt16(val);
          } catch {}
        }
        // Minutes repeats the Hours set member for member under its own keys. Each block tests one
        // exact key, so an Hours key never updates Minutes.
        key = 3580579922L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            BackupSettings.Layout.Minutes.Base.FaceName = new __IecString((string) val);
          } catch {}
        }
        key = 4149017560L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Minutes.Base.Height = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Minutes.Base.Height = Convert.ToInt16(val);
          } catch {}
        }
        key = 1737006201L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Minutes.Base.Style = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Minutes.Base.Style = Convert.ToInt64(val);
          } catch {}
        }
        key = 2673659548L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Minutes.Base.Weight = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Minutes.Base.Weight = Convert.ToInt64(val);
          } catch {}
        }
        key = 182162730L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Minutes.Base.Color = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Minutes.Base.Color = Convert.ToInt64(val);
          } catch {}
        }
        key = 3141537933L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) BackupSettings.Layout.Minutes.IsActive = ((System.Boolean) val);
          } catch {}
        }
        key = 541138839L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Minutes.Style = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Minutes.Style = Convert.ToInt16(val);
          } catch {}
        }
        key = 784120119L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Minutes.Ticks = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Minutes.Ticks = Convert.ToInt64(val);
          } catch {}
        }
        key = 3757173230L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) BackupSettings.Layout.Minutes.IsLocked = ((System.Boolean) val);
          } catch {}
        }
        key = 1026421399L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Minutes.Step = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Minutes.Step = Convert.ToInt16(val);
          } catch {}
        }
        key = 2795178417L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Minutes.Counter = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Minutes.Counter = Convert.ToInt64(val);
          } catch {}
        }
        key = 90524788L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Minutes.MinValue = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Minutes.MinValue = Convert.ToInt16(val);
          } catch {}
        }
        key = 3846599856L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Minutes.MaxValue = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Minutes.MaxValue = Convert.ToInt16(val);
          } catch {}
        }
        key = 1229541089L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Minutes.Increment = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Minutes.Increment = Convert.ToInt16(val);
          } catch {}
        }
        // Seconds follows the same order again. Each block hard-codes Int16 or Int64, so changing
        // a member's type in one group means changing both the TryParse and the Convert call of
        // that block.
        key = 1584345819L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            BackupSettings.Layout.Seconds.Base.FaceName = new __IecString((string) val);
          } catch {}
        }
        key = 3199292330L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Seconds.Base.Height = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Seconds.Base.Height = Convert.ToInt16(val);
          } catch {}
        }
        key = 4083655583L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Seconds.Base.Style = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Seconds.Base.Style = Convert.ToInt64(val);
          } catch {}
        }
        key = 555623204L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Seconds.Base.Weight = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Seconds.Base.Weight = Convert.ToInt64(val);
          } catch {}
        }
        key = 2654251724L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Seconds.Base.Color = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Seconds.Base.Color = Convert.ToInt64(val);
          } catch {}
        }
        key = 51319430L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) BackupSettings.Layout.Seconds.IsActive = ((System.Boolean) val);
          } catch {}
        }
        key = 2551061916L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Seconds.Style = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Seconds.Style = Convert.ToInt16(val);
          } catch {}
        }
        key = 591837599L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Seconds.Ticks = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Seconds.Ticks = Convert.ToInt64(val);
          } catch {}
        }
        key = 1260312072L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) BackupSettings.Layout.Seconds.IsLocked = ((System.Boolean) val);
          } catch {}
        }
        key = 2848116081L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Seconds.Step = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Seconds.Step = Convert.ToInt16(val);
          } catch {}
        }
        key = 416932873L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Seconds.Counter = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Seconds.Counter = Convert.ToInt64(val);
          } catch {}
        }
        key = 4156704835L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Seconds.MinValue = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Seconds.MinValue = Convert.ToInt16(val);
          } catch {}
        }
        key = 1560901307L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Seconds.MaxValue = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Seconds.MaxValue = Convert.ToInt16(val);
          } catch {}
        }
        key = 3718672647L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Seconds.Increment = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Seconds.Increment = Convert.ToInt16(val);
          } catch {}
        }
        // DayField starts with two members that the time groups lack. IsRepeating only takes a
        // boxed bool.
        key = 1331422853L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) BackupSettings.Layout.DayField.IsRepeating = ((System.Boolean) val);
          } catch {}
        }
        // RepeatCount is stored whether IsRepeating is present, true or false. The two entries do
        // not depend on each other here.
        key = 3562727839L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.DayField.RepeatCount = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.DayField.RepeatCount = Convert.ToInt16(val);
          } catch {}
        }
        key = 195009093L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            BackupSettings.Layout.DayField.Base.FaceName = new __IecString((string) val);
          } catch {}
        }
        key = 2306771476L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.DayField.Base.Height = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.DayField.Base.Height = Convert.ToInt16(val);
          } catch {}
        }
        key = 3833982324L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.DayField.Base.Style = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.DayField.Base.Style = Convert.ToInt64(val);
          } catch {}
        }
        key = 233861750L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.DayField.Base.Weight = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.DayField.Base.Weight = Convert.ToInt64(val);
          } catch {}
        }
        key = 2312561703L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.DayField.Base.Color = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.DayField.Base.Color = Convert.ToInt64(val);
          } catch {}
        }
        key = 2284145438L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) BackupSettings.Layout.DayField.IsActive = ((System.Boolean) val);
          } catch {}
        }
        key = 321143812L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.DayField.Style = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.DayField.Style = Convert.ToInt16(val);
          } catch {}
        }
        key = 2288638967L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.DayField.Ticks = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.DayField.Ticks = Convert.ToInt64(val);
          } catch {}
        }
        key = 1560058083L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) BackupSettings.Layout.DayField.IsLocked = ((System.Boolean) val);
          } catch {}
        }
        key = 3189801882L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.DayField.Step = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.DayField.Step = Convert.ToInt16(val);
          } catch {}
        }
        key = 876066139L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.DayField.Counter = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.DayField.Counter = Convert.ToInt64(val);
          } catch {}
        }
        key = 1663253017L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.DayField.MinValue = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.DayField.MinValue = Convert.ToInt16(val);
          } catch {}
        }
        key = 3592630051L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.DayField.MaxValue = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.DayField.MaxValue = Convert.ToInt16(val);
          } catch {}
        }
        key = 3393470444L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.DayField.Increment = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.DayField.Increment = Convert.ToInt16(val);
          } catch {}
        }
        // SpinField has the shared members first, then IsWrapping, Offset, Timestamp and Divisor,
        // which only this group carries in the table.
        key = 1498543341L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            BackupSettings.Layout.SpinField.Base.FaceName = new __IecString((string) val);
          } catch {}
        }
        key = 1168810596L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.SpinField.Base.Height = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.SpinField.Base.Height = Convert.ToInt16(val);
          } catch {}
        }
        key = 1020922048L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.SpinField.Base.Style = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.SpinField.Base.Style = Convert.ToInt64(val);
          } catch {}
        }
        key = 1564071778L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.SpinField.Base.Weight = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.SpinField.Base.Weight = Convert.ToInt64(val);
          } catch {}
        }
        key = 1367933331L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.SpinField.Base.Color = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.SpinField.Base.Color = Convert.ToInt64(val);
          } catch {}
        }
        key = 2730652250L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) BackupSettings.Layout.SpinField.IsActive = ((System.Boolean) val);
          } catch {}
        }
        key = 969112896L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.SpinField.Style = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.SpinField.Style = Convert.ToInt16(val);
          } catch {}
        }
        key = 1132065561L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.SpinField.Ticks = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.SpinField.Ticks = Convert.ToInt64(val);
          } catch {}
        }
        key = 2225306967L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) BackupSettings.Layout.SpinField.IsLocked = ((System.Boolean) val);
          } catch {}
        }
        key = 1719625262L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.SpinField.Step = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.SpinField.Step = Convert.ToInt16(val);
          } catch {}
        }
        key = 1694371919L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.SpinField.Counter = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.SpinField.Counter = Convert.ToInt64(val);
          } catch {}
        }
        key = 3945917154L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.SpinField.MinValue = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.SpinField.MinValue = Convert.ToInt16(val);
          } catch {}
        }
        key = 4240709223L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.SpinField.MaxValue = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.SpinField.MaxValue = Convert.ToInt16(val);
          } catch {}
        }
        key = 303815256L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.SpinField.Increment = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.SpinField.Increment = Convert.ToInt16(val);
          } catch {}
        }
        key = 3239382866L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) BackupSettings.Layout.SpinField.IsWrapping = ((System.Boolean) val);
          } catch {}
        }
        key = 1511260232L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.SpinField.Offset = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.SpinField.Offset = Convert.ToInt16(val);
          } catch {}
        }
        // Timestamp uses the Int64 path, so text "9223372036854775807" parses. Any larger number
        // fails TryParse and is ignored.
        key = 743103304L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.SpinField.Timestamp = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.SpinField.Timestamp = Convert.ToInt64(val);
          } catch {}
        }
        key = 3614653491L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.SpinField.Divisor = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.SpinField.Divisor = Convert.ToInt16(val);
          } catch {}
        }
        // Layout.Appearance takes the same types as Element.Appearance: IsActive as bool, Style as
        // Int16, and Size and Counter as Int64.
        key = 3551212894L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) BackupSettings.Layout.Appearance.IsActive = ((System.Boolean) val);
          } catch {}
        }
        key = 1219115588L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              BackupSettings.Layout.Appearance.Style = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Appearance.Style = Convert.ToInt16(val);
          } catch {}
        }
        key = 2563800933L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Appearance.Size = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Appearance.Size = Convert.ToInt64(val);
          } catch {}
        }
        key = 2029330809L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int64.TryParse((string)val, out long newVal))
              BackupSettings.Layout.Appearance.Counter = newVal;
            else if (!(val is System.String))
              BackupSettings.Layout.Appearance.Counter = Convert.ToInt64(val);
          } catch {}
        }
        key = 2880254039L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            // Parent must already exist. Otherwise the NullReferenceException is swallowed and the
            // flag is not applied. The same holds for the next four Parent entries.
            if (val is System.Boolean) Parent.Source.IsEnabled = ((System.Boolean) val);
          } catch {}
        }
        key = 2496894244L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) Parent.Source.IsFocused = ((System.Boolean) val);
          } catch {}
        }
        key = 2032199554L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) Parent.Source.IsVisible = ((System.Boolean) val);
          } catch {}
        }
        key = 684573748L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.Boolean) Parent.Source.IsLocked = ((System.Boolean) val);
          } catch {}
        }
        // ChangeMask is an Int32 held on Parent itself, not on Parent.Source.
        // CreateAnimationInstances creates Parent for this key as well.
        key = 1992176533L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int32.TryParse((string)val, out int newVal))
              Parent.ChangeMask = newVal;
            else if (!(val is System.String))
              Parent.ChangeMask = Convert.ToInt32(val);
          } catch {}
        }
        // Position here is this element's own ShapePoint, which __MOVE clones. Its X, Y and Extra
        // members are Int16, so text "1200" is stored but "40000" is skipped.
        key = 1649127785L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              Position.X = newVal;
            else if (!(val is System.String))
              Position.X = Convert.ToInt16(val);
          } catch {}
        }
        key = 357335551L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              Position.Y = newVal;
            else if (!(val is System.String))
              Position.Y = Convert.ToInt16(val);
          } catch {}
        }
        // Extra1 to Extra3 use the same Int16 parse-or-convert path as X and Y.
        key = 2422045748L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              Position.Extra1 = newVal;
            else if (!(val is System.String))
              Position.Extra1 = Convert.ToInt16(val);
          } catch {}
        }
        key = 2134141914L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              Position.Extra2 = newVal;
            else if (!(val is System.String))
              Position.Extra2 = Convert.ToInt16(val);
          } catch {}
        }
        key = 3719097617L;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            if (val is System.String && System.Int16.TryParse((string)val, out short newVal))
              Position.Extra3 = newVal;
            else if (!(val is System.String))
              Position.Extra3 = Convert.ToInt16(val);
          } catch {}
        }
        // This literal has no L suffix, but it is too large for int or uint, so C# types it as
        // long and the boxed key is an Int64 like the others.
        key = 9223372036854775793;
        if (values.ContainsKey(key)) {
          try {
            val = values[key];
            // Processed last, so this assignment overrides the earlier InputHandler key whenever
            // both are in the table.
            InputHandler = ((visuinputs.VisuFbInputBase) val);
          } catch {}
        }
      }
      catch (System.Exception ex)
      {
        // Logs the key and value that were current when the exception escaped. The key identifies
        // the last entry attempted.
        System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + val);
        // The exception is not rethrown. The caller gets no sign of the failure, and the members
        // set before it keep their new values.
        System.Console.WriteLine(ex.StackTrace);
      }
    }

    /// <summary>
    /// Creates fresh TimeSource or Parent objects for each listed key that is present. Call this
    /// before SetValuesGeneric so the nested assignments there have a target.
    /// </summary>
    public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
    {
      System.Object key = null;
      // Creation order matters only within the same field, where a later key replaces an object
      // made by an earlier one. For example, a table with both TimeSource keys builds two
      // OnlineVariableElement objects and keeps the second.
      try
      {
        // Presence alone triggers creation. The value under the key is not read here, so even a
        // null or wrongly typed value causes TimeSource to be replaced.
        key = 1438966082L;
        if (values.ContainsKey(key)) {
          // Any existing TimeSource is replaced, including one whose variable name and
          // visualElement were set by an earlier SetValuesGeneric. Calling this method afterwards
          // therefore discards those settings.
          TimeSource = new visuelembase.OnlineVariableElement(GlobalContext);
        }
        // This key also creates TimeSource, although no entry in SetValuesGeneric assigns anything
        // under it.
        key = 1601422546L;
        if (values.ContainsKey(key)) {
          TimeSource = new visuelembase.OnlineVariableElement(GlobalContext);
        }
        // Each of the five Parent keys builds a new DualElement. With all five present, Parent is
        // built five times and only the last object remains, so all five Parent entries in
        // SetValuesGeneric then write into that one object.
        key = 2880254039L;
        if (values.ContainsKey(key)) {
          Parent = new visuelembase.DualElement(GlobalContext);
        }
        key = 2496894244L;
        if (values.ContainsKey(key)) {
          Parent = new visuelembase.DualElement(GlobalContext);
        }
        key = 2032199554L;
        if (values.ContainsKey(key)) {
          Parent = new visuelembase.DualElement(GlobalContext);
        }
        key = 684573748L;
        if (values.ContainsKey(key)) {
          Parent = new visuelembase.DualElement(GlobalContext);
        }
        key = 1992176533L;
        if (values.ContainsKey(key)) {
          Parent = new visuelembase.DualElement(GlobalContext);
        }
      }
      catch (System.Exception ex)
      {
        // A failure here, for example a null table failing at the first ContainsKey, is printed
        // and swallowed. TimeSource and Parent stay as they were for every key not yet reached.
        System.Console.WriteLine(ex.StackTrace);
      }
    }

    /// <summary>
    /// The try block is empty, so this method currently has no effect for any table.
    /// </summary>
    public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
    {
      System.Object key = null;
      try
      {
      }
      catch (System.Exception ex)
      {
        System.Console.WriteLine(ex.StackTrace);
      }
    }

    /// <summary>
    /// Stores the code only. Nothing in this class reads ErrorCode7 afterwards.
    /// </summary>
    public void SetErrorState(System.Int64 dwError)
    {
      ErrorCode7 = dwError;
    }
    
    /// <summary>
    /// Replaces the text that ErrorText was declared with. A null argument is stored as null.
    /// </summary>
    public void SetErrorText(System.String stError)
    {
      ErrorText = stError;
    }
    
    /// <summary>
    /// Ignores dtl and baj and always returns false. It re-runs __init, which replaces Format with
    /// a new RangeBounds and resets InputHandler to the default touch input.
    /// </summary>
    public override System.Boolean Activate(System.Boolean dtl, System.Boolean baj, IGlobalContext GlobalContext)
    {
      // This is a virtual call, so a subclass that overrides __init has its own initialisation run
      // too, each time Activate is called and during construction.
      __init(GlobalContext);
      System.Boolean result = false;
      return result;
    }
    
    /// <summary>
    /// SetLayout receives Format before the visualisation is attached, so the range is in place
    /// when the base attaches. Always returns false, whatever the base calls do.
    /// </summary>
    public override System.Boolean Initialize(IVisualisationIEC adv, IGlobalContext GlobalContext)
    {
      System.Boolean result = false;
      // Called on base rather than through virtual dispatch, so a subclass that overrides
      // SetLayout does not intercept this step. Format is passed as it is at this moment,
      // including bounds set by SetValuesGeneric.
      base.SetLayout(Format, GlobalContext);
      base.AttachVisualisation(adv, GlobalContext);
      return result;
    }
    
    /// <summary>
    /// Only mouse-source events go to InputHandler, and only when it is not the NoInput constant.
    /// Every other event uses the base handling.
    /// </summary>
    public override System.Boolean HandleInput(IVisuStructEvent vk, IGlobalContext GlobalContext)
    {
      // The cast is needed to read Constants2 from the concrete global context. Any other
      // IGlobalContext implementation throws InvalidCastException here, before the event is
      // examined.
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      System.Boolean result = false;
      // The (object) cast forces a reference comparison against NoInput, so no overloaded equality
      // operator is involved.
      if ((object) InputHandler != __GLOBAL.Visuelembase.Constants2.NullObject && ((cmpvisuhandler.VisuEvent) vk).Source == __GLOBAL.Visuelembase.Constants2.InputSource)
      {
        // The handler receives Data, this element and LastIndex, and its return value is passed
        // back unchanged as the result.
        result = InputHandler.DispatchMouseEvent((cmpvisuhandler.VisuEvent)vk, Data, this, LastIndex, GlobalContext);
        // Returning here means the base handling never sees a dispatched mouse event, even when
        // the handler returns false.
        return result;
      }
      else
      {
        // Reached when InputHandler is the NullObject constant or the event source differs. In the
        // first case the condition short-circuits, so the event is cast to VisuEvent only here,
        // and an event of another type throws InvalidCastException.
        result = base.HandleInput((cmpvisuhandler.VisuEvent)vk, GlobalContext);
        return result;
      }
    }
    
    /// <summary>
    /// Intentionally left without actions. Deactivating leaves all state in place.
    /// </summary>
    public override void Deactivate(IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// Always reports false and releases nothing at this level.
    /// </summary>
    public override System.Boolean ReleaseSlots(System.Boolean baj, IGlobalContext GlobalContext)
    {
      // base.ReleaseSlots is not called, so nothing the base might release is released through
      // this override.
      System.Boolean result = false;
      return result;
    }

    /// <summary>
    /// The base update runs, but its result is discarded. This override always returns false.
    /// </summary>
    public override System.Boolean Update(IGlobalContext GlobalContext)
    {
      System.Boolean result = false;
      base.Update(GlobalContext);
      return result;
    }
  }
}
