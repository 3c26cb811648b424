/*
 * Keeps a serializable list of VisualError entries with add, clear, count and internal
 * enumeration. The "ErrorList" collection is written in legacy mode when legacy output is forced
 * or the archive's target version is below 3.5.1.0. Otherwise the base class decides the mode.
 */
using System;
using System.Collections.Generic;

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

namespace PELTELOR.ElreVia.VisualObject
{
	[StorageVersion("3.4.0.0"),
    TypeGuidAttribute("{0056FA0A-D327-435b-AA85-D1D2E6274590}")]
    public class VisualErrorList : PELTELOR.ElreVia.Core.Objects.GenericObject2
	{
		[DefaultSerialization("ErrorList"), StorageVersion("3.4.0.0"), DefaultDuplication(DuplicationMethod.Copy)]
		private List<VisualError> _errorList;

        // For CreateInstance
        public VisualErrorList()
        {
            _errorList = new List<VisualError>();
        }

        public override GenericCollectionSerializationMode? GetGenericCollectionSerializationMode(string valueName, IArchiveVersionInfo info, bool forceLegacy, IArchiveReporter reporter)
        {
            if (IsCompatibilitySerializationMember(valueName) && (forceLegacy || IsCompatibilitySerializationVersion(info)))
                return GenericCollectionSerializationMode.Legacy;
            else return base.GetGenericCollectionSerializationMode(valueName, info, forceLegacy, reporter);
        }
        
        private bool IsCompatibilitySerializationMember(string valueName)
        {
            return valueName == "ErrorList";
        }

        private bool IsCompatibilitySerializationVersion(IArchiveVersionInfo info)
        {
            return info != null && (Version)info.GetTargetVersion(this) < new Version(3,5,1,0);
        }

        public void Add(IVisualError error)
		{
			// Because of the cast, only VisualError instances can be added; any other IVisualError
			// implementation throws InvalidCastException.
			_errorList.Add((VisualError)error);
		}

		public void Clear()
		{
			_errorList.Clear();
		}

		public Int32 Count
		{
			get
			{
				return _errorList.Count;
			}
		}

		internal IEnumerable<VisualError> Errors
		{
			// Returns the live list rather than a copy, so callers inside the assembly see later
			// Add and Clear calls.
			get { return _errorList; }
        }
	}
}
