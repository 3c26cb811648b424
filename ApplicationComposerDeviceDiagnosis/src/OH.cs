using System;
using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.STObject;

namespace ApplicationComposerDeviceDiagnosis
{
    /// <summary>The generators' helpers that make objects in a project.</summary>
    public static class OH
    {
        public static readonly Guid GUID_FOLDER = new Guid("{738BEA1E-99BB-4f04-90BB-A7A567E74E3A}");
        public static readonly Guid GUID_GVL = new Guid("{FFBFA93A-B94D-45fc-A329-229860183B1D}");
        public static readonly Guid GUID_POU = new Guid("{6F9DAC99-8DE1-4efc-8465-68AC443B7D08}");

        /// <summary>A new object of the type Guid below the parent, under the name made unique (null if it cannot be made).</summary>
        public static T CreateObj<T>(int nProj, Guid gdParent, string stName, Guid typeGuid) where T : class
        {
            IObject obj = GH.CreateInstance<IObject>(typeGuid);
            if (!(obj is T))
                return null;
            return AddObjToFolder(nProj, gdParent, stName, (T)obj);
        }

        /// <summary>Adds the object below the folder under the name made unique; the object as the project holds it.</summary>
        public static T AddObjToFolder<T>(int nProj, Guid gdFolder, string stName, T obj) where T : class
        {
            IObject o = obj as IObject;
            if (o == null)
                return null;
            Guid gd = GH.OM.AddObject(nProj, gdFolder, Guid.NewGuid(), o, GH.MakeNameUnique(nProj, gdFolder, stName), -1);
            return GH.Resolve<T>(nProj, gd);
        }

        public static ISTImplementationObject CreateSTImplementation()
        {
            return new STImplementationObject();
        }
    }
}
