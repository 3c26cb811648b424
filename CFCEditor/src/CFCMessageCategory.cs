using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>The category of the CFC editor's messages (which pins a connection mark connects).</summary>
	[TypeGuid("{8e658524-e898-4662-928c-47ac961b8ebf}")]
	internal class CFCMessageCategory : IMessageCategory
	{
		internal static readonly CFCMessageCategory Singleton = new CFCMessageCategory();

		public string Text
		{
			get { return "CFC"; }
		}
	}
}
