using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElem
{
	/// <summary>
	/// Stores information about globally assigned frames
	/// </summary>
	[TypeGuid("{F8C6F6C5-051B-44D6-BA67-8D147EE35427}")]
	[StorageVersion("3.3.0.0")]
    public class GlobalFrameSelection : GenericObject2, IGlobalFrameSelectionChange
	{
        [DefaultSerialization("IndExpr")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.3.0.0")]
        public String stIndexExpression = String.Empty;
        
        /// <summary>
        /// Still read from the "AssignDir" key so that older files can be migrated. New data is
        /// written to stAssignDirectly under "AssignDir33".
        /// </summary>
        [DefaultSerialization("AssignDir")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.3.0.0")]
        internal String stAssignDirectlyOld = String.Empty;	// member is obsolete. migration is implemented in AfterDeserialize().

        [DefaultSerialization("AssignDir33")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.3.0.0")]
        public String stAssignDirectly = String.Empty;
        
        [DefaultSerialization("AssignExpr")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.3.0.0")]
        public String stAssignExpression = string.Empty;
        
        [DefaultSerialization("AssignType")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.3.0.0")]
        public AssignType assignType;

        /// <summary>
        /// Runs after every load. The migration fires only while stAssignDirectly is still empty,
        /// so an already migrated value is never overwritten.
        /// </summary>
        public override void AfterDeserialize()
        {
            base.AfterDeserialize();

            // Migration: found out, the file contains interface assignments which must not be present. remove redundant infos by removing the first part of "stAssignDirectlyOld"
            if (stAssignDirectly == string.Empty && stAssignDirectlyOld != null)
            {
                string[] array = stAssignDirectlyOld.Split('.');

                // For example, "A.B.C.GENELEMINST1.X" becomes "C.GENELEMINST1.X": the first two
                // segments are dropped when segment 1 is not an element instance but segment 3 is.
                // Paths with fewer than four segments are copied unchanged.
                if (array.Length >= 4 && !array[1].ToUpperInvariant().StartsWith("GENELEMINST") && array[3].ToUpperInvariant().StartsWith("GENELEMINST"))
                {
                    // remove two entries from begin if second entry is not empty program instance (FB-Instanz) and next entry IS FB-Instance
                    // in this case we detected a interface assignment which is redundant and can be removed.
                    for (int i = 2; i < array.Length; i++)
                    {
                        if (i > 2)
                            stAssignDirectly += ".";

                        stAssignDirectly += array[i];
                    }
                }
                else
                {
                    stAssignDirectly = stAssignDirectlyOld;
                }
            }
        }

        #region IGlobalFrameSelectionChange Members

        /// <summary>
        /// The getter and setter convert between AssignType and GlobalAssignType, so the two enums
        /// must stay in step.
        /// </summary>
        public GlobalAssignType Type
        {
            get
            {
                return (GlobalAssignType)assignType;
            }
            set
            {
                assignType = (AssignType)value;
            }
        }

        public string AssignDirectly
        {
            get
            {
                return stAssignDirectly;
            }
            set
            {
                stAssignDirectly = value;
            }
        }

        public string AssignExpression
        {
            get
            {
                return stAssignExpression;
            }
            set
            {
                stAssignExpression = value;
            }
        }

        public string IndexExpression
        {
            get
            {
                return stIndexExpression;
            }
            set
            {
                stIndexExpression = value;
            }
        }

		#endregion
	}
}
