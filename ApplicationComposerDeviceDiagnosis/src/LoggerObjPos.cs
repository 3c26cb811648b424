/*
 * Immutable logger positions inside a project object, given by project handle, object GUID,
 * position and length. LoggerEmptyPos is a preset that stands for no location.
 */
using System;

using PELTELOR.ElreVia.Composer;

namespace ApplicationComposerDeviceDiagnosis
{
    public class LoggerObjPos : ILoggerPosObject
    {
        private int m_nProj;
        private Guid m_gdObj;
        private long m_Position;
        private short m_Length;

        public LoggerObjPos(int nProj, Guid gdObj, long Position, short Length)
        {
            m_nProj = nProj;
            m_gdObj = gdObj;
            m_Position = Position;
            m_Length = Length;
        }

        public int Project
        {
            get { return m_nProj; }
        }

        public Guid ObjectGuid
        {
            get { return m_gdObj; }
        }

        public long Position
        {
            get { return m_Position; }
        }

        public short Length
        {
            get { return m_Length; }
        }
    }

    public class LoggerEmptyPos : LoggerObjPos
    {
        /// <summary>
        /// No location means project handle -1, Guid.Empty, position -1 and length 0.
        /// </summary>
        public LoggerEmptyPos()
            : base(-1, Guid.Empty, -1, 0)
        { }

    }
}
