/*
 * Undoable action for one project object. On each call it resolves a writable copy by project
 * handle and GUID, runs the undo or redo delegate on it, and stores it back through
 * GH.OM.SetObject. It keeps no object reference between calls and never merges with another
 * action.
 */
using System;

using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Composer;

namespace ApplicationComposerDeviceDiagnosis
{
    public delegate void UndoDelegate<T>(T o);

    public class UndoObjectAction<T> : IUndoableAction2 where T : IObject
    {
        private int m_nProj;
        private Guid m_gdObj;
        private string m_stDesc;
        private UndoDelegate<T> m_Undo;
        private UndoDelegate<T> m_Redo;

        /// <summary>
        /// Note the argument order: redo comes before undo.
        /// </summary>
        public UndoObjectAction(int nProj, Guid gdObj, string stDesc, UndoDelegate<T> redo, UndoDelegate<T> undo)
        { 
            m_nProj = nProj;
            m_gdObj = gdObj;
            m_stDesc = stDesc;
            m_Redo = redo;
            m_Undo = undo;
        }


        /// <summary>
        /// Always allowed. Undo and Redo themselves skip objects that are missing.
        /// </summary>
        public bool CheckUndo()
        {
            return true;
        }

        public bool CheckRedo()
        {
            return true;
        }

        public string Description
        {
            get { return m_stDesc; }
        }

        public object Undo()
        {
            T obj = default(T);
            // Does nothing if the GUID is empty, the handle is negative or the object no longer
            // exists. Both Undo and Redo always return null.
            if (m_gdObj != Guid.Empty && m_nProj > -1 && GH.OM.ExistsObject(m_nProj, m_gdObj))
            {
                obj = GH.ResolveW<T>(m_nProj, m_gdObj);
            }
            if (obj != null)
            {
                m_Undo(obj);
                GH.OM.SetObject(obj.MetaObject, true, null);
            }
            return null;
        }

        public object Redo()
        {
            T obj = default(T);
            if (m_gdObj != Guid.Empty && m_nProj > -1 && GH.OM.ExistsObject(m_nProj, m_gdObj))
            {
                obj = GH.ResolveW<T>(m_nProj, m_gdObj);
            }
            if (obj != null)
            {
                m_Redo(obj);
                GH.OM.SetObject(obj.MetaObject, true, null);
            }
            return null;
        }

        public bool Merge(IUndoableAction action)
        {
            return false;
        }
    }
}
