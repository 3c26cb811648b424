/*
 * A notification action with an acknowledge method that is fixed at construction. It also holds
 * the object to notify, a deactivation string that can be set, and a set of alarm state
 * transitions it reacts to, in the order they were added.
 */
using System.Collections.Generic;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    public class AlarmNotificationAction : IAlarmNotificationAction
    {
        private readonly List<AlarmStateTransition> _transitions = new List<AlarmStateTransition>();

        public AlarmNotificationAction(AcknowledgeMethod method)
        {
            AcknowledgeMethod = method;
        }

        public AcknowledgeMethod AcknowledgeMethod { get; }

        public INotifiable Executable { get; set; }

        public AlarmStateTransition[] RelevantTransitions => _transitions.ToArray();

        public void AddRelevantTransition(AlarmStateTransition transition)
        {
            // Each transition is kept once; adding one that is already there does nothing.
            if (!_transitions.Contains(transition))
                _transitions.Add(transition);
        }

        public string Deactivation { get; set; }
    }
}
