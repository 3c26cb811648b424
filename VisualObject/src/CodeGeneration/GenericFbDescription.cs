using System;
using System.Collections;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// The stored identity of a generated function block in the language model: its name, its Guid
    /// and the Guid of each of its methods (name to Guid).
    /// </summary>
    [TypeGuid("{8B0F3E52-6A7D-4C1B-9E24-0D5F7A3C1B98}")]
    [StorageVersion("3.3.0.0")]
    public class GenericFbDescription : GenericObject2
    {
        [DefaultSerialization("FbName")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private string _stFbName;

        [DefaultSerialization("FbGuid")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private Guid _fbGuid;

        [DefaultSerialization("Methods")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private Hashtable _methods = new Hashtable();

        public string FbName
        {
            get { return _stFbName; }
            set { _stFbName = value; }
        }

        public Guid FbGuid
        {
            get { return _fbGuid; }
            set { _fbGuid = value; }
        }

        /// <summary>Method name to method Guid.</summary>
        public Hashtable Methods
        {
            get { return _methods; }
        }

        public void AddMethod(string stName, Guid guid)
        {
            _methods[stName] = guid;
        }

        /// <summary>New Guids for the FB and each of its methods; the names stay.</summary>
        public void UpdateGuids()
        {
            _fbGuid = Guid.NewGuid();
            foreach (object key in new ArrayList(_methods.Keys))
            {
                _methods[key] = Guid.NewGuid();
            }
        }

        /// <summary>The description of a visualisation's FB; its methods are added when the FB is generated.</summary>
        /// <summary>The visualisation block with the methods of its interface (as the code generator declares them).</summary>
        public static GenericFbDescription CreateVisuFbDescription(MajorLanguageModelVersion version, bool bForDialog)
        {
            return STCodeGenerator.CreateFbDescription(version, bForDialog);
        }

        /// <summary>The description of the POU that registers a visualisation.</summary>
        public static GenericFbDescription CreateVisuRegisterDescription()
        {
            return CreateWithNewGuid();
        }

        /// <summary>The description of a visualisation's inputs FB (NAME__inp) with all the methods that its events may need.</summary>
        public static GenericFbDescription CreateVisuInputsDescription(bool bForDialog, object filter)
        {
            GenericFbDescription desc = CreateWithNewGuid();
            foreach (string stMethod in InputsFbUtil.GetAllMethodNames())
                desc.AddMethod(stMethod, Guid.NewGuid());
            return desc;
        }

        private static GenericFbDescription CreateWithNewGuid()
        {
            GenericFbDescription desc = new GenericFbDescription();
            desc._fbGuid = Guid.NewGuid();
            return desc;
        }
    }
}
