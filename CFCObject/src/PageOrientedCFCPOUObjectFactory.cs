using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>
    /// "Add object" for POUs in page-oriented CFC: a POU whose chart is split into pages (the
    /// page-oriented CFC editor opens it).
    /// </summary>
    [TypeGuid("{3E9E31E2-595B-4362-A3CE-9FCFD2469918}")]
    public class PageOrientedCFCPOUObjectFactory : CFCPOUObjectFactory
    {
        public override string Name
        {
            get { return "CFC (page-oriented)"; }
        }

        public override string Description
        {
            get { return "A program, function block or function in the Continuous Function Chart language, on pages."; }
        }

        protected override CFCImplementationObject NewChart()
        {
            return new PageOrientedCFCImplementationObject();
        }
    }
}
