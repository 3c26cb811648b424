using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.GVLObject;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.AutoDeclare
{
    /// <summary>
    /// A variable to declare for an identifier that an object's text uses and nothing declares. A
    /// global variable goes into the selected global variable list (an existing one below the
    /// application, or a new one); any other goes into the declaration of the POU that uses it.
    /// </summary>
    public class AutoDeclare : IAutoDeclare6
    {
        public AutoDeclare(IMetaObjectStub invokedBy, string stName, string stType, ISourcePosition position)
        {
            InvokedBy = invokedBy;
            Name = stName;
            Type = stType;
            Position = position;
            SelectedObject = EmptyAutoDeclareObject.Singleton;
        }

        public IMetaObjectStub InvokedBy { get; }

        public ISourcePosition Position { get; }

        public string Name { get; set; }

        public string Type { get; set; }

        public string InitValue { get; set; }

        public string Address { get; set; }

        public string Comment { get; set; }

        public VarDeclarationFlags Flags { get; set; }

        public VarDeclarationScope Scope { get; set; }

        public IAutoDeclareObject SelectedObject { get; set; }

        /// <summary>The objects that the variable may go into: for a global variable the lists below the application and a new one; else none (the POU).</summary>
        public IAutoDeclareObject[] GetObjects()
        {
            if (Scope != VarDeclarationScope.Global)
                return new IAutoDeclareObject[] { EmptyAutoDeclareObject.Singleton };
            List<IAutoDeclareObject> objects = new List<IAutoDeclareObject>();
            Guid application = Application;
            IObjectManager om = APEnvironment.ObjectMgr;
            foreach (Guid guid in om.GetAllObjects(InvokedBy.ProjectHandle))
            {
                IMetaObjectStub stub = om.GetMetaObjectStub(InvokedBy.ProjectHandle, guid);
                if (typeof(IGVLObject).IsAssignableFrom(stub.ObjectType) && (application == Guid.Empty || Common.GetAncestorApplicationGuid(stub) == application))
                    objects.Add(new ExistingAutoDeclareObject(guid, stub.Name));
            }
            objects.Add(CreateAutoDeclareObject.Singleton);
            return objects.ToArray();
        }

        private Guid Application
        {
            get
            {
                Guid application = Common.GetAncestorApplicationGuid(InvokedBy);
                return application != Guid.Empty ? application : Common.GetAncestorPlcLogicGuid(InvokedBy);
            }
        }

        /// <summary>Declares the variable and returns the object that got it.</summary>
        public Guid Declare()
        {
            IObjectManager om = APEnvironment.ObjectMgr;
            int nProject = InvokedBy.ProjectHandle;
            Guid target = InvokedBy.ObjectGuid;
            if (Scope == VarDeclarationScope.Global)
            {
                if (SelectedObject is EmptyAutoDeclareObject)
                    throw new AutoDeclareException(string.Format(Strings.NoObjectSelected, Name));
                target = SelectedObject.ObjectGuid;
                if (SelectedObject is CreateAutoDeclareObject)
                {
                    HashSet<string> names = new HashSet<string>(om.GetAllObjects(nProject).Select(g => om.GetMetaObjectStub(nProject, g).Name), StringComparer.OrdinalIgnoreCase);
                    string stName = "GVL";
                    for (int i = 1; names.Contains(stName); i++)
                        stName = "GVL_" + i;
                    target = om.AddObject(nProject, Application, Guid.NewGuid(), new GVLObject.GVLObject("VAR_GLOBAL\nEND_VAR"), stName, -1);
                }
            }
            IMetaObject mo = om.GetObjectToModify(nProject, target);
            IVarDeclObject declarations = (mo.Object as IGVLObject)?.Interface ?? (mo.Object as IPOUObject)?.Interface;
            if (declarations == null)
                throw new AutoDeclareException(string.Format(Strings.NoDeclarations, mo.Name));
            declarations.Declare(new VarDeclaration(this));
            om.SetObject(mo, true, null);
            return target;
        }
    }
}
