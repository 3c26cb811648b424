// Stand-in for the IDE platform: the parameters of a gateway connection, by parameter id.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IGatewayParams
    {
        object this[long lParamId] { get; set; }

        bool Equals(IGatewayParams value);

        long[] Ids { get; }
    }
}
