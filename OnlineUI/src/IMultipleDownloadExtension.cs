namespace PELTELOR.ElreVia.OnlineUI
{
	/// <summary>
	/// An extension that will be executed during a multiple download operation.
	/// </summary>
	[PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute()]
	public interface IMultipleDownloadExtension
	{
		IMultipleDownloadExtensionProvider Provider { get; }
		string Name { get; }
		bool Selected { get; }

		/// <summary>
		/// Check, Build, TestConnection and PerformDownload share one context and read settings
		/// from it.
		/// </summary>
		void Check(IMultipleDownloadContext context);
		void Build(IMultipleDownloadContext context);
		void TestConnection(IMultipleDownloadContext context);
		/// <summary>
		/// Returns whether the extension's download succeeded.
		/// </summary>
		bool PerformDownload(IMultipleDownloadContext context);
	}
}
