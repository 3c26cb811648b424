// Stand-in for the IDE platform: what FindExpressionAtSourcePosition looks for.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [System.Flags]
    public enum WhatToFind
    {
        Token = 1,
        Object = 2,
    }
}
