using PELTELOR.ElreVia.Core;
