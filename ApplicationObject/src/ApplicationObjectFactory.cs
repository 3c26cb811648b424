/*
 * Creates applications under any parent, or with no parent at all. One optional batch argument
 * names the application.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ApplicationObject
{
    /// <summary>"Add object" for applications; the batch argument names the application.</summary>
    [TypeGuid("{0E1B7C52-38D4-4A9F-B6E3-5C2D8F9A1B07}")]
    public class ApplicationObjectFactory : IObjectFactory
    {
        public string Name => "Application";

        public string Description => "An application: the POUs and variable lists below it are compiled together.";

        /// <summary>
        /// Keeps the last batch name, so later creates report it as the base name too.
        /// </summary>
        private string _stName = "Application";

        public string ObjectBaseName => _stName;

        public Type ObjectType => typeof(ApplicationObject);

        public bool AcceptsParentObject(IObject parentObject) => true;

        public IObject Create() => new ApplicationObject();

        public IObject Create(string[] stBatchArguments)
        {
            // Two or more arguments throw ArgumentException. No argument keeps the earlier name,
            // so ["App1"] followed by [] still gives "App1".
            if (stBatchArguments.Length > 1)
                throw new ArgumentException("An application takes its name only.");
            if (stBatchArguments.Length == 1)
                _stName = stBatchArguments[0];
            return new ApplicationObject();
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
