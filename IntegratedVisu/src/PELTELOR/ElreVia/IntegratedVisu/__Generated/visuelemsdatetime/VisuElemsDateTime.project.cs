namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
}
