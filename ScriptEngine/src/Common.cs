/*
 * Forwards error reports to the engine's current message service, passing the key and arguments
 * when the service supports them, else only the message text.
 */
using PELTELOR.ElreVia.Core;


namespace PELTELOR.ElreVia.ScriptEngine
{
    static internal class Common
    {
        static private IMessageService Service
        {
            get { return SystemInstances.Engine.MessageService; }
        }

        static internal void Error(string stMessage, string stMessageKey, params object[] arguments)
        {
            // A failed cast gives null, which selects the fallback; the key and arguments are then
            // dropped.
            IMessageService3 messageService3 = Service as IMessageService3;
            if (messageService3 != null)
                messageService3.Error(stMessage, stMessageKey, arguments);
            else
                Service.Error(stMessage);
        }
    }
}
