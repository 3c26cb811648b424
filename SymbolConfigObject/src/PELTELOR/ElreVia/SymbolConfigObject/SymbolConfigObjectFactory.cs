/*
 * Makes the symbol configuration an object that can be added only under an application object, and
 * each creation gives an empty SymbolConfigObject. The batch overload stores its first argument as
 * the base name that ObjectBaseName reports afterwards. That name stays on the factory, so it
 * carries over to later reads.
 */
using System;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.SymbolConfigObject
{
	/// <summary>
	/// "Add object" for the symbol configuration of an application; batch argument: the name.
	/// </summary>
	[TypeGuid("{B83E06D1-7F2A-4C59-A4E8-39D1C0F26B7E}")]
	public class SymbolConfigObjectFactory : IObjectFactory
	{
		private string _stName = "SymbolConfiguration";

		public string Name => "Symbol Configuration";

		public string Description => "The variables of the application given symbolic access.";

		public string ObjectBaseName => _stName;

		public Type ObjectType => typeof(SymbolConfigObject);

		public bool AcceptsParentObject(IObject parentObject) => parentObject is IApplicationObject;

		public IObject Create() => new SymbolConfigObject();

		public IObject Create(string[] stBatchArguments)
		{
			// With an empty argument array the default base name is used and nothing fails;
			// arguments after the first are ignored.
			_stName = stBatchArguments.Length > 0 ? stBatchArguments[0] : "SymbolConfiguration";
			return new SymbolConfigObject();
		}

		public void ObjectCreated(int nProjectHandle, Guid guidObject)
		{
		}
	}
}
