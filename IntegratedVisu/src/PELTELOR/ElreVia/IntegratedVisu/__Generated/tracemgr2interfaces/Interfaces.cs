/*
 * Groups named numeric constants into three classes: short codes for value kinds and for states,
 * and long bit values for flags.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
	public class TraceValueKind
	{
		public const short None = 0;

		public const short Kind1 = 1;

		public const short Kind2 = 2;

		public const short Kind3 = 3;

		public const short Kind4 = 4;

		public const short Kind5 = 5;

		public const short Kind6 = 6;

		public const short Kind7 = 7;

		public const short Kind8 = 8;

		public const short Kind9 = 9;

		public const short Kind10 = 10;

		public const short Kind11 = 11;
	}

	public class TraceState
	{
		public const short State0 = 0;

		public const short State1 = 1;

		public const short State2 = 2;

		public const short State3 = 3;

		public const short State4 = 4;

		public const short State5 = 5;
	}

	/// <summary>
	/// Each nonzero value here is a distinct power of two, so several can be OR-ed into one long
	/// and tested separately; for example, Flag1 | Flag4 gives 5.
	/// </summary>
	public class TraceFlags
	{
		public const long None = 0;

		public const long Flag1 = 1;

		public const long Flag2 = 2;

		public const long Flag4 = 4;

		public const long Flag16 = 16;

		public const long Flag32 = 32;
	}
}
