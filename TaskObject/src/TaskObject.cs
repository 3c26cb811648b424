using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TaskConfig;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.TaskObject
{
    /// <summary>
    /// A task with the POUs that it calls. For the language model each call is a line of code
    /// ("  NAME();", the name after a lead of two characters) whose line id is the id of the call, so
    /// the cross references of a POU find the calls.
    /// </summary>
    [TypeGuid("{98A2708A-9B18-4f31-82ED-A1465B24FA2D}")]
    public class TaskObject : ITaskObject, ILanguageModelProvider
    {
        private readonly PouObjectList _pous = new PouObjectList();

        /// <summary>A task that calls no POU yet (as the task configuration utilities make it).</summary>
        public TaskObject() : this(new string[0])
        {
        }

        public TaskObject(IEnumerable<string> pouNames)
        {
            foreach (string stName in pouNames)
                _pous.Add(new PouObject(stName));
        }

        public IMetaObject MetaObject { get; set; }

        public bool CanRename => true;

        public IPouObjectList POUs => _pous;

        public KindOfTask KindOf => KindOfTask.Cyclic;

        public string Priority { get; set; } = "1";

        public string Interval { get; set; } = "20";

        public string IntervalUnit { get; set; } = "ms";

        public IPouObject CreatePOU(string stName) => new PouObject(stName);

        public ITextDocument[] GetSourceDocuments()
        {
            return new ITextDocument[]
            {
                new TextDocument.TextDocument(),
                new TextDocument.TextDocument(_pous.Select(p => p.Id).ToArray(), _pous.Select(p => "  " + p.Name + "();").ToArray())
            };
        }

        private class PouObjectList : List<IPouObject>, IPouObjectList
        {
        }

        private class PouObject : IPouObject
        {
            private static long s_nLastId;

            internal PouObject(string stName)
            {
                Id = System.Threading.Interlocked.Increment(ref s_nLastId);
                Name = stName;
            }

            public long Id { get; }

            public string Name { get; set; }

            public string Comment { get; set; }
        }
    }
}
