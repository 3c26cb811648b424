namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A declaration (function block, interface, ...) of an application.</summary>
    public interface IDecl
    {
        string Name { get; }

        /// <summary>The interfaces that the declaration names after IMPLEMENTS.</summary>
        string[] Implements { get; }

        /// <summary>The object that declares it.</summary>
        LPos Pos { get; }
    }
}
