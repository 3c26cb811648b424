namespace PELTELOR.ElreVia.Composer
{
    /// <summary>Undoes what a generator's Do made; run before the next generation.</summary>
    public interface ICleanupAction
    {
        void Clean();
    }
}
