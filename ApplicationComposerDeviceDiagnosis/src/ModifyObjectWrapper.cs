/*
 * Scope for editing an object. The constructor resolves a writable copy by project handle and
 * GUID, and Dispose commits it, so use it in a using block and change only Obj.
 */
using System;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

namespace ApplicationComposerDeviceDiagnosis
{
    public class ModifyObjectWrapper<T> : IDisposable
    {
        private int m_nProj;
        private Guid m_gdObj;
        private T m_Obj;

        public ModifyObjectWrapper(T userObj)
        {
            // userObj must implement IObject; otherwise obj2 is null and reading MetaObject
            // throws.
            IObject obj2 = userObj as IObject;
            m_nProj = obj2.MetaObject.ProjectHandle;
            m_gdObj = obj2.MetaObject.ObjectGuid;
            m_Obj = GH.ResolveW<T>(m_nProj, m_gdObj);
        }

        public T Obj
        {
            get { return m_Obj; }
        }

        #region IDisposable Member

        public void Dispose()
        {
            GH.Commit(m_Obj as IObject);
        }

        #endregion
    }
}
