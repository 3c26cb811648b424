using System.Windows.Forms;
using _3S.ElreVia.Core.Messages;
using _3S.ElreVia.Core.Engine;

namespace _3S.ElreVia.DeviceEditorCANbusDevice.Errors
{
	public interface ICANError : IMessage4
	{
		/// <summary>
		/// Adds a language model string to the message interface it extends.
		/// </summary>
		string LanguageModel { get; }
	}
}
