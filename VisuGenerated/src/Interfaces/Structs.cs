namespace PELTELOR.ElreVia.VisuGenerated
{
    // The structures that the visualisation host and the generated visualisation code hand each
    // other (one version each; the generated classes implement them).
    public interface IVisuStructPoint { }
    public interface IVisuStructPoint2 : IVisuStructPoint { }
    public interface IVisuStructSimpleRectangle { }
    public interface IVisuStructSimpleRectangle2 : IVisuStructSimpleRectangle { }
    public interface IVisuStructEvent { }
    public interface IVisu_InputChecks { }
    public interface IVisu_InputChecks2 : IVisu_InputChecks { }
    public interface ISysTimeDate { }
    public interface ISysTimeDate2 : ISysTimeDate { }
    public interface ISysTimeDate3 : ISysTimeDate2 { }
}
