/*
 * Message interface that adds a LanguageModel string to IMessage4.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors
{
	public interface ICANError : IMessage4
	{
		string LanguageModel { get; }
	}
}
