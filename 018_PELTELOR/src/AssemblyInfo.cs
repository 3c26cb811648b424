using _3S.ElreVia.Core;
