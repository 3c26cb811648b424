/*
 * Method name strings of visualisation dialogs. Most new names sit next to an _OLD counterpart,
 * such as SetDialogInterface next to SetInterface. The class inherits all visualisation and
 * element method names.
 */
namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	/// <summary>
	/// Liste aller Visualisierungs-Dialog-Methodennamen mit Ausnahme derer, fuer die bereits eigene Konstanten definiert sind.
	/// </summary>
	internal abstract class VisualisationDialogMethods : VisualisationMethods
	{
		public const string SETDIALOGINTERFACE_OLD = "SetInterface";
		public const string SETDIALOGINTERFACE = "SetDialogInterface";
		public const string GETDIALOGINTERFACE_OLD = "GetInterface";
		public const string GETDIALOGINTERFACE = "GetDialogInterface";
		public const string GETDIALOGINTERFACESIZE_OLD = "GetInterfaceSize";
		public const string GETDIALOGINTERFACESIZE = "GetDialogInterfaceSize";
		public const string GETINSTANCE = "GetInstance";
		public const string GETRESULT = "GetResult";
		public const string SETRESULT = "SetResult";		
	}
}
