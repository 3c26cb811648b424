using System;

using PELTELOR.ElreVia.Core.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Navigation;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Text;
using PELTELOR.ElreVia.Core.CodeGeneration;
using PELTELOR.ElreVia.VisualElem;
using System.Drawing.Imaging;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.OnlineCommands;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.VisualObject
{
	/// <summary>
	/// Ties every reported error to one meta object and passes it to the shared cache.
	/// </summary>
	public class VisualErrorHandler : IVisualErrorHandler
	{
		private IMetaObject _metaObject;
		private VisualConstraintCheckerCache _cache;

		public VisualErrorHandler(IMetaObject metaObject, VisualConstraintCheckerCache cache)
		{
			_metaObject = metaObject;
			_cache = cache;
		}

		public void AddError(VisualErrorSeverity severity, string stError, long ulPosition)
		{
			_cache.AddError(_metaObject, new VisualError(severity, stError, ulPosition, GetMessageGuidPragma(_metaObject.ObjectGuid), _metaObject.ProjectHandle, _metaObject.ObjectGuid));
		}
         
		private string GetMessageGuidPragma(Guid objectGuid)
		{
			return "{nobp}" + PELTELOR.ElreVia.Utilities.Utilities.GetMessageGuidPragma(objectGuid);
		}
	}
}
