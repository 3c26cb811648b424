/*
 * Declares the delegate types for the signal pane's events: a signal variable, a signal or a
 * signal node is added, a signal is moved, or the selected signal changes. Each event has its own
 * event-args type.
 */
namespace PELTELOR.ElreVia.Trace.SignalPane
{
    public delegate void EventHandlerAddSignalVariable(object sender, EventArgsAddSignalVariable e);

    public delegate void EventHandlerAddSignal(object sender, EventArgsAddSignal e);

    public delegate void EventHandlerAddSignalNode(object sender, EventArgsAddSignalNode e);

    public delegate void EventHandlerMoveSignal(object sender, EventArgsMoveSignal e);

    public delegate void SelectedSignalChangedEventHandler(object sender, SelectedSignalChangedEventArgs e);
}
