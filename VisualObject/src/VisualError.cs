using System;

using PELTELOR.ElreVia.Core.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Navigation;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Text;
using PELTELOR.ElreVia.Core.CodeGeneration;
using PELTELOR.ElreVia.VisualElem;
using System.Drawing.Imaging;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.OnlineCommands;
using PELTELOR.ElreVia.Utilities;
namespace PELTELOR.ElreVia.VisualObject
{
	/// <summary>
	/// One message raised while checking a screen. It keeps the severity, the text, the encoded
	/// source position and the owner's project handle and guid.
	/// </summary>
	[StorageVersion("3.4.0.0"),
    TypeGuidAttribute("{7DE9DA56-BB67-40b8-AD87-343CC529604C}")]
    public class VisualError : PELTELOR.ElreVia.Core.Objects.GenericObject2, IVisualError
	{
		[DefaultSerialization("ErrorSeverity"), StorageVersion("3.4.0.0"), DefaultDuplication(DuplicationMethod.Copy)]
		public VisualErrorSeverity _severity;

		[DefaultSerialization("ErrorMessage"), StorageVersion("3.4.0.0"), DefaultDuplication(DuplicationMethod.Copy)]
		public string _stError;

		[DefaultSerialization("SourcePosition"), StorageVersion("3.4.0.0"), DefaultDuplication(DuplicationMethod.Copy)]
		private long _position;

		[DefaultSerialization("MessageGuidPragma"), StorageVersion("3.4.0.0"), DefaultDuplication(DuplicationMethod.Copy)]
		private string _stMessageGuidPragma = string.Empty;

		[DefaultSerialization("ProjectHandle"), StorageVersion("3.4.0.0"), DefaultDuplication(DuplicationMethod.Copy)]
		private Int32 _nProjectHandle;

		[DefaultSerialization("ObjectGuid"), StorageVersion("3.4.0.0"), DefaultDuplication(DuplicationMethod.Copy)]
		private Guid _gdObject;

        public VisualError()
        {
        }

        public VisualError(VisualErrorSeverity severity, string stError, long position, string stMessageGuidPragma, Int32 nProjectHandle ,Guid gdObject)
		{
			_severity = severity;
			_stError = stError;
			_position = position;
			_stMessageGuidPragma = stMessageGuidPragma;
			_nProjectHandle = nProjectHandle;
            _gdObject = gdObject;
        }

        public string GetErrorString(VisualTargetType targetType)
		{
			// This stays InternalError only for an Error on a non-runtime target. For example,
			// Error with a non-runtime target keeps InternalError and gets the error marker, and
			// every other stored severity is copied as is.
			VisualErrorSeverity severity = VisualErrorSeverity.InternalError;

			if (_severity == VisualErrorSeverity.Error)
			{
				// At runtime an Error is reported only as a warning.
				if (targetType == VisualTargetType.Runtime)
					severity = VisualErrorSeverity.Warning;
			}
			else
				severity = _severity;

			VisualSourcePosition position = new VisualSourcePosition(_position);

            // Doubled braces are literal braces, so "x" gives {error 'x' show_compile}.
            string message = string.Format("{{error '{0}' show_compile}}", _stError);

			// Any severity other than Warning, InternalError included, keeps the error marker.
			if (severity == VisualErrorSeverity.Warning)
                message = string.Format("{{warning '{0}' show_compile}}", _stError);

			return string.Format("{0}{1}\n{2}", _stMessageGuidPragma, position.PositionPragma, message);
		}

		/// <summary>
		/// Reports Severity.Warning for warnings and for errors at runtime, otherwise Severity.Error.
		/// </summary>
		internal VisualMessage GetVisualMessage(VisualTargetType targetType)
		{
			// Unlike GetErrorString, this maps every severity other than Warning to Error, unless
			// it is an Error at runtime.
			Severity messageSeverity = Severity.Error;
			if (_severity == VisualErrorSeverity.Warning || (_severity == VisualErrorSeverity.Error && targetType == VisualTargetType.Runtime))
				messageSeverity = Severity.Warning;
			return new VisualMessage(_gdObject, _nProjectHandle, _stError,
				messageSeverity, (short)0, _position);
		}
	}
}
