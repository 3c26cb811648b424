namespace PELTELOR.ElreVia.VisuGenerated
{
    // The views that the visualisation host takes of a generated visualisation's global context
    // (one version each; the generated __GlobalContext implements them all).
    public interface IVisuGlobalContextProxy { }
    public interface IVisuGlobalContextProxy2 : IVisuGlobalContextProxy { }
    public interface IVisuGlobalContextProxy3 : IVisuGlobalContextProxy2 { }
    public interface IVisuGlobalContextProxy4 : IVisuGlobalContextProxy3 { }
    public interface IVisuGlobalContextProxy5 : IVisuGlobalContextProxy4 { }
    public interface IVisuGlobalContextProxy6 : IVisuGlobalContextProxy5 { }
    public interface IVisuGlobalContextProxy7 : IVisuGlobalContextProxy6 { }
    public interface IVisuGlobalContextProxy8 : IVisuGlobalContextProxy7 { }

    public interface IVisuGlobalContextAccess
    {
        /// <summary>The flags of a complex element's update call and of its init call.</summary>
        long GetVisuComplexUpdateValue();
        long GetVisuComplexInitValue();
    }
    public interface IVisuGlobalContextAccess2 : IVisuGlobalContextAccess { }
    public interface IVisuGlobalContextAccess3 : IVisuGlobalContextAccess2 { }
    public interface IVisuGlobalContextAccess4 : IVisuGlobalContextAccess3 { }
    public interface IVisuGlobalContextAccess5 : IVisuGlobalContextAccess4 { }
    public interface IVisuGlobalContextAccess6 : IVisuGlobalContextAccess5 { }
}
