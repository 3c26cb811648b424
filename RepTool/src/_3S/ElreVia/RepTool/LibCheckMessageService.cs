/*
 * Implements the core message service without any user interaction. Error, warning and information
 * messages are dropped, and both prompt overloads return the caller's default result at once. The
 * list prompt also reports every item as selected.
 */
using Core = PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.RepTool
{
    class LibCheckMessageService : Core.IMessageService
    {
        #region IMessageService Members

        public void Error(string stMessage)
        {            
        }

        public void Warning(string stMessage)
        {            
        }

        public void Information(string stMessage)
        {            
        }

        public PELTELOR.ElreVia.Core.PromptResult Prompt(string stMessage, PELTELOR.ElreVia.Core.PromptChoice choice, PELTELOR.ElreVia.Core.PromptResult defaultResult)
        {
            return defaultResult;
        }

        public PELTELOR.ElreVia.Core.PromptResult Prompt(string stMessage, object[] items, PELTELOR.ElreVia.Core.PromptChoice choice, PELTELOR.ElreVia.Core.PromptResult defaultResult, out bool[] selection)
        {
            // The selection array is as long as items, so an empty items array gives an empty
            // selection.
            selection = new bool[items.Length];

            for (int i = 0; i < selection.Length; i++)
                selection[i] = true;

            return defaultResult;
        }

        #endregion
    }
}
