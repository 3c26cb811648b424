/*
 * Holds the alarm table's text settings and a set of per-column character buffers, all built in
 * one pass by __Init from the global context. The constructor allocates nothing, so the object
 * cannot be used until __Init has run. Calling __Init again replaces every buffer, formatter and
 * array with a fresh instance and drops whatever they held. The fields are public and are read and
 * written directly from outside; nothing here synchronises them or checks their sizes. The date
 * and time pattern strings are kept beside the formatter objects, not passed into them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager {
	using PELTELOR.ElreVia.ConvertedIECCode;
public partial class AlarmTextTable {
  /// <summary>
  /// Date pattern that __Init sets to two-digit day, two-digit month and four-digit year, separated
  /// by dots.
  /// </summary>
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DateFormat;
  /// <summary>
  /// Time pattern with hours, minutes and seconds, each two digits wide and separated by colons.
  /// </summary>
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TimeFormat;
  /// <summary>
  /// Both formatters are built from the global context alone, so neither constructor call receives
  /// DateFormat or TimeFormat.
  /// </summary>
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.DateFormatter DateFormatter;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.TimeFormatter TimeFormatter;
  /// <summary>
  /// Format specifier set, created in __Init from the same global context as the formatters.
  /// </summary>
  public FormatSpecifiers FormatSet;
  /// <summary>
  /// Both names are stored exactly as written in __Init, and AlarmStatusTypeName begins with the
  /// AlarmManagerName text followed by a dot.
  /// </summary>
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString AlarmStatusTypeName;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString AlarmManagerName;
  /// <summary>
  /// The column buffers come in lettered variants for each column kind. Id, time, text, state,
  /// value and limit have four each (A to D). Group, class, ack time, ack user, comment and zone
  /// have three each (A to C). Unit has two (A and B). Each is a separate CharBufferString whose
  /// two numeric arguments are set in __Init.
  /// </summary>
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmIdColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmIdColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmIdColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmIdColumnD;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString TimeColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString TimeColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString TimeColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString TimeColumnD;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString TextColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString TextColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString TextColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString TextColumnD;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString StateColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString StateColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString StateColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString StateColumnD;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString GroupColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString GroupColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString GroupColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ClassColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ClassColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ClassColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AckTimeColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AckTimeColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AckTimeColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AckUserColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AckUserColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AckUserColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ValueColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ValueColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ValueColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ValueColumnD;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString UnitColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString UnitColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString LimitColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString LimitColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString LimitColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString LimitColumnD;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString CommentColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString CommentColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString CommentColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ZoneColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ZoneColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ZoneColumnC;
  /// <summary>
  /// These four arrays are separate from the lettered fields above: StateColumns and StateColumnA
  /// to StateColumnD, for example, are not the same storage.
  /// </summary>
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] SeverityColumns;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] StateColumns;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] TimeColumns;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] TextColumns;
  /// <summary>
  /// Created last among the objects in __Init, from the global context only; it receives no
  /// reference to this table.
  /// </summary>
  public Ucu Tracker;
  /// <summary>
  /// Starts false after every __Init call, including a repeated one.
  /// </summary>
  public bool IsDirty;
  /// <summary>
  /// The constructor leaves every field null. __Init must run before any field is read.
  /// </summary>
  public AlarmTextTable(IGlobalContext GlobalContext) {}

  /// <summary>
  /// Builds every field in a fixed order. The order is: the pattern strings, the formatters and
  /// specifier set, the names, the buffers whose second argument is 16, those whose second argument
  /// is 17, the four arrays, then the tracker and the flag. A second call has no guard and simply
  /// replaces each object.
  /// </summary>
  public void __Init( IGlobalContext GlobalContext)
  {
// GlobalContext must be a __GlobalContext, or this cast throws before any field is set and leaves
// the whole table null.
__GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  // Day and month are zero-padded to two digits and the year is written with four, so every date
  // renders at the same width.
  DateFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("dd.MM.yyyy");
  // HH is the 24-hour hour, so a time prints as 14:05:09, not 02:05:09.
  TimeFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("HH:mm:ss");
  // The formatter objects are created before the buffers, so they exist even if a later
  // constructor call throws.
  DateFormatter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.DateFormatter(GlobalContext);
  TimeFormatter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.TimeFormatter(GlobalContext);
  FormatSet = new FormatSpecifiers(GlobalContext);
  // These are literal values; changing them here changes only what is stored in these two fields.
  AlarmStatusTypeName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("AlarmManager.TL_AlarmStatus");
  AlarmManagerName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("AlarmManager");
  // The second argument, 16 or 17, matches the one used for the plain and the Alt format buffers.
  AlarmIdColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(5, 16L, GlobalContext);
  // Within each column kind the first argument varies per letter while the second stays the same;
  // the id column uses 5, 7, 11 and 8 for A to D.
  AlarmIdColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(7, 16L, GlobalContext);
  AlarmIdColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(11, 16L, GlobalContext);
  AlarmIdColumnD = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(8, 16L, GlobalContext);
  TimeColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(5, 16L, GlobalContext);
  TimeColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(7, 16L, GlobalContext);
  TimeColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6, 16L, GlobalContext);
  TimeColumnD = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(8, 16L, GlobalContext);
  TextColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(11, 16L, GlobalContext);
  TextColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(13, 16L, GlobalContext);
  TextColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(9, 16L, GlobalContext);
  TextColumnD = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(11, 16L, GlobalContext);
  StateColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6, 16L, GlobalContext);
  StateColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(8, 16L, GlobalContext);
  StateColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(8, 16L, GlobalContext);
  StateColumnD = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(13, 16L, GlobalContext);
  GroupColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(14, 16L, GlobalContext);
  GroupColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(13, 16L, GlobalContext);
  GroupColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(14, 16L, GlobalContext);
  ClassColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6, 16L, GlobalContext);
  ClassColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(7, 16L, GlobalContext);
  ClassColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6, 16L, GlobalContext);
  // From here on every buffer gets 17 as its second argument instead of 16. That covers the ack
  // time, ack user, value, unit, limit, comment and zone columns.
  AckTimeColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(10, 17L, GlobalContext);
  AckTimeColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(14, 17L, GlobalContext);
  AckTimeColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(22, 17L, GlobalContext);
  AckUserColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(16, 17L, GlobalContext);
  AckUserColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(10, 17L, GlobalContext);
  AckUserColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(14, 17L, GlobalContext);
  ValueColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(12, 17L, GlobalContext);
  ValueColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(16, 17L, GlobalContext);
  ValueColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(22, 17L, GlobalContext);
  ValueColumnD = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(26, 17L, GlobalContext);
  UnitColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(18, 17L, GlobalContext);
  UnitColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(22, 17L, GlobalContext);
  LimitColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(12, 17L, GlobalContext);
  LimitColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(16, 17L, GlobalContext);
  LimitColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(16, 17L, GlobalContext);
  LimitColumnD = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(26, 17L, GlobalContext);
  // The comment buffers take the largest first arguments in the table: 28, 26 and 28.
  CommentColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(28, 17L, GlobalContext);
  CommentColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(26, 17L, GlobalContext);
  CommentColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(28, 17L, GlobalContext);
  ZoneColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(12, 17L, GlobalContext);
  ZoneColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(14, 17L, GlobalContext);
  ZoneColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(12, 17L, GlobalContext);
  // Each of the four column arrays is created with 13 entries.
  SeverityColumns = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_55(
    new int[] {13},

  GlobalContext);
  // Each array comes from its own __CREATE_55 call, so the four arrays never share storage even
  // though they are built with identical arguments.
  StateColumns = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_55(
    new int[] {13},

  GlobalContext);
  TimeColumns = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_55(
    new int[] {13},

  GlobalContext);
  TextColumns = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_55(
    new int[] {13},

  GlobalContext);
  // The tracker is given only the global context, so this call does not link it to any of the
  // buffers above.
  Tracker = new Ucu(GlobalContext);
  // The flag is cleared last, so after __Init returns the table reports no pending change. A
  // repeated __Init also clears a flag that was set since the previous call.
  IsDirty = (bool) false;
  }
}
}
