// Stand-in for the IDE platform: a controller's trace manager, a plain stand-in (no controller runs
// here). The controller's variables are the values set with SetValue; each SetValue is one cycle of
// the task (1 ms): every running packet records, every N cycles, the values of its variables (a
// variable never set is 0) and keeps the last uiBufferEntries samples.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PELTELOR.ElreVia.Core.Online
{
    public class DeviceTraceManager : IDeviceTraceManager6
    {
        public static DeviceTraceManager Singleton { get; } = new DeviceTraceManager();

        private const ulong CycleMicroseconds = 1000;
        private readonly Dictionary<string, double> _values = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<ITraceMgrPacket3, List<KeyValuePair<ulong, double[]>>> _running = new Dictionary<ITraceMgrPacket3, List<KeyValuePair<ulong, double[]>>>();
        private readonly Dictionary<ITraceMgrPacket3, List<KeyValuePair<ulong, double[]>>> _stopped = new Dictionary<ITraceMgrPacket3, List<KeyValuePair<ulong, double[]>>>();
        private ulong _ulCycle;

        /// <summary>
        /// Always true in this stub, which checks no connection; the platform's trace manager
        /// reports whether its controller is reachable.
        /// </summary>
        public bool IsConnected => true;

        public void SetValue(string stVariable, double value)
        {
            lock (_values)
            {
                _values[stVariable.Trim()] = value;
                _ulCycle++;
                foreach (var pair in _running)
                {
                    if (_ulCycle % Math.Max(1u, pair.Key.uiEveryNCycles) != 0)
                        continue;
                    double[] adValues = pair.Key.Variables.Select(v => _values.TryGetValue(v.Trim(), out double d) ? d : 0.0).ToArray();
                    pair.Value.Add(new KeyValuePair<ulong, double[]>(_ulCycle * CycleMicroseconds, adValues));
                    if (pair.Value.Count > Math.Max(1u, pair.Key.uiBufferEntries))
                        pair.Value.RemoveAt(0);
                }
            }
        }

        public void StartPacket(ITraceMgrPacket3 packet)
        {
            lock (_values)
            {
                _stopped.Remove(packet);
                _running[packet] = new List<KeyValuePair<ulong, double[]>>();
            }
        }

        public void StopPacket(ITraceMgrPacket3 packet)
        {
            lock (_values)
            {
                if (_running.TryGetValue(packet, out var samples))
                {
                    _running.Remove(packet);
                    _stopped[packet] = samples;
                }
            }
        }

        public TriggerState GetState(ITraceMgrPacket3 packet)
        {
            lock (_values)
                return _running.ContainsKey(packet) ? TriggerState.RUNNING : TriggerState.NOT_RUNNING;
        }

        public Task<bool> LoadPacketRawAsync(ITraceMgrPacket3 packet, ulong ulPacketTimeStamp)
        {
            List<KeyValuePair<ulong, double[]>> newer;
            lock (_values)
            {
                if (!_running.TryGetValue(packet, out var samples) && !_stopped.TryGetValue(packet, out samples))
                    return Task.FromResult(false);
                newer = samples.Where(s => s.Key > ulPacketTimeStamp).ToList();
            }
            foreach (var sample in newer)
                packet.AddSample(sample.Key, sample.Value);
            return Task.FromResult(newer.Count > 0);
        }
    }
}
