namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
}
