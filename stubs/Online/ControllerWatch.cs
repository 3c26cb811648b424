// Stand-in for the platform's online layer: a watch of a variable of a logged-in application, read
// from the controller stand-in ("READ app var"). It reads at once and again at each poll of the
// online session (after each online command), and tells Changed when the value changed (a number as a long,
// TRUE/FALSE as a bool, which a write sends back as TRUE/FALSE). A variable
// that the controller does not hold yet is NOT_AVAILABLE. A prepared value (an array as one object a
// element) waits until a write of the application or an online device sends it ("WRITE app var value").
using System;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Online;

namespace ElreVia.OnlineStandIn
{
    internal class ControllerWatch : IOnlineVarRef2
    {
        private readonly Guid _app;
        private readonly string _stExpression;
        private string _stRaw;

        internal ControllerWatch(IVarRef varRef)
        {
            _app = varRef.ApplicationGuid;
            Expression = varRef.WatchExpression;
            _stExpression = varRef.WatchExpression.ToString();
            Read();
            OnlineSession.Polled += OnPolled;
        }

        public event OnlineVarRefEventHandler Changed;

        public VarRefState State { get; private set; } = VarRefState.CREATED;

        public object Value { get; private set; }

        public IExpression Expression { get; }

        /// <summary>Whether the controller's last answer marked the value forced.</summary>
        public bool Forced { get; private set; }

        public byte[] RawValue => _stRaw == null ? new byte[0] : Encoding.UTF8.GetBytes(_stRaw);

        public object Tag { get; set; }

        private static readonly System.Collections.Generic.List<ControllerWatch> s_prepared = new System.Collections.Generic.List<ControllerWatch>();
        private object _preparedValue;

        /// <summary>The watches whose prepared value was not written yet.</summary>
        internal static IOnlineVarRef[] Prepared => s_prepared.ToArray();

        public object PreparedValue
        {
            get { return _preparedValue; }
            set
            {
                _preparedValue = value;
                s_prepared.Remove(this);
                if (value != null)
                    s_prepared.Add(this);
            }
        }

        /// <summary>Writes the prepared values of the watches (the others are left), then lets all watches read anew.</summary>
        internal static void Write(IOnlineVarRef[] watches)
        {
            foreach (IOnlineVarRef watch in watches)
                (watch as ControllerWatch)?.WritePrepared();
            OnlineSession.Poll();
        }

        public void SuspendMonitoring() => OnlineSession.Polled -= OnPolled;

        public void ResumeMonitoring()
        {
            OnlineSession.Polled -= OnPolled;
            OnlineSession.Polled += OnPolled;
        }

        /// <summary>Writes the prepared value to the controller ("WRITE app var value").</summary>
        internal void WritePrepared()
        {
            object[] elements = PreparedValue as object[];
            Func<object, string> text = value => value is bool ? ((bool)value ? "TRUE" : "FALSE") : Convert.ToString(value);
            string stValue = elements == null ? text(PreparedValue) : "[" + string.Join(",", elements.Select(text)) + "]";
            try
            {
                if (PreparedValue != null)
                    OnlineSession.DeviceConnection.Execute("WRITE " + OnlineSession.ApplicationName(_app) + " " + _stExpression + " " + stValue);
            }
            finally
            {
                PreparedValue = null;
            }
        }

        public void Release()
        {
            PreparedValue = null;
            OnlineSession.Polled -= OnPolled;
            State = VarRefState.NOT_AVAILABLE;
        }

        private void OnPolled(object sender, EventArgs e)
        {
            string stOld = _stRaw;
            Read();
            if (stOld != _stRaw)
                Changed?.Invoke(this);
        }

        private void Read()
        {
            try
            {
                if (!OnlineSession.IsLoggedIn(_app))
                    throw new InvalidOperationException();
                string[] answer = OnlineSession.DeviceConnection.Execute("READ " + OnlineSession.ApplicationName(_app) + " " + _stExpression).Split(' ');
                _stRaw = answer[0];
                Forced = answer.Length > 1 && answer[1] == "forced";
                long nValue;
                bool bValue;
                Value = long.TryParse(_stRaw, out nValue) ? nValue : bool.TryParse(_stRaw, out bValue) ? bValue : (object)_stRaw;
                State = VarRefState.OK;
            }
            catch (Exception)
            {
                _stRaw = null;
                Value = null;
                State = VarRefState.NOT_AVAILABLE;
            }
        }
    }
}
