/*
 * Data source item that holds only the path passed to its constructor; it reports empty
 * documentation and type strings, and its Duplicate method returns null.
 */
namespace PELTELOR.ElreVia.DataSourceObject {

	public class DummyDataSourceItem : DataSourceItemBase
	{
		private string _stPath = string.Empty;
		public DummyDataSourceItem(string stPath) {
			_stPath = stPath;
		}

		public override string Path {
			get {
				return _stPath;
			}
		}

		public override IDataSourceItem Duplicate() {
			return null;
		}

		public override string HtmlDocumentation {
			get {
				return string.Empty;
			}
		}
		public override string Type {
			get {
				return string.Empty;
			}
		}

	}
}
