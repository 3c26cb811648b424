/*
 * Groups the trend recording commands, such as the storage update, under one command category with
 * fixed English text.
 */
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.TrendRecordingObjects
{
	/// <summary>The "Trend recording" menu.</summary>
	[TypeGuid("{1E7F87EE-9BC3-42DB-A5E2-3BF1FCF203B7}")]
	public class TrendRecordingCommandCategory : ICommandCategory
	{
		public string Text => "Trend recording";

		public string Description => "Trend recordings and their storage";
	}
}
