/*
 * Creates a CFC POU in two steps: a wrapped POUObjectFactory builds the POU from the same
 * arguments, and WithChart then attaches a new empty chart as the POU's implementation. The base
 * name, the parent check and the post-creation hook all pass straight through to the wrapped
 * factory, so these objects are placed and registered like any other POU. Subclasses can change
 * the starting chart by overriding NewChart.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.POUObject;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>
    /// "Add object" for POUs in CFC: a POU (as the POU factory makes it from the same arguments)
    /// whose implementation is an empty chart.
    /// </summary>
    [TypeGuid("{af131a53-3428-460d-b4cf-cb51f154f668}")]
    public class CFCPOUObjectFactory : IObjectFactory
    {
        /// <summary>
        /// One wrapped factory per instance, created with the object; every call that is not about
        /// the chart goes to it.
        /// </summary>
        private readonly POUObjectFactory _pouFactory = new POUObjectFactory();

        public virtual string Name
        {
            get { return "CFC"; }
        }

        public virtual string Description
        {
            get { return "A program, function block or function in the Continuous Function Chart language."; }
        }

        public string ObjectBaseName
        {
            get { return _pouFactory.ObjectBaseName; }
        }

        public Type ObjectType
        {
            // Reports the general POU type rather than a CFC-specific one, because the created
            // object is a plain POU that only holds a chart.
            get { return typeof(PELTELOR.ElreVia.POUObject.POUObject); }
        }

        public bool AcceptsParentObject(IObject parentObject)
        {
            return _pouFactory.AcceptsParentObject(parentObject);
        }

        public IObject Create()
        {
            return WithChart(_pouFactory.Create());
        }

        public IObject Create(string[] stBatchArguments)
        {
            return WithChart(_pouFactory.Create(stBatchArguments));
        }

        /// <summary>
        /// The cast throws InvalidCastException if the wrapped factory returns an object that is
        /// not an IPOUObject.
        /// </summary>
        private IObject WithChart(IObject obj)
        {
            IPOUObject pou = (IPOUObject)obj;
            CFCImplementationObject chart = NewChart();
            // The owner is set before the chart is attached, so the POU never holds a chart that
            // has no owner.
            chart.OwnerObject = pou;
            pou.Implementation = chart;
            return pou;
        }

        /// <summary>The empty chart of a new POU.</summary>
        protected virtual CFCImplementationObject NewChart()
        {
            return new CFCImplementationObject();
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
            _pouFactory.ObjectCreated(nProjectHandle, guidObject);
        }
    }
}
