namespace PELTELOR.ElreVia.AutoDeclare
{
    /// <summary>Hands out the service that proposes names for new instances.</summary>
    public interface IAutoNameServiceProvider
    {
        IAutoNameService AutoNameSerice { get; }
    }
}
