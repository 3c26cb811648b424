/*
 * Exposes a render target through the generated paint-result interfaces so a consumer can check,
 * read and release painted command data. Each member forwards to the wrapped buffer and passes
 * along the shared global context.
 */
using PELTELOR.ElreVia.VisuGenerated;
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    namespace __PublicAccess
    {
        public class __PaintResultClass : PELTELOR.ElreVia.VisuGenerated.IGeneratedPaintResult2, PELTELOR.ElreVia.VisuGenerated.IGeneratedPaintResult
        {
            private PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget _baseBuffer;
            private __GlobalContext _globalContext;

            public __PaintResultClass(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget buffer, __GlobalContext GlobalContext)
            {
                // Both arguments are rejected when null, so no member below needs its own null
                // check.
                if (buffer == null) throw new System.ArgumentNullException("buffer", "Command buffer necessary for the creation of an object to the type __PaintResultClass");
                if (GlobalContext == null) throw new System.ArgumentNullException("globalContext", "globalContext necessary for the creation of an object to the type __PaintResultClass");
                _baseBuffer = buffer;
                _globalContext = GlobalContext;
            }

            #region IGeneratedPaintResult Members

            public bool IsPaintInformationValid
            {
                get
                {
                    // Valid exactly when the buffer does not report itself idle for this context.
                    return !_baseBuffer.IsIdle(_globalContext);
                }
            }

            public void ReleasePaintInformation()
            {
                _baseBuffer.Release(_globalContext);
            }

            public byte[] PaintInformation
            {
                get
                {
                    // Bytes come straight from the buffer on each read.
                    return _baseBuffer.pv(_globalContext);
                }
            }

            public int AvailableCommandCount
            {
                get
                {
                    return _baseBuffer.pt(_globalContext);
                }
            }

            public bool IsIntelByteOrder
            {
                get
                {
                    // Constant true: multi-byte values in PaintInformation are to be read as
                    // little-endian.
                    return true;
                }
            }

            public int AvailableUsedBufferSize
            {
                get
                {
                    // Forwards the buffer's own used-size figure.
                    return _baseBuffer.GetUsedBufferSize(_globalContext);
                }
            }

            #endregion
        }
    }
}
