/*
 * Keeps an object's project handle and GUID and resolves the object on demand through GH.Resolve.
 * Dispose only drops the cached reference, so the next access to Obj resolves it again.
 */
using System;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

namespace ApplicationComposerDeviceDiagnosis
{
    public class ResolveObjectWrapper<T> : IDisposable
    {
        private int m_nProj;
        private Guid m_gdObj;
        private T m_Obj;

        public ResolveObjectWrapper(T userObj)
        {
            IObject obj2 = userObj as IObject;
            m_nProj = obj2.MetaObject.ProjectHandle;
            m_gdObj = obj2.MetaObject.ObjectGuid;
        }

        public T Obj
        {
            get
            {
                // Resolves again when nothing is cached or when the cached object's MetaObject has
                // become null.
                if (m_Obj == null || (m_Obj as IObject).MetaObject == null)
                {
                    m_Obj = GH.Resolve<T>(m_nProj, m_gdObj);
                }
                return m_Obj;
            }
        }

        #region IDisposable Member

        public void Dispose()
        {
            m_Obj = default(T);
        }

        #endregion
    }
}
