/*
 * Method name strings of the visual element FB. VisualisationMethods derives from this class, and
 * VisualisationDialogMethods derives from VisualisationMethods, so every name here can also be
 * reached through those classes. The class is abstract and holds only constants, so it is used
 * only through its name; it covers initialization, update, painting, input handling, client data,
 * text, tooltip and access checks.
 */
namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	/// <summary>
	/// Liste aller VisuelemFB-Methodennamen mit Ausnahme derer, fuer die bereits eigene Konstanten definiert sind.
	/// </summary>
	internal abstract class VisualElementMethods
	{
		public const string INIT = "Initialize";
		public const string UPDATE = "Update";
		public const string GETUPDATERECTS = "GetUpdateRects";
		public const string SETCLIENTDATA = "SetClientData";
		public const string HANDLEINPUT = "HandleInput";
		public const string PAINT = "Paint";
		public const string SETSTATICSTATE = "SetStaticState";
		public const string CONTAINSPOINT = "ContainsPoint";
		public const string DESTRUCT = "Destruct";
		public const string GETCLIENTDATA = "GetClientData";
		public const string GETTEXTPROPERTIES = "GetTextProperties";
		public const string GETSURROUNDINGRECT = "GetSurroundingRect";
		public const string GETCLIENTSPECIFICDATA = "GetClientSpecificData";
		public const string ELEMENTINFO = "ElementInfo";
		public const string GETTEXT = "GetText";
        public const string GETTOOLTIP = "GetTooltip";
        public const string HASINPUTACCESS = "HasInputAccess";
        public const string HASVISIBILITYACCESS = "HasVisibilityAccess";
        public const string GETLOCALUSERGROUP = "GetLocalUsergroup";
	}
}
