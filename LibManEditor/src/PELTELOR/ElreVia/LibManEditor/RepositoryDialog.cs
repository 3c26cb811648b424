/*
 * Declares outcomes for comparing quality and full-text search matches, and the kinds of full-text
 * match.
 */
namespace PELTELOR.ElreVia.LibManEditor
{
  internal enum QualityComparison
  {
    Different,
    Better,
    Worse,
    Equal
  }

  internal enum FullTextSearchMatchType
  {
    Comment,
    Partial,
    Exact
  }

  internal enum FullTextSearchQualityComparison
  {
    Different,
    Better,
    Worse,
    Equal
  }
}
