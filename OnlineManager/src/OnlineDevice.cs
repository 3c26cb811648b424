using System;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.OnlineManager
{
    /// <summary>
    /// The online manager's connection to one controller: it sends a device service over the
    /// controller's channel and reads the answer "&lt;result code&gt; &lt;text&gt;"; a result other
    /// than ERROR.Ok comes as the online exception that the code maps to.
    /// </summary>
    public class OnlineDevice
    {
        private readonly Func<string, string> _sendRequest;

        public OnlineDevice(Func<string, string> sendRequest)
        {
            _sendRequest = sendRequest ?? throw new ArgumentNullException(nameof(sendRequest));
        }

        /// <summary>Runs a service on the controller; gives the text of its answer.</summary>
        public string Execute(string stService)
        {
            string stAnswer = _sendRequest(stService) ?? string.Empty;
            int nSpace = stAnswer.IndexOf(' ');
            int nCode;
            if (!int.TryParse(nSpace < 0 ? stAnswer : stAnswer.Substring(0, nSpace), out nCode))
                OnlineUtility.ThrowResultException(ERROR.NetPkgInvalid);
            OnlineUtility.ThrowResultException((ERROR)nCode);
            return nSpace < 0 ? string.Empty : stAnswer.Substring(nSpace + 1);
        }

        /// <summary>The message of an online result code.</summary>
        public static string GetResultMessage(int nCode)
        {
            return OnlineUtility.GetResultExceptionString((ERROR)nCode);
        }
    }
}
