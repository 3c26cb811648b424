/*
 * Lists the three ways a search can match a name: whole, prefix, substring.
 */
#region Using Directives
#endregion

namespace PELTELOR.ElreVia.NavigatorControl
{
    internal enum SearchCriteria
    {
        MatchWholeName,
        MatchPrefix,
        MatchSubstring
    }
}
