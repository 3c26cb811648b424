namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The names under which the generated code reaches the POUs of the visualisation library.</summary>
    public interface ILibraryIdentifiers
    {
        /// <summary>The program that the visualisation task calls.</summary>
        string Visu_Prg { get; }
    }
}
