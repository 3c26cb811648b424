namespace PELTELOR.ElreVia.STEditor
{
  using System;
  using PELTELOR.ElreVia.Core;

  /// <summary>
  /// Abstract with a protected constructor, so it is never instantiated directly; it only groups
  /// the editor and diff-viewer identifiers.
  /// </summary>
  abstract class Common{

    protected Common(){ }

    /// <summary>
    /// These values are looked up by identity, so changing any digit breaks registration and lookup
    /// of the matching editor. Letter case in the strings does not matter to Guid parsing.
    /// </summary>
    public static readonly Guid GUID_POUEDITOR = new Guid("{2901B2C5-E7FE-4c1d-942A-14B41ED5B3F3}");
    public static readonly Guid GUID_ACTIONEDITOR = new Guid("{CDE46CD3-C5A2-409d-91CE-5E74D22F761A}"); // action editor
    public static readonly Guid GUID_METHODEDITOR = new Guid("{004DCB39-E930-417e-A3A3-560DDF29907C}"); // method editor
    public static readonly Guid GUID_IECTEXTEDITOR = new Guid("{92EABB95-1C9A-4b26-9012-3D9E8A470BE5}"); // iect editor
    public static readonly Guid GUID_PROPERTYACCESSOREDITOR = new Guid("{b6fb6fda-a458-444f-90cb-87b48fe9bade}"); // property accessor editor
    public static readonly Guid GUID_TRANSITIONEDITOR = new Guid("{8BA0AB49-7356-4680-9A53-1440E4791B04}"); // transition editor
    /// <summary>
    /// Each editor kind has its own embedded diff-viewer identifier, distinct from the editor's.
    /// </summary>
    public static readonly Guid GUID_POUEMBEDDEDDIFFVIEWER = new Guid("{5D7540D9-C9D7-42bb-839D-2F5572EB9889}");
    public static readonly Guid GUID_ACTIONEMBEDDEDDIFFVIEWER = new Guid("{A126F9C1-DBDB-44a6-883B-E40B13E727EB}");  // action embedded diff viewer editor
    public static readonly Guid GUID_METHODEMBEDDEDDIFFVIEWER = new Guid("{5528E8DC-07D5-49e0-8102-7B034410D973}"); // method embedded diff viewer editor
    public static readonly Guid GUID_IECEMBEDDEDDIFFVIEWER = new Guid("{CFE9061F-18DB-4df0-AE74-B876E42E3108}"); // iect embedded diff viewer editor
    public static readonly Guid GUID_PROPERTYACCESSOREMBEDDEDDIFFVIEWER = new Guid("{A805B1F1-583B-4b2b-A61F-C70CCF7A4086}"); // property accssor embedded diff viewer editor
    public static readonly Guid GUID_TRANSITIONEMBEDDEDDIFFVIEWER = new Guid("{DB2373D1-8B63-4a41-B9F1-460A8EF7F7E0}"); // transition embedded diff viewer editor
  }
}
