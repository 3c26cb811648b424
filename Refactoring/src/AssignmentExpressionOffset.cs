/*
 * Records the combined source-offset span of an assignment's left and right sides, and orders such
 * spans by start, then by end, then by the assignment's text.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Refactoring
{
	struct AssignmentExpressionOffset : IComparable<AssignmentExpressionOffset>
	{
		internal readonly IAssignmentExpression Assignment;
		internal readonly int MinOffset;
		internal readonly int MaxOffset;

		internal int Length { get { return MaxOffset - this.MinOffset; } }
		/// <summary>
		/// The span covers both visitors' ranges: left 10–14 and right 17–25 give MinOffset 10,
		/// MaxOffset 25 and Length 15.
		/// </summary>
		internal AssignmentExpressionOffset(IAssignmentExpression exprement, MinMaxOffsetVisitor left, MinMaxOffsetVisitor right)
		{
			this.Assignment = exprement;
			this.MinOffset = Math.Min(left.MinOffset, right.MinOffset);
			this.MaxOffset = Math.Max(left.MaxOffset, right.MaxOffset);
		}
		#region IComparable<AssignmentExpressionOffset> Members
		public int CompareTo(AssignmentExpressionOffset other)
		{
			int result = MinOffset.CompareTo(other.MinOffset);
			if (result == 0)
				result = MaxOffset.CompareTo(other.MaxOffset);
			// Only when the two assignments are different references with the same span does the
			// order fall back to an ordinal comparison of their ToString text.
			if (result == 0 && this.Assignment != other.Assignment)
				result = string.CompareOrdinal(this.Assignment.ToString(), other.Assignment.ToString());
			return result;
		}
		#endregion
	}
}
