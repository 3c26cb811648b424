namespace PELTELOR.ElreVia.TrendRecordingObjects.StorageUpdater
{
	/// <summary>
	/// One step that brings a trend storage file to a newer layout.
	/// </summary>
	internal interface ITrendStorageUpdater
	{
		void PerformUpdate();
	}
}
