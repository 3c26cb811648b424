namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The names under which the generated code reaches the POUs of the visualisation library.</summary>
    public interface ILibraryIdentifiers
    {
        /// <summary>The program that the visualisation task calls.</summary>
        string Visu_Prg { get; }

        string VisuStructPoint { get; }

        string VisuStructClientData { get; }

        string VisuStructFont { get; }

        string VisuEnumCursor { get; }

        string VisuStructSimpleRectangle { get; }

        string VisuFbCommandBuffer { get; }

        string Visu_StructElementInfo { get; }

        string VisuStructEvent { get; }

        string Visu_DialogResult { get; }

        string Visu_TypeString { get; }

        /// <summary>The interfaces of the library.</summary>
        LibraryInterfaceIdentifiers Interfaces { get; }
    }
}
