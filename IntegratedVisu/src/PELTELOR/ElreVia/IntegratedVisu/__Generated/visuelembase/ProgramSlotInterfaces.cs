namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    // The interface slots of the converted program (PlcProgram) that have no members: the program holds one field of
    // each, set to null, and no line reads a member through them. They stand in this namespace, where 88 of the
    // program's 128 interface slots are declared.
    public interface IEventSink { }
    public interface IFlagHandler { }
    public interface IValueChangeHandler { }
    public interface ITextBuffer { }
    public interface IRefreshNotifier { }
    public interface IVisualisationCallerInfo { }
    public interface IDialogHandler { }
    public interface IChangeDispatcher { }
    public interface IGroupDispatcher { }
    public interface IDialogDispatcher { }
    public interface IStateAccessor { }
    public interface IStringValidator { }
}
