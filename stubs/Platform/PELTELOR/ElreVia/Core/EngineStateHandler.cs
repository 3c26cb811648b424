// Stand-in for the IDE platform: a handler of an engine state change (the engine is exiting).
namespace PELTELOR.ElreVia.Core
{
    public delegate void EngineStateHandler();
}
