namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	/// <summary>
	/// Liste aller Visualisierungs-Methodennamen mit Ausnahme derer, fuer die bereits eigene Konstanten definiert sind.
	/// </summary>
	internal abstract class VisualisationMethods : VisualElementMethods
	{
		public const string GETSIZE = "GetSize";
		public const string GETTRANSLATOR = "GetTranslator";
		public const string SETVISUFLAGSINTERNAL = "SetVisuFlagsInternal";
		public const string GETNAMESPACE = "GetNamespace";
		public const string GETNAME = "GetName";
		public const string GETELEMENTARRAY = "GetElementArray";
		public const string GETELEMENTIDARRAY = "GetElementIdArray";
	}
}
