#region Using directives


#endregion

using System.Reflection;
using System.Resources;


[assembly: AssemblyCompany("Example Controls GmbH")]
[assembly: AssemblyCopyright("Copyright © Example Controls GmbH")]
[assembly: NeutralResourcesLanguage("en")]
[assembly: AssemblyDefaultAlias("UnitConversionObject.plugin")]
