/*
 * Immutable logger position that points into a subeditor of a module instance, with a position
 * that defaults to 0.
 */
using System;

using PELTELOR.ElreVia.Composer;

namespace ApplicationComposerDeviceDiagnosis
{
    public class LoggerMIPos : ILoggerPosSubeditor
    {
        private Guid m_gdObj;
        private Guid m_gdEditor;
        private uint m_Position;

        public LoggerMIPos(Guid gdInstance, Guid gdSubeditor, uint Position = 0)
        {
            m_gdObj = gdInstance;
            m_gdEditor = gdSubeditor;
            m_Position = Position;
        }

        public Guid ModuleInstanceGuid
        {
            get { return m_gdObj; }
        }

        public Guid SubeditorGuid
        {
            get { return m_gdEditor; }
        }

        /// <summary>
        /// Implemented explicitly, so Position can be read only through an ILoggerPosSubeditor
        /// reference and not through LoggerMIPos itself.
        /// </summary>
        uint ILoggerPosSubeditor.Position
        {
            get { return m_Position; }
        }
    }
}
