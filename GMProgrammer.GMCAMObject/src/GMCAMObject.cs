/*
 * Holds an editable cam profile, made of master/slave points paired into curve segments, tappet
 * tracks, rotary-knife profile data and compile properties, and turns it into IEC global-variable
 * declarations inside a language-model XML document. Index arithmetic throughout assumes that
 * segment i owns points 2i and 2i+1 in _points, so inserts, deletes and replacements move two
 * points together with one segment. Where two segments meet there are two separate point objects,
 * and ModifyPoint and Synchronizepoints keep them in step. Segments can be incomplete
 * placeholders, which most statistics, evaluations and neighbour lookups skip. Edits usually go
 * from ModifySegment through ModifyPoint and Synchronizepoints to UpdateSegments, which refits the
 * profile and resets the slave range. GetLanguageModel calls GetDeclarationSnippet and then
 * GetImplementationSnippet, and the second one runs the continuity check that posts messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.CAMObject;
using PELTELOR.ElreVia.Utilities;
using Lorvolin.GMProgrammer.GMCAMObject.Properties;
using Lorvolin.GMCProgrammer.GM.GMCAMObject;
using PELTELOR.ElreVia.SoftMotion;


namespace Lorvolin.GMProgrammer.GMCAMObject
{
	/// <summary>
	/// Represents the CAMObject object. 
	/// </summary>
	[StorageVersion("1.0.0.0")]
	[TypeGuidAttribute("{6275E4DE-132D-4F39-A3FC-4962044604C4}")]
	public partial class GMCAMObject : GenericObject2, IGMCAMObject, ICAMObject3, ILanguageModelProvider, ILanguageModelProviderBuildPropertiesControl, IObject2, PELTELOR.ElreVia.Refactoring.IRefactoringCommandContext, PELTELOR.ElreVia.Refactoring.ISupportRefactoring, ISoftMotionObject
	{
        /// <summary>
        /// Fixed namespace identifier for objects of this type; NamespaceGuid and Namespace both
        /// return it.
        /// </summary>
        private static readonly Guid GUID_POUNAMESPACE = new Guid("{E5B60C93-5445-4e40-ADA9-CD9C005549B4}");
        /// <summary>
        /// Smallest X gap kept between neighbouring points. ModifyPoint, InsertSegment and
        /// CheckSegmentCanInsert use it to keep master positions strictly increasing, and
        /// CheckContinuityForPolynomial scales it into tolerances. For example, the end of a
        /// segment starting at 120 can be pulled no lower than 120.000001.
        /// </summary>
        private static readonly double _cEpsilon = 0.000001;

        /// <summary>
        /// segment type names in the order in which segments are updated
        /// </summary>
        private static string[] segmentTypes = new string[] { "Rotary", "Line", "Poly3", "Poly5", "Spln434", "FT" };

		#region LocalUniqueIdGenerator
		/// <summary>
		/// Gives each cam its own id generator. Every explicit IUniqueIdGenerator member forwards
		/// to the same-named member inherited from DefaultUniqueIdGenerator, so the id state can be
		/// written out with StoreToString and rebuilt with RestoreFromString.
		/// </summary>
		private class LocalUniqueIdGenerator : DefaultUniqueIdGenerator, IUniqueIdGenerator
		{
			#region IUniqueIdGenerator Members

			void IUniqueIdGenerator.Reset()
			{
				this.Reset();
			}

			long IUniqueIdGenerator.GetNext(bool bMarkAsUsed)
			{
				return this.GetNext(bMarkAsUsed);
			}

			void IUniqueIdGenerator.Use(long nId)
			{
				this.Use(nId);
			}

			bool IUniqueIdGenerator.IsUsed(long nId)
			{
				return this.IsUsed(nId);
			}

			void IUniqueIdGenerator.RestoreFromString(string st)
			{
				this.RestoreFromString(st);
			}

			string IUniqueIdGenerator.StoreToString()
			{
				return this.StoreToString();
			}

			#endregion
		}
		#endregion

		/// <summary>
		/// meta object of the camera
		/// </summary>
		IMetaObject _metaObject;

		/// <summary>
		/// scsm singleton
		/// </summary>
		private static CAMSegmentManager scsm;

		/// <summary>
		/// id generator
		/// </summary>
		IUniqueIdGenerator idGen = new LocalUniqueIdGenerator();

		/// <summary>
		/// name
		/// </summary>
		[DefaultSerialization("Name")]
		[StorageVersion("1.0.0.0")]
		[DefaultDuplication(DuplicationMethod.Deep)]
		string _name;

		/// <summary>
		/// dimension
		/// </summary>
		[DefaultSerialization("Dimension")]
		[StorageVersion("1.0.0.0")]
		[DefaultDuplication(DuplicationMethod.Deep)]
		CAMArea _dimension;

		/// <summary>
		/// whether periodic
		/// </summary>
		[DefaultSerialization("Periodic")]
		[StorageVersion("1.0.0.0")]
		[DefaultDuplication(DuplicationMethod.Shallow)]
		bool _periodic;

		/// <summary>
		/// priod
		/// </summary>
		[DefaultSerialization("Period")]
		[StorageVersion("1.0.0.0")]
		[DefaultDuplication(DuplicationMethod.Shallow)]
		double _period;

		/// <summary>
		/// point list
		/// </summary>
		[DefaultSerialization("Points")]
		[StorageVersion("1.0.0.0")]
		[DefaultDuplication(DuplicationMethod.Deep)]
		ArrayList _points;

		/// <summary>
		/// segment list
		/// </summary>
		[DefaultSerialization("Segments")]
		[StorageVersion("1.0.0.0")]
		[DefaultDuplication(DuplicationMethod.Deep)]
		ArrayList _segments;

		/// <summary>
		/// continuity requirments
		/// </summary>
		[DefaultSerialization("ContinuityRequirements")]
		[StorageVersion("1.0.0.0")]
		[DefaultDuplication(DuplicationMethod.Shallow)]
		uint _continuityRequirements = 7;

		/// <summary>
		/// tappet track list
		/// </summary>
		[DefaultSerialization("TappetTracks")]
		[StorageVersion("1.0.0.0")]
		[DefaultDuplication(DuplicationMethod.Deep)]
		ArrayList _tappetTracks;

		/// <summary>
		/// properties
		/// </summary>
		[DefaultSerialization("Properties")]
		[StorageVersion("1.0.0.0")]
		[DefaultDuplication(DuplicationMethod.Deep)]
		CAMProperty _properties;

        #region GMCV2.3.0 attribute
        /// <summary>
        /// distance
        /// </summary>
        [DefaultSerialization("Distance")]
        [StorageVersion("1.0.0.0")]
        [DefaultDuplication(DuplicationMethod.Shallow)]
        string distance;

        /// <summary>
        /// profiledatas
        /// </summary>
        [DefaultSerialization("ProFileDatas")]
        [StorageVersion("1.0.0.0")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        Dictionary<string, List<double>> profiledatas;
        #endregion

        #region GMCV1.6 attribute
        /// <summary>
        /// Upper slave bound typed in the editor, kept as text. GetDeclarationSnippet reads it
        /// through Parse only when isSlaveAreaAutoSet is false; null or unparsable text becomes 0.
        /// </summary>
        [DefaultSerialization("EditorSlaveMaxSetting")]
        [StorageVersion("1.0.0.0")]
        [DefaultDuplication(DuplicationMethod.Shallow)]
        private string editorSlaveMaxSetting;

        /// <summary>
        /// Lower slave bound typed in the editor. It is parsed like editorSlaveMaxSetting and
        /// likewise read only when isSlaveAreaAutoSet is false.
        /// </summary>
        [DefaultSerialization("EditorSlaveMinSetting")]
        [StorageVersion("1.0.0.0")]
        [DefaultDuplication(DuplicationMethod.Shallow)]
        private string editorSlaveMinSetting;

        [DefaultSerialization("IsAutoSet")]
        [StorageVersion("1.0.0.0")]
        [DefaultDuplication(DuplicationMethod.Shallow)]
        private bool isAutoSet = true;

        /// <summary>
        /// When true, the generated table takes its slave range from Dimension, which
        /// UpdateSegments sets to the extreme positions of the completed segments. When false, the
        /// two editor strings are used instead.
        /// </summary>
        [DefaultSerialization("IsSlaveAreaAutoSet")]
        [StorageVersion("1.0.0.0")]
        [DefaultDuplication(DuplicationMethod.Shallow)]
        private bool isSlaveAreaAutoSet = true;

        /// <summary>
        /// Version text reported by CompileVersion; it starts at the value below and this class has
        /// no setter for it.
        /// </summary>
        [DefaultSerialization("CompileVersion")]
        [StorageVersion("1.0.0.0")]
        [DefaultDuplication(DuplicationMethod.Shallow)]
        private string compileVersion = "2.3.0";
        #endregion

        /// <summary>
        /// Creates a cam with the default profile.
        /// </summary>
        public GMCAMObject()
        {
            // The segment manager is static. The first GMCAMObject built creates it, and every
            // later instance shares it, both for the default segments below and through the
            // CAMSegmentManager property.
            if (scsm == null)
            {
                scsm = new CAMSegmentManager();
            }
            // The default profile spans 0 to 360 on both master and slave, with a periodic cycle
            // of that same length.
            _dimension = new CAMArea(0, 0, 360, 360);
            _dimension.dMasterStart = 0;
            _dimension.dMasterEnd = 360;
            _dimension.dSlaveStart = 0;
            _dimension.dSlaveEnd = 360;
            _periodic = true;
            _period = 360;
            // Six points for three segments: segment i takes points 2i and 2i+1. Where two
            // segments meet, such as at 120, there are two separate point objects with the same X
            // and Y but their own V, A and J.
            _points = new ArrayList();
            _points.Add(new CAMPoint(0, 0, 0, 0, 0, false, true, true, true, false, true, true));
            _points.Add(new CAMPoint(120, 120, 1, 0, 0, false, true, true, true, false, true, true));
            _points.Add(new CAMPoint(120, 120, 0, 0, 0, false, true, true, true, false, true, true));
            _points.Add(new CAMPoint(240, 240, 0, 0, 0, false, true, true, true, false, true, true));
            _points.Add(new CAMPoint(360, 360, 1, 0, 0, false, true, true, true, false, true, true));
            _points.Add(new CAMPoint(360, 360, 0, 0, 0, false, true, true, true, false, true, true));
            _segments = new ArrayList();
            // Each default segment is created by type name through the shared manager from its own
            // pair of points; the as casts give null for a point that is not an IGMCAMPoint.
            _segments.Add(scsm.CreateGMSegment("Poly5", _points[0] as IGMCAMPoint, _points[1] as IGMCAMPoint));
            _segments.Add(scsm.CreateGMSegment("Line", _points[2] as IGMCAMPoint, _points[3] as IGMCAMPoint));
            _segments.Add(scsm.CreateGMSegment("Poly5", _points[4] as IGMCAMPoint, _points[5] as IGMCAMPoint));
            _tappetTracks = new ArrayList();
            _properties = new CAMProperty();
            _name = "Cam";
            // Profile data is keyed by segment type string. This seeds the entry that
            // ModifySegment copies into a new "Rotary knife A" segment and that
            // ModifyGMSegmentModelRotaryknife refills.
            profiledatas = new Dictionary<string, List<double>>()
            {
                { "Rotary knife A", new List<double>() { 1, 30, 10, 100 } }
            };
            // Refits every completed segment from its points, syncs neighbouring points and sets
            // the slave range from the resulting minimum and maximum positions.
            UpdateSegments();
        }

        #region properties

        /// <summary>
        /// namespace guid
        /// </summary>
        public static Guid NamespaceGuid
        {
            get { return GUID_POUNAMESPACE; }
        }

        public string Distance
        {
            get { return distance; }
            set { distance = value; }
        }

        public bool IsAutoSet
        {
            get { return this.isAutoSet; }
            set { this.isAutoSet = value; }
        }

        public bool IsSlaveAreaAutoSet
        {
            get { return this.isSlaveAreaAutoSet; }
            set { this.isSlaveAreaAutoSet = value; }
        }
        public string EditorSlaveMaxSetting
        {
            get { return this.editorSlaveMaxSetting; }
            set { this.editorSlaveMaxSetting = value; }
        }

        public string EditorSlaveMinSetting
        {
            get { return this.editorSlaveMinSetting; }
            set { this.editorSlaveMinSetting = value; }
        }

		/// <summary>
		/// exclude from build action present
		/// </summary>
		public bool ExcludeFromBuildEnabled
		{
			// Fixed answers for the build-property queries. Of the five flags here, only
			// exclude-from-build is offered; external, system call, link always and compiler
			// defines are all reported off.
			get { return true; }
		}

		/// <summary>
		/// external action present
		/// </summary>
        public bool ExternalEnabled
		{
            get { return false; }
		}

		/// <summary>
		/// no enable system call action
		/// </summary>
        public bool EnableSystemCallEnabled
		{
			get { return false; }
		}

		/// <summary>
		/// no c runtime library action
		/// </summary>
        public bool LinkAlwaysEnabled
		{
			get { return false; }
		}

		/// <summary>
		/// No compile definese
		/// </summary>
		public bool CompilerDefinesEnabled
		{
			get { return false; }
		}

		#endregion

        /// <summary>
        /// 获得已完成曲线中的最大加加速度
        /// </summary>
        public double MaxJerk
        {
            get
            {
                // Starts at -1e10 so that the first completed segment sets the value; when no
                // segment is completed, that sentinel is returned. Every entry must be an
                // ICAMSegment2 or the foreach cast throws, and entries that are not IGMCAMSegment
                // are passed over.
                double maxJ = -1e10;
                foreach (ICAMSegment2 cs in _segments)
                {
                    IGMCAMSegment gmcs = cs as IGMCAMSegment;

                    if (gmcs != null && gmcs.IsCompeleted)
                    {
                        maxJ = Math.Max(maxJ, cs.MaxJ);
                    }
                }
                return maxJ;
            }

        }

		#region ICAMObject Members
        /// <summary>
        /// the number of tappet tracks
        /// </summary>
        public int NumberOfTappetTracks
        {
            get
            {
                // Counts tracks, not the tappets inside them; each track keeps its own tappet
                // list.
                return _tappetTracks.Count;
            }
        }

        /// <summary>
        /// 获得掉落点中的最大加速度
        /// </summary>
        public double MaxAcceleration
        {
            get
            {
                // Largest MaxA over completed segments, or -1e10 when none is completed.
                // Placeholders are left out, so a half-drawn segment cannot widen the range.
                double maxA = -1e10;
                foreach (ICAMSegment2 cs in _segments)
                {
                    IGMCAMSegment gmcs = cs as IGMCAMSegment;

                    if (gmcs != null && gmcs.IsCompeleted)
                    {
                        maxA = Math.Max(maxA, cs.MaxA);
                    }
                }
                return maxA;
            }
        }

        /// <summary>
        /// 获得掉落点中的最小的加加速度
        /// </summary>
        public double MinJerk
        {
            get
            {
                // Smallest MinJ over completed segments, starting at 1e10. Segments reporting -5
                // and 2 give -5; with no completed segment the result stays 1e10.
                double minJ = 1e10;
                foreach (ICAMSegment2 cs in _segments)
                {
                    IGMCAMSegment gmcs = cs as IGMCAMSegment;

                    if (gmcs != null && gmcs.IsCompeleted)
                    {
                        minJ = Math.Min(minJ, cs.MinJ);
                    }
                }
                return minJ;
            }

        }

		/// <summary>
		/// whether can rename
		/// </summary>
        public bool CanRename
		{
			get { return true; }
		}

		/// <summary>
		/// namespace
		/// </summary>
		public Guid Namespace
		{
			get { return NamespaceGuid; }
		}

		/// <summary>
		/// embedded objects
		/// </summary>
        public IEmbeddedObject[] EmbeddedObjects
		{
			// No embedded objects; callers get null, not an empty array.
			get { return null; }
		}

		/// <summary>
		/// meta object
		/// </summary>
        public IMetaObject MetaObject
		{
            get { return _metaObject; }
            set { _metaObject = value; }
		}

		/// <summary>
		/// get id generator
		/// </summary>
        public IUniqueIdGenerator UniqueIdGenerator
		{
			// Each cam owns the generator instance created with the field.
			get { return idGen; }
		}

		/// <summary>
		/// get camera segment manager
		/// </summary>
        public ICAMSegmentManager CAMSegmentManager
		{
			// Exposes the static manager, so every cam returns the same object.
			get { return scsm; }
		}

		/// <summary>
		/// get number of point
		/// </summary>
        public int NumberOfPoints
		{
			get
			{
				// A null list counts as zero points instead of throwing.
				if (_points != null)
				{
					return _points.Count;
				}
				else
					return 0;
			}
		}

		/// <summary>
		/// get number of segment
		/// </summary>
        public int NumberOfSegments
		{
			get
			{
				if (_segments != null)
				{
					return _segments.Count;
				}
				else
					return 0;
			}
		}

        /// <summary>
        /// 获得掉落点中的最小的加速度
        /// </summary>
        public double MinAcceleration
        {
            get
            {
                // Smallest MinA over completed segments, or 1e10 when none is completed.
                double minA = 1e10;
                foreach (ICAMSegment2 cs in _segments)
                {
                    IGMCAMSegment gmcs = cs as IGMCAMSegment;

                    if (gmcs != null && gmcs.IsCompeleted)
                    {
                        minA = Math.Min(minA, cs.MinA);
                    }
                }
                return minA;
            }
        }

        /// <summary>
        /// get maximum speed
        /// </summary>
        public double MaxVelocity
        {
            get
            {
                // Largest MaxV over completed segments, or -1e10 when none is completed.
                double maxV = -1e10;
                foreach (ICAMSegment2 cs in _segments)
                {
                    IGMCAMSegment gmcs = cs as IGMCAMSegment;

                    if (gmcs != null && gmcs.IsCompeleted)
                    {
                        maxV = Math.Max(maxV, cs.MaxV);
                    }
                }
                return maxV;
            }
        }

		/// <summary>
        /// whether shows dialog
		/// </summary>
		public bool ShowPropertiesDialog
		{
			get { return true; }
		}

		/// <summary>
		/// name
		/// </summary>
		public string Name
		{
			get
			{
				// The name is read from the meta object, not from _name. MetaObject must therefore
				// be assigned before this is read, or the getter throws NullReferenceException.
				return _metaObject.Name;
			}
			set
			{
			}
		}

		/// <summary>
		/// dimension
		/// </summary>
		public ICAMArea Dimension
		{
			get
			{
				return _dimension;
			}
			set
			{
				// The incoming area must be a CAMArea, or the cast throws InvalidCastException;
				// the object itself is stored, not a copy.
				_dimension = (CAMArea)value;
			}
		}

		/// <summary>
		/// priodic
		/// </summary>
		public bool Periodic
		{
			get
			{
				return _periodic;
			}
			set
			{
				_periodic = value;
			}
		}

		/// <summary>
		/// period
		/// </summary>
		public double Period
		{
			get
			{
				return _period;
			}
			set
			{
				_period = value;
			}
		}

		/// <summary>
		/// properties
		/// </summary>
		public ICAMProperty2 Properties
		{
			get
			{
				// Returns the live property object, so changes made through it affect this cam
				// directly.
				return _properties;
			}
		}

        #region GMC
        public Dictionary<string, List<double>> Profiledatas
        {
            // Returns the stored dictionary itself; GetProfilesdata and
            // ModifyGMSegmentModelRotaryknife read and change this same instance.
            get { return profiledatas; }
        }
        #endregion
        
        /// <summary>
        /// get minimum value
        /// </summary>
        public double MinVelocity
        {
            get
            {
                // Smallest MinV over completed segments, or 1e10 when none is completed. Together
                // with MaxVelocity it scales the velocity tolerance in the continuity checks.
                double minV = 1e10;
                foreach (ICAMSegment2 cs in _segments)
                {
                    IGMCAMSegment gmcs = cs as IGMCAMSegment;

                    if (gmcs != null && gmcs.IsCompeleted)
                    {
                        minV = Math.Min(minV, cs.MinV);
                    }
                }
                return minV;
            }
        }

        /// <summary>
        /// get minimum value
        /// </summary>
        public double MinPostion
        {
            get
            {
                // Lowest MinY over completed segments. UpdateSegments writes it into
                // Dimension.dSlaveStart, so with no completed segment that bound becomes 1e10.
                double minP = 1e10;
                foreach (ICAMSegment2 cs in _segments)
                {
                    IGMCAMSegment gmcs = cs as IGMCAMSegment;

                    if (gmcs != null && gmcs.IsCompeleted)
                    {
                        minP = Math.Min(minP, cs.MinY);
                    }
                }
                return minP;
            }
        }

        /// <summary>
        /// get maximum value
        /// </summary>
        public double MaxPostion
        {
            get
            {
                // Highest MaxY over completed segments, written into Dimension.dSlaveEnd by
                // UpdateSegments; a profile rising from 0 to 360 gives 360.
                double maxP = -1e10;
                foreach (ICAMSegment2 cs in _segments)
                {
                    IGMCAMSegment gmcs = cs as IGMCAMSegment;

                    if (gmcs != null && gmcs.IsCompeleted)
                    {
                        maxP = Math.Max(maxP, cs.MaxY);
                    }
                }
                return maxP;
            }
        }
        
        /// <summary>
        /// Compile version.
        /// </summary>
        public string CompileVersion
        {
            get { return this.compileVersion; }
        }

        /// <summary>
        /// 返回该凸轮是否包含多项式
        /// </summary>
        /// <returns></returns>
        public bool CheckPolynominal(string segtype)
        {
            // Returns false only when two things both hold: the type name contains none of Line,
            // Spline 4-3-4, Poly3 or Poly5, and the cam compiles as XYVA. For example, "Rotary
            // knife A" gives false under XYVA and true under either table type.
            if (!segtype.Contains("Line") & !segtype.Contains("Spline 4-3-4") & !segtype.Contains("Poly3") & !segtype.Contains("Poly5"))
            {
                if (((ICAMProperty)Properties).CompileType == CAMCompileType.XYVA)
                {
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// 根据指定的曲线类型获得数据
        /// </summary>
        /// <param name="cst">曲线类型</param>
        /// <returns></returns>
        public List<double> GetProfilesdata(string cst)
        {
            // A missing key gives a fresh empty list that is not stored, so adding to it changes
            // nothing. An existing key gives the stored list itself, so changes to it reach the
            // dictionary.
            if (Profiledatas.ContainsKey(cst))
            {
                return Profiledatas[cst];

            }
            else
                return new List<double>();
        }

        /// <summary>
        /// 修改指定类型曲线的数据
        /// </summary>
        /// <param name="cst">曲线类型</param>
        /// <param name="profilesdata">数据</param>
        /// <returns></returns>
        public bool ModifyGMSegmentModelRotaryknife(string cst, List<double> profilesdata)
        {
            List<double> profiledata;
            // A known type is refilled in place, so anyone already holding the stored list sees
            // the new values; an unknown type gets a new list. Both paths copy the values, so
            // later changes to profilesdata are not reflected here.
            if (Profiledatas.ContainsKey(cst))
            {
                Profiledatas[cst].Clear();
                Profiledatas[cst].AddRange(profilesdata);
            }
            else
            {
                profiledata = new List<double>();
                profiledata.AddRange(profilesdata);
                Profiledatas.Add(cst, profiledata);
            }
            CAMSegRotaryKnifeA s;
            // Only CAMSegRotaryKnifeA segments whose SegmentType equals cst exactly get the new
            // profile, cleared and refilled in place. The method returns true in every case.
            foreach (ICAMSegment segment in _segments)
            {
                if (segment.SegmentType.Equals(cst) && ((s = segment as CAMSegRotaryKnifeA) != null))
                {
                    s.Profiles.Clear();
                    s.Profiles.AddRange(profilesdata);
                }
            }
            return true;
        }

		/// <summary>
		/// The generated language model.
		/// </summary>
        public string GetLanguageModel()
		{
			// The language model needs the object's identity and name, so a cam without a meta
			// object is rejected with InvalidOperationException.
			if (_metaObject == null)
			{
                throw new System.InvalidOperationException(Resources.ObjectIsNotMetaObject);
			}

			Guid stAppGUID = Guid.Empty;
			Guid stPLCGUID = Guid.Empty;

			// The parent decides which attribute is written. An application parent gives
			// application-id, a PLC logic parent gives plclogic-id, and any other parent, or none,
			// gives neither.
			if (_metaObject.ParentObjectGuid != Guid.Empty)
			{
				IMetaObject objParent = APEnvironment.ObjectMgr.GetObjectToRead(_metaObject.ProjectHandle, _metaObject.ParentObjectGuid);
				System.Diagnostics.Debug.Assert(objParent != null, "object is null");

				if (objParent.Object is PELTELOR.ElreVia.ApplicationObject.IApplicationObject)
					stAppGUID = objParent.ObjectGuid;
				else if (objParent.Object is PELTELOR.ElreVia.PlcLogicObject.IPlcLogicObject)
					stPLCGUID = objParent.ObjectGuid;
			}

			System.IO.StringWriter stringWriter = new System.IO.StringWriter();
			System.Xml.XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(stringWriter);

			// The output nests a global-interface element, holding the VAR_GLOBAL text, inside
			// language-model. For some compiler versions a pou element holding the registration
			// program is added after it.
			xmlWriter.WriteStartElement("language-model");
			if (stAppGUID != Guid.Empty)
				xmlWriter.WriteAttributeString("application-id", stAppGUID.ToString());
			if (stPLCGUID != Guid.Empty)
				xmlWriter.WriteAttributeString("plclogic-id", stPLCGUID.ToString());
			xmlWriter.WriteAttributeString("object-id", XmlConvert.ToString(_metaObject.ObjectGuid));

			// Library projects also tag the model with the project id.
			PELTELOR.ElreVia.Core.IProject stProject = APEnvironment.Engine.Projects.GetProjectByHandle(_metaObject.ProjectHandle);
			System.Diagnostics.Debug.Assert(stProject != null, "projectByHandle is null");
			if (stProject.Library)
				xmlWriter.WriteAttributeString("library-id", stProject.Id);

			// Create the XML for the global_interface and pou elements
			xmlWriter.WriteStartElement("global-interface");
			xmlWriter.WriteAttributeString("id", XmlConvert.ToString(_metaObject.ObjectGuid));
			xmlWriter.WriteAttributeString("name", GetGVLName(_metaObject.Name));

			StringBuilder stIEC = new StringBuilder();

            // The declaration is built first. The implementation snippet then runs the continuity
            // check, which clears and refills the cam messages, and returns the registration code.
            string stDeclaration = GetDeclarationSnippet();
			string stImplementation = GetImplementationSnippet();

			// An empty declaration leaves the interface element out instead of writing an empty
			// one.
			if (stDeclaration.Length > 0)
				xmlWriter.WriteElementString("interface", stDeclaration);
			xmlWriter.WriteEndElement();

            if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 0, 0) && !APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 4, 0))
            {
                // we have to change the esential bytes in the guid, otherwise we will get in trouble if the works with the global_interface
                // for the first time in combination with the POU
                byte[] guid = _metaObject.ObjectGuid.ToByteArray();
                // Byte 10 of the object GUID is incremented to derive the pou id, which is
                // distinct from the global-interface id and reproducible from it. A byte of 255
                // wraps to 0 because C# arithmetic is unchecked by default.
                guid[10]++;

                xmlWriter.WriteStartElement("pou");

                xmlWriter.WriteAttributeString("id", XmlConvert.ToString(new Guid(guid)));
                xmlWriter.WriteAttributeString("name", _metaObject.Name);
                // The pou interface declares a hidden program named after the cam with a _POU
                // suffix, such as Cam1_POU. Doubled braces in the format string produce single
                // literal braces.
                string stInterface = string.Format(
"\r\n    {{attribute 'hide'}}\r\n    {{attribute 'linkalways'}}\r\n    {{attribute 'call_after_global_init_slot':='51000'}}\r\n    {{implicit on}}\r\n    PROGRAM {0}_POU\r\n    VAR\r\n    END_VAR\r\n    ",
_metaObject.Name);
                xmlWriter.WriteElementString("interface", stInterface);
                xmlWriter.WriteElementString("body", stImplementation);

                xmlWriter.WriteEndElement();
            }

			// Closing the outer element and then the writer flushes everything into the
			// StringWriter before its text is returned.
			xmlWriter.WriteEndElement();
			xmlWriter.Close();

			return stringWriter.ToString();
		}


		/// <summary>
        /// check Relationships
        /// </summary>
        /// <param name="parent">parent object</param>
        /// <param name="childObjects">object list</param>
        /// <returns>-1: Unauthorized, 0: Ok, 1: Warning</returns>
        public int CheckRelationships(IObject parent, IObject[] childObjects)
        {
            // Any child makes the result a warning (1) before the parent is even checked.
            // Otherwise a parent that is not accepted gives -1 and an accepted one gives 0.
            if (childObjects.Length != 0)
            {
                return 1;
            }
            return !AcceptsParentObject(parent) ? -1 : 0;
        }

        /// <summary>
		/// check the parent.
		/// </summary>
		/// <param name="parentObject">parent object</param>
		/// <returns>check result</returns>
        public bool AcceptsParentObject(IObject parentObject)
		{
			// Parent and top-level rules are shared through the Common helper; this cam type never
			// accepts children.
			return Common.AcceptsParentObject(parentObject);
		}

		/// <summary>
		/// whether is top
		/// </summary>
		/// <param name="nProjectHandle">project handle</param>
		/// <returns>check result</returns>
        public bool AcceptsTopLevel(int nProjectHandle)
		{
			return Common.AcceptsTopLevel(nProjectHandle);
		}

		/// <summary>
		/// whether accpet the child
		/// </summary>
		/// <param name="childObjectType">type of the child</param>
		/// <returns>check result</returns>
        public bool AcceptsChildObject(Type childObjectType)
		{
			return false;
		}

		/// <summary>
		/// check camera name
		/// </summary>
		/// <param name="stName">camera name</param>
		/// <returns>check result</returns>
        public bool CheckName(string stName)
		{
			// A name must be a valid identifier and also pure ASCII; the ASCII test runs only
			// after the identifier test passes.
			if (Common.CheckIdentifier(stName))
			{
				return Common.IsASCII(stName);
			}
			else
				return false;
		}

		/// <summary>
		/// No content strings are provided for this object.
		/// </summary>
		/// <param name="nPosition">position where the search begins</param>
		/// <param name="nLength">returns the length of the desired entry</param>
		/// <param name="bWord">if true, a single word is desired (not a contents list)</param>
		/// <returns>always null</returns>
        public string GetContentString(ref long nPosition, ref int nLength, bool bWord)
		{
			return null;
		}

		/// <summary>
		/// Returns the text of a position. No position text is provided for this object.
		/// </summary>
		/// <param name="nPosition">position of the POU</param>
		/// <returns>text format</returns>
        public string GetPositionText(long nPosition)
		{
			long nMetaObjectID;
			short nUniqueId;

			PositionHelper.SplitPosition(nPosition, out nMetaObjectID, out nUniqueId);
			
			return null;
		}

		/// <summary>
		/// Is called when the CAMObject object has been renamed.
		/// </summary>
        public void HandleRenamed()
		{
		}

        /// <summary>
        /// return the CAM data content
        /// </summary>
        /// <returns>cam data content</returns>
        public ICAMDataContent GetCAMDataContent()
        {
            // Each point, segment and tappet track is cloned one by one, so the returned content
            // can be edited without touching this cam's own objects.
            ArrayList points = new ArrayList(_points.Count);
            foreach (System.ICloneable cp in _points)
            {
                points.Add(cp.Clone());
            }

            ArrayList segments = new ArrayList(_segments.Count);
            foreach (System.ICloneable cs in _segments)
            {
                segments.Add(cs.Clone());
            }

            ArrayList tappettracks = new ArrayList(_tappetTracks.Count);
            foreach (System.ICloneable ctt in _tappetTracks)
            {
                tappettracks.Add(ctt.Clone());
            }

            // Profile lists are rebuilt value by value for the same reason. The ContainsKey check
            // never finds a repeat, because the source keys are unique.
            Dictionary<string, List<double>> profiledatas = new Dictionary<string, List<double>>();
            foreach (KeyValuePair<string, List<double>> kv in this.Profiledatas)
            {
                if (!profiledatas.ContainsKey(kv.Key))
                {
                    profiledatas.Add(kv.Key.ToString(), new List<double>());
                }

                foreach (double data in kv.Value)
                {
                    profiledatas[kv.Key.ToString()].Add(data);
                }
            }
            // The name and the area are cloned too, but _properties is passed along with no Clone
            // call here.
            return new CAMDataContent((string)_name.Clone(), (CAMArea)_dimension.Clone(), _periodic, _period, points, segments, _continuityRequirements, tappettracks, _properties, profiledatas);
        }

        /// <summary>
        /// set the camera data content
        /// </summary>
        /// <param name="cdc">new data content</param>
        public void SetCAMDataContent(ICAMDataContent cdc)
        {
            // cdc must be a CAMDataContent, or each cast throws InvalidCastException. Unlike in
            // GetCAMDataContent, the properties are cloned on this side.
            _name = (string)((CAMDataContent)cdc).Name.Clone();

            _dimension = (CAMArea)((CAMDataContent)cdc).Dimension.Clone();

            _periodic = ((CAMDataContent)cdc).Periodic;

            _period = ((CAMDataContent)cdc).Period;

            // ArrayList.Clone is shallow: this cam gets new lists, but the point, segment and
            // track objects inside them are shared with cdc.
            _points = (ArrayList)((CAMDataContent)cdc).Points.Clone();

            _segments = (ArrayList)((CAMDataContent)cdc).Segments.Clone();

            _continuityRequirements = ((CAMDataContent)cdc).ContinuityRequirements;

            _tappetTracks = (ArrayList)((CAMDataContent)cdc).TappetTracks.Clone();

            _properties = (CAMProperty)((CAMDataContent)cdc).Properties.Clone();

            Dictionary<string, List<double>> profiledatas = new Dictionary<string, List<double>>();
            foreach (KeyValuePair<string, List<double>> kv in ((CAMDataContent)cdc).Profiledatas)
            {
                if (!profiledatas.ContainsKey(kv.Key))
                {
                    profiledatas.Add(kv.Key.ToString(), new List<double>());
                }

                foreach (double data in kv.Value)
                {
                    profiledatas[kv.Key.ToString()].Add(data);
                }
                // Each incoming profile is also pushed into the matching rotary-knife segments.
                // This runs before the new dictionary is assigned below, so it still reads and
                // updates the previous dictionary, while the segments receive kv.Value.
                ModifyGMSegmentModelRotaryknife(kv.Key, kv.Value);
            }
            this.profiledatas = profiledatas;

            // Spline runs are rebuilt with end segments enforced and then recomputed, so that the
            // incoming segments share consistent SplineMembers lists.
            UpdateSegmentForSpline(true, true);
        }

        /// <summary>
        /// calcuate the slave value with input the master value
        /// </summary>
        /// <param name="x">master</param>
        /// <returns>slave value</returns>
        public double CalcSlaveValue(double x)
        {
            // Evaluates the first completed segment whose IsInside accepts x. Gaps, areas covered
            // only by placeholders and positions outside every segment give 0 rather than an
            // error.
            ICAMSegment cs = GetSegmentWithPoint(x);

            double val = 0;

            if (cs != null)
            {
                val = cs.GetY(x);
            }
            return val;
        }
        /// <summary>
        /// calcuate the slave velocity with input the master value
        /// </summary>
        /// <param name="x">master</param>
        /// <returns>slave velocity</returns>
        public double CalcVelValue(double x)
        {
            // Velocity lookup works like CalcSlaveValue: 0 when no completed segment covers x.
            ICAMSegment cs = GetSegmentWithPoint(x);

            double val = 0;

            if (cs != null)
            {
                val = cs.GetV(x);
            }
            return val;
        }
        /// <summary>
        /// calcuate the slave acceleration with input the master value
        /// </summary>
        /// <param name="x">master</param>
        /// <returns>slave acceleration</returns>
        public double CalcAccValue(double x)
        {
            // Acceleration from the covering completed segment, or 0.
            ICAMSegment cs = GetSegmentWithPoint(x);

            double val = 0;

            if (cs != null)
            {
                val = cs.GetA(x);
            }
            return val;
        }

        /// <summary>
        /// calcuate the slave jerk with input the master value
        /// </summary>
        /// <param name="x">master</param>
        /// <returns>slave jerk</returns>
        public double CalcJerkValue(double x)
        {
            // Jerk from the covering completed segment, or 0.
            ICAMSegment cs = GetSegmentWithPoint(x);

            double val = 0;

            if (cs != null)
            {
                val = cs.GetJ(x);
            }
            return val;
        }

        /// <summary>
        /// clear segments that not compeleted
        /// </summary>
        /// <returns>check result</returns>
        [SuppressMessage("Microsoft.Performance", "CA1803:AvoidCostlyCallsWherePossible")]
        public bool ClearSegmentNotCompleted()
        {
            // Deletes placeholders one at a time. The first failed deletion returns false and
            // leaves earlier deletions in place. GetnotCompeletedSegments may hold back the last
            // placeholder when a spline is among them.
            List<IGMCAMSegment> temp = GetnotCompeletedSegments();

            foreach (IGMCAMSegment gmcs in temp)
            {
                if (!DeleteObject(gmcs))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Clear all area
        /// </summary>
        public void ClearAllSegment()
        {
            // Leaves exactly one origin point and no segments. InsertSegment expects this lone
            // point and removes it once the first real segment has been inserted in front of it.
            _segments.Clear();
            _points.Clear();
            _points.Add(new CAMPoint(0, 0, 0, 0, 0));
        }

        /// <summary>
        /// 创建新的曲线
        /// </summary>
        /// <param name="segtype">曲线类型</param>
        /// <param name="start">开始点</param>
        /// <param name="end">终止点</param>
		/// <param name="trapezoidData">梯形控制曲线的参数</param>
        /// <returns>check result</returns>
        public bool CreateSegment(string segtype, ICAMPoint start, ICAMPoint end, List<double> trapezoidData)
        {
            (start as IGMCAMPoint).IsXCompleted = true;
            (start as IGMCAMPoint).IsYCompleted = true;
            (end as IGMCAMPoint).IsXCompleted = true;
            (end as IGMCAMPoint).IsYCompleted = true;
			// Both caller points are marked completed before the type is validated, so this change
			// stays on them even when false is returned.
			String stSegmentType;
            // Names are compared after trimming whitespace and removing NUL characters, so a
            // padded or NUL-terminated "Poly5" is accepted as Poly5. Only the eight names below
            // are recognised.
            if (segtype.Trim().Replace("\0", string.Empty).Equals("Line"))
            {
                stSegmentType = "Line";
            }
            else if (segtype.Trim().Replace("\0", string.Empty).Equals("Poly3"))
            {
                stSegmentType = "Poly3";
            }
            else if (segtype.Trim().Replace("\0", string.Empty).Equals("Poly5"))
            {
                stSegmentType = "Poly5";
            }
            else if (segtype.Trim().Replace("\0", string.Empty).Equals("Spline 4-3-4 beginning seg"))
            {
                stSegmentType = "Spline 4-3-4 beginning seg";
            }
            else if (segtype.Trim().Replace("\0", string.Empty).Equals("Spline 4-3-4"))
            {
                stSegmentType = "Spline 4-3-4";
            }
            else if (segtype.Trim().Replace("\0", string.Empty).Equals("Spline 4-3-4 end seg"))
            {
                stSegmentType = "Spline 4-3-4 end seg";
            }
            else if (segtype.Trim().Replace("\0", string.Empty).Equals("Floating Trapezoid"))
            {
				stSegmentType = "Floating Trapezoid";
            }
            else if (segtype.Trim().Replace("\0", string.Empty).Equals("Rotary knife A"))
            {
                stSegmentType = "Rotary knife A";
            }
            else
            {
                // Any other name, including one in a different case such as "line", is rejected
                // and nothing is added.
                return false;
            }
			// The segment is built on clones, so the caller's point objects never enter the cam's
			// lists.
			IGMCAMPoint start1 = (start as ICloneable).Clone() as IGMCAMPoint;
			IGMCAMPoint end1 = (end as ICloneable).Clone() as IGMCAMPoint;
			IGMCAMSegment scs = ((IGMCAMSegmentManager)scsm).CreateGMSegment(stSegmentType, start1, end1);
            // Automatic flags are copied after creation, onto the same clone objects the new
            // segment holds.
            start1.IsYautomatic = (start as IGMCAMPoint).IsYautomatic;
            start1.IsVautomatic = (start as IGMCAMPoint).IsVautomatic;
            start1.IsAautomatic = (start as IGMCAMPoint).IsAautomatic;
            
            end1.IsYautomatic = (end as IGMCAMPoint).IsYautomatic;
            end1.IsVautomatic = (end as IGMCAMPoint).IsVautomatic;
            end1.IsAautomatic = (end as IGMCAMPoint).IsAautomatic;
			// A floating trapezoid segment also receives trapezoidData; other types ignore it.
			IGMCAMSegmentFT segFT = scs as IGMCAMSegmentFT;
            if (segFT != null)
            {
                segFT.TrapezoidData = trapezoidData;
            }
            // Appending the segment together with its two points keeps the layout in which segment
            // i owns points 2i and 2i+1.
            _segments.Add(scs);
            _points.Add(start1);
            _points.Add(end1);

            return true;

        }

        /// <summary>
        /// Check continuity for polynomial
        /// </summary>
        /// <returns>check result</returns>
        public bool CheckContinuityForPolynomial()
        {
            bool flag = true;

            // Tolerances scale with the profile. Positions spanning 0 to 360 give 360 × 1e-6 =
            // 0.00036, and velocities between -1 and 2 give 1e-6 × max(3, 2) = 3e-6.
            double thresholdPos = _cEpsilon * Math.Abs(MaxPostion - MinPostion);
            double thresholdVel = _cEpsilon * Math.Max(Math.Abs(MaxVelocity - MinVelocity), Math.Max(Math.Abs(MaxVelocity), Math.Abs(MinVelocity)));
            double thresholdAcc = _cEpsilon * Math.Max(Math.Abs(MaxAcceleration - MinAcceleration), Math.Max(Math.Abs(MaxAcceleration), Math.Abs(MinAcceleration)));
            double thresholdJrk = _cEpsilon * Math.Max(Math.Abs(MaxJerk - MinJerk), Math.Max(Math.Abs(MaxJerk), Math.Abs(MinJerk)));

            // Clears the cam message category. This check reports only through its return value
            // and adds no messages of its own.
            APEnvironment.MessageStorage.ClearMessages(CAMMessageCategory.Instance);

            for (int i = 0; i < NumberOfSegments; ++i)
            {
                ICAMSegment cs = GetSegment(i);

                // Placeholders are not checked as the left side of a join; a completed segment is
                // compared with the next entry whatever that entry's state.
                if (!((IGMCAMSegment)cs).IsCompeleted)
                {
                    continue;
                }

                // On a periodic cam the last segment is compared with the first. Otherwise
                // GetSegment returns null for the index past the end, and that pair is skipped.
                ICAMSegment next = (i == NumberOfSegments - 1 && Periodic) ? GetSegment(0) : GetSegment(i + 1);

                if (next == null)
                {
                    continue;
                }

                // Only velocity and acceleration are tested here; position and jerk differences
                // never make this method return false.
                uint req = (uint)ContinuityRequirements.Velocity | (uint)ContinuityRequirements.Acceleration;
                uint fails = 0;
                
                fails = CheckContinuity(req, cs, next, thresholdPos, thresholdVel, thresholdAcc, thresholdJrk);

                if ((fails & (uint)ContinuityFail.Velocity) != 0)
                {
                    flag = false;
                }

                if ((fails & (uint)ContinuityFail.Acceleration) != 0)
                {
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Get notcompelete segments
        /// </summary>
        /// <returns>the collection of the segments</returns>
        public List<IGMCAMSegment> GetnotCompeletedSegments()
        {
			// Collects placeholders in list order. When any of them is a spline and more than one
			// was collected, the last one is held back, so callers such as
			// ClearSegmentNotCompleted leave it in the cam.
			Int32 nCount = 0;
            List<IGMCAMSegment> temp = new List<IGMCAMSegment>();
            foreach (IGMCAMSegment cs in _segments)
            {
                if (!cs.IsCompeleted)
                {
                    nCount++;
                    temp.Add(cs);
                }
            }

            //删除优化项，避免在创建新的曲线的时候，如果加“优化”就不可用

            if (temp.Find(x => x is IGMCAMSegmentSpln434) != null)
            {
                if (temp.Count > 1)
                {
                    temp.RemoveAt(temp.Count - 1);
                }
            }

            return temp;
        }

        /// <summary>
        /// 在曲线上某点上插入一个像凸轮表似的点
        /// </summary>
        /// <param name="x">点的X坐标</param>
        /// <param name="y">点的Y坐标</param>
        /// <param name="v">点的V值</param>
        /// <param name="a">点的A值</param>
        /// <param name="j">点的J值</param>
        /// <returns>True or False</returns>
        public bool InsertPoint(double x, double y, double v, double a, double j)
        {
            // The new point gets V, A and J as given and a fixed set of flags; its left neighbour
            // is the last point at or below x, with no type filter.
            CAMPoint cp = new CAMPoint(x, y, v, a, j, true, true, true, true, false, false, false);
            ICAMPoint cpLeft, cpRight;

            GetLeftRightPoint(x, out cpLeft, out cpRight, "None");
            // With no point at or left of x there is nothing to split, so the cam is left
            // unchanged.
            if (cpLeft == null)
            {
                return false;
            }

            ICAMPoint co = (cpLeft as ICloneable).Clone() as ICAMPoint;//复制新生成的cpLeft点

            // A clone of the left point goes right after it, followed by the new point, forming
            // the pair the inserted segment will own. Lookups use Equals, which is reference
            // identity unless the point type overrides it.
            _points.Insert(_points.IndexOf(cpLeft) + 1, co);
            _points.Insert(_points.IndexOf(cpLeft) + 2, cp);

            int nNewPointIndex = GetIndexOfPoint(co);

            if (GetIndexOfPoint(cpLeft) > -1)
            {
                CAMSegUnknown cs = new CAMSegUnknown(co, cp);

                // The segment index is derived from the point index. If the clone lands at index
                // 2, (2 + 1) / 2 = 1 puts the unknown segment in slot 1, next to its points 2 and
                // 3.
                _segments.Insert((nNewPointIndex + 1) / 2, cs);
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// 在指定的segement前面插入一个新的Segment
        /// </summary>
        /// <param name="beforesegment">指定以该segment为Segment后面插入</param>
        /// <returns></returns>
        public bool InsertSegment(IGMCAMSegment beforesegment)
        {
            // A new segment after a beginning or middle spline segment continues that spline.
            // After anything else, including a spline end segment, it is an unknown placeholder.
            if (beforesegment is CAMSegSpln434 && (beforesegment.SegmentType.Equals("Spline 4-3-4") || beforesegment.SegmentType.Equals("Spline 4-3-4 beginning seg")))
            {
                return InsertSegment("Spline 4-3-4", beforesegment);

            }
            else
            {
                return InsertSegment("unknown", beforesegment);
            }
        }
        
        /// <summary>
		/// 在指定的segement前面插入(指定类型的) Segment
		/// </summary>
		/// <param name="segmenttype">segement类型</param>
		/// <param name="beforesegment">指定以该segment为Segment后面插入</param>
		/// <returns></returns>
        public bool InsertSegment(string segmenttype, IGMCAMSegment beforesegment)
        {
            CAMPoint start = null;
            CAMPoint end = null;
            int nSegmentIndex = -1;
            int npointIndexofStart = 0;
            int npointIndexofEnd = 1;
            // Without a reference segment, the new pair goes to points 0 and 1, the segment index
            // stays -1 and the start is a clone of the first point. Otherwise the pair goes right
            // after the reference segment's end point.
            if (beforesegment != null)
            {
                npointIndexofStart = _points.IndexOf(beforesegment.EndPoint) + 1;
                npointIndexofEnd = _points.IndexOf(beforesegment.EndPoint) + 2;
                nSegmentIndex = GetIndexOfSegment(beforesegment);
                start = (beforesegment.EndPoint as ICloneable).Clone() as CAMPoint;
            }
            else
            {
                start = (GetFirstPoint() as ICloneable).Clone() as CAMPoint;
            }

            // The default end lies 1e-6 right of the start with Y 0, so the new segment has
            // positive length; a start at 240 gives an end at 240.000001.
            end = new CAMPoint(start.X + _cEpsilon, 0, 0, 0, 0);

            // If a completed segment follows, the end copies that segment's start point but takes
            // an X 1e-6 short of that segment's end, so the new segment spans the gap up to it.
            if (!IsLastSegment(nSegmentIndex))
            {
                if (GetNearbySegment(nSegmentIndex, PointTypeOfSegment.END) != null)
                {
                    end = (GetNearbySegment(nSegmentIndex, PointTypeOfSegment.END).StartPoint as ICloneable).Clone() as CAMPoint;
                    end.X = GetNearbySegment(nSegmentIndex, PointTypeOfSegment.END).EndPoint.X - _cEpsilon;
                }
            }
            // The end point starts incomplete in both X and Y, which leaves the new segment a
            // placeholder until it is finished.
            end.IsXCompleted = false;
            end.IsYCompleted = false;

            // The points are inserted whether or not the manager returned a segment; only the
            // segment insert depends on cs.
            ICAMSegment cs = ((IGMCAMSegmentManager)scsm).CreateGMSegment(segmenttype, (IGMCAMPoint)start, (IGMCAMPoint)end);
            _points.Insert(npointIndexofStart, start);
            _points.Insert(npointIndexofEnd, end);

            if (cs != null)
            {
                _segments.Insert(nSegmentIndex + 1, cs);
                // When this is the only segment, the lone point left by ClearAllSegment or by a
                // full deletion has been pushed to index 2. Removing it restores the
                // two-points-per-segment layout.
                if (_segments.Count == 1)
                {
                    _points.RemoveAt(2);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Brings the profile back inside Dimension after the area has changed. Returns true if any
        /// segment or tappet was removed or any Y was clamped; pinning the outer X values alone
        /// does not set the flag.
        /// </summary>
        public bool CheckDimension()
        {
            bool flag = false;

            //Set position X of start point out of range (CAM.Dimension.dMasterStart, CAM.Dimension.dMasterEnd)
            if (GetPoint(0).X != Dimension.dMasterStart)
            {
                // Segments that end left of the new master start are dropped together with their
                // two points, and then the first point is pinned to dMasterStart.
                while (GetPoint(1).X < Dimension.dMasterStart)
                {
                    // Each pass drops the first segment and its two points. With dMasterStart at
                    // 130 and a first segment from 0 to 120, that segment goes and the next one,
                    // starting at 120, becomes first.
                    _points.RemoveRange(0, 2);
                    _segments.RemoveAt(0);
                    flag = true;
                }

                if (NumberOfPoints > 1)
                {
                    // The first point is then moved onto the new start and segment 0 is refitted.
                    // With dMasterStart at 100, a first segment from 0 to 120 becomes 100 to 120.
                    GetPoint(0).X = Dimension.dMasterStart;
                    GetSegment(0).SetPoints(GetPoint(0), GetPoint(1));
                }
            }

            if (NumberOfPoints > 1)
            {
                //Set position X of end point out of range (CAM.Dimension.dMasterStart, CAM.Dimension.dMasterEnd)
                if (GetPoint(NumberOfPoints - 1).X != Dimension.dMasterEnd)
                {
                    // Same trimming from the right: any segment whose start lies beyond dMasterEnd
                    // is dropped with its points, then the last point is pinned to dMasterEnd and
                    // the last segment refitted.
                    while (GetPoint(NumberOfPoints - 2).X > Dimension.dMasterEnd)
                    {
                        _points.RemoveRange(NumberOfPoints - 2, 2);
                        _segments.RemoveAt(NumberOfSegments - 1);
                        flag = true;
                    }

                    if (NumberOfPoints > 1)
                    {
                        GetPoint(NumberOfPoints - 1).X = Dimension.dMasterEnd;
                        GetSegment(NumberOfSegments - 1).SetPoints(GetPoint(NumberOfPoints - 2), GetPoint(NumberOfPoints - 1));
                    }
                }

                //Set position Y of Points out of range (CAM.Dimension.dSlaveStart, CAM.Dimension.dSlaveEnd)
                for (int i = 0; i < NumberOfPoints; i++)
                {
                    if ((GetPoint(i).Y > Dimension.dSlaveEnd) || (GetPoint(i).Y < Dimension.dSlaveStart))
                    {
                        // Y values outside the slave range are clamped into it, and the segment
                        // that owns the point is refitted.
                        GetPoint(i).Y = Math.Min(Math.Max(Dimension.dSlaveStart, GetPoint(i).Y), Dimension.dSlaveEnd);
                        // Odd indexes are segment ends and even indexes are segment starts, so i /
                        // 2 names the owning segment: point 5 or point 4 both refit segment 2 from
                        // points 4 and 5.
                        if (i % 2 == 1)
                        {
                            GetSegment(i / 2).SetPoints(GetPoint(i - 1), GetPoint(i));
                        }
                        if (i % 2 == 0)
                        {
                            GetSegment(i / 2).SetPoints(GetPoint(i), GetPoint(i + 1));
                        }
                        flag = true;
                    }
                }
            }

            //Set position X of tappets out of range (CAM.Dimension.dMasterStart, CAM.Dimension.dMasterEnd)
            for (int i = 0; i < NumberOfTappetTracks; i++)
            {
                // Tappets outside the master range are removed. j steps back after each deletion,
                // so the tappet that moved into slot j is checked as well.
                ICAMTappetTrack ctt = GetTappetTrack(i);
                for (int j = 0; j < ctt.NumberOfTappets; j++)
                {
                    ICAMTappet ct = ctt.GetTappet(j);
                    if (ct.X < Dimension.dMasterStart || ct.X > Dimension.dMasterEnd)
                    {
                        ctt.DeleteTappet(j);
                        j--;
                        flag = true;
                    }
                }
                // A track left without tappets is removed by its ID.
                if (ctt.NumberOfTappets == 0)
                {
                    DeleteTappetTrack(ctt.ID);
                }
            }

            return flag;
        }

        /// <summary>
        /// Refits completed segments one type at a time, in the order of segmentTypes. A segment
        /// matches an entry when its runtime class name contains that text; for example, a class
        /// whose name contains Poly5 is handled in the Poly5 pass. Each refit pushes points into
        /// neighbours, so later passes see the values that earlier passes set.
        /// </summary>
        public void UpdateSegments()
        {
            for (int i = 0; i < segmentTypes.Length; i++)
            {
                var csCollection = from segment in _segments.Cast<ICAMSegment>()
                                   where segment.GetType().ToString().Contains(segmentTypes[i])
                                   select segment;

                foreach (ICAMSegment cs in csCollection)
                {
                    if (((IGMCAMSegment)cs).IsCompeleted)
                    {
                        int n = GetIndexOfSegment(cs);

                        //修改区别于其他俩种segment的部分
                        CAMSegSpln434 castcs = cs as CAMSegSpln434;
                        if (castcs != null)
                        {
                            // A spline is computed as a whole, once, when its last member is
                            // reached; other types refit from their own start and end points.
                            if (castcs == castcs.SplineMembers[castcs.SplineMembers.Count - 1])
                            {
                                CAMSegSpln434.CalcSpline(castcs.SplineMembers);
                            }
                        }
                        else
                            cs.SetPoints(cs.StartPoint, cs.EndPoint);

                        // ModifyPoint clamps both points, syncs the neighbouring completed
                        // segments and writes the points back into _points at 2n and 2n+1.
                        ModifyPoint(n, cs.StartPoint, PointTypeOfSegment.START);
                        ModifyPoint(n, cs.EndPoint, PointTypeOfSegment.END);
                    }
                }
            }
            // The slave range then follows the refitted profile; GetDeclarationSnippet reads it
            // when isSlaveAreaAutoSet is true.
            Dimension.dSlaveStart = MinPostion;
            Dimension.dSlaveEnd = MaxPostion;
        }

        /// <summary>
        /// For a periodic cam with a nonzero period, the first and last completed points get V, A
        /// and J of 0 and are marked automatic, then the profile is refitted. The return value says
        /// whether this ran.
        /// </summary>
        public bool CheckPeriod()
        {
            bool flag = false;
            if (Periodic && Period != 0)
            {
                CAMPoint first = GetFirstPoint() as CAMPoint;
                CAMPoint last = GetLastPoint() as CAMPoint;

                first.V = 0;
                first.IsVautomatic = true;
                first.A = 0;
                first.IsAautomatic = true;
                first.J = 0;
                first.IsJautomatic = true;

                last.V = 0;
                last.IsVautomatic = true;
                last.A = 0;
                last.IsAautomatic = true;
                last.J = 0;
                last.IsJautomatic = true;

                UpdateSegments();
                flag = true;

            }
            return flag;
        }

        /// <summary>
        /// Linear search using Equals; returns -1 when the point is absent.
        /// </summary>
        public int GetIndexOfPoint(ICAMPoint cp)
        {
            for (int i = 0; i < _points.Count; i++)
            {
                if (_points[i].Equals(cp))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Matches SegmentType first and then Equals; returns the first hit or -1.
        /// </summary>
        public int GetIndexOfSegment(ICAMSegment cs)
        {
            for (int i = 0; i < _segments.Count; i++)
            {
                if (((ICAMSegment)_segments[i]).SegmentType.Equals(cs.SegmentType) && _segments[i].Equals(cs))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first completed segment, in list order, whose IsInside accepts x, or null.
        /// Where two segments share a boundary X, IsInside decides which one answers.
        /// </summary>
        public ICAMSegment GetSegmentWithPoint(double x)
        {
            ICAMSegment cs = null;
            foreach (ICAMSegment segment in _segments)
            {
                if (segment.IsInside(x) && ((IGMCAMSegment)segment).IsCompeleted)
                {
                    cs = segment;
                    break;
                }
            }

            return cs;
        }

        /// <summary>
        /// Finds the segment whose StartPoint is the very object at _points[n]. With these operand
        /// types, == compares references, so a copy with equal values does not match.
        /// </summary>
        public ICAMSegment GetSegmentWithPoint(int n)
        {
            ICAMSegment cs = null;
            foreach (ICAMSegment segment in _segments)
            {
                if (segment.StartPoint == _points[n])
                {
                    cs = segment;
                    break;
                }
            }

            return cs;
        }

        /// <summary>
        /// Indexes out of range, including -1 from a failed lookup, return null instead of
        /// throwing.
        /// </summary>
        public ICAMSegment GetSegment(int n)
        {
            if (n < 0 || n >= _segments.Count)
            {
                return null;
            }
            else
                return (ICAMSegment)_segments[n];

        }

        public ICAMPoint GetPoint(int n)
        {
            if (n < 0 || n >= _points.Count)
            {
                return null;
            }
            else
                return (ICAMPoint)_points[n];
        }

        /// <summary>
        /// A call with only x binds to this overload rather than to the one with an optional type,
        /// because C# prefers the candidate that needs no default argument. Both return the nearer
        /// of the left and right points, ties going left: for x = 150 between 120 and 240, the
        /// point at 120.
        /// </summary>
        public ICAMPoint GetClosestPoint(double x)
        {
            ICAMPoint cpLeft, cpRight;

            GetLeftRightPoint(x, out cpLeft, out cpRight);

            if (cpLeft == null && cpRight == null)
            {
                return null;
            }
            else if (cpLeft == null || (cpRight != null && Math.Abs(cpLeft.X - x) > Math.Abs(cpRight.X - x)))
            {
                return cpRight;
            }
            else
                return cpLeft;
        }

        /// <summary>
        /// Same choice, but neighbours are filtered first: "Velocity" or "Acceleration" skips
        /// points whose V or A is not editable.
        /// </summary>
        public ICAMPoint GetClosestPoint(double x, string type = "None")
        {
            ICAMPoint cpLeft, cpRight;

            GetLeftRightPoint(x, out cpLeft, out cpRight, type);

            if (cpLeft == null && cpRight == null)
            {
                return null;
            }
            else if (cpLeft == null || (cpRight != null && Math.Abs(cpLeft.X - x) > Math.Abs(cpRight.X - x)))
            {
                return cpRight;
            }
            else
                return cpLeft;
        }

        public bool ModifyPoint(ICAMPoint pOrig, ICAMPoint pNew)
        {
            return false;
        }

        public bool ModifyPoint(int n, ICAMPoint point)
        {
            return false;
        }

        /// <summary>
        /// With a meta object, the cam offers its declaration for refactoring, identified by object
        /// GUID and name; without one it offers nothing.
        /// </summary>
        public PELTELOR.ElreVia.Refactoring.RefactoringContextType GetRefactoringContext(out Guid signatureGuid, out string stDescription)
        {
            if (MetaObject != null)
            {
                signatureGuid = MetaObject.ObjectGuid;
                stDescription = MetaObject.Name;
                return PELTELOR.ElreVia.Refactoring.RefactoringContextType.Declaration;
            }
            else
            {
                signatureGuid = Guid.Empty;
                stDescription = string.Empty;
                return PELTELOR.ElreVia.Refactoring.RefactoringContextType.None;
            }
        }

        /// <summary>
        /// Only the three rename operations are supported, and only while a meta object is set.
        /// </summary>
        public bool Supports(Type operation)
        {
            return (typeof(PELTELOR.ElreVia.Refactoring.IRefactoringRenameLanguageModelProvidingObjectOperation).IsAssignableFrom(operation) ||
                   typeof(PELTELOR.ElreVia.Refactoring.IRefactoringRenameSignatureOperation).IsAssignableFrom(operation) ||
                   typeof(PELTELOR.ElreVia.Refactoring.IRefactoringRenameVariableOperation).IsAssignableFrom(operation)) && MetaObject != null;
        }

        public bool Perform(PELTELOR.ElreVia.Refactoring.RefactoringExecutionPerformerEventArgs refactoringEvent, PELTELOR.ElreVia.Refactoring.ICrossRefCollection crossReferences)
        {
            return false;
        }

        /// <summary>
        /// 从UI接口中拖动创建修改一份新的SEGMENT替换原来的SEGMENT
        /// </summary>
        /// <param name="n"></param>
        /// <param name="segment"></param>
        /// <returns></returns>
        public bool ModifySegment(int n, ICAMSegment segment)
        {
            // Replaces segment n with a segment built elsewhere, then reconciles splines, rotary
            // profiles and neighbours. False means the replacement was refused or could not be
            // finished.
            if (n < 0 || n >= _segments.Count)
            {
                return false;
            }

            if (segment.SegmentType.Contains("Rotary knife"))
            {
                // A rotary-knife segment needs confirmation, because SegRotaryCreating later
                // deletes other segments; any answer but OK cancels without changes.
                if (APEnvironment.Engine.MessageService.Prompt(Resources.CamInfomationWhenRotaryknifeAdding, PromptChoice.OKCancel, PromptResult.Cancel) != PromptResult.OK)
                {
                    return false;
                }
            }

            CAMSegSpln434 castcs = segment as CAMSegSpln434;

            if (castcs != null)
            {
                ICAMSegment tempsegment = null;

                // A spline needs room up to the next completed segment. At index 0 the gap from
                // the first point to that segment's end must be at least 3e-6; further in, the gap
                // from the new start must be. A new start at 100 with the next end at 100.000002
                // is refused.
                tempsegment = GetNearbySegment(n, PointTypeOfSegment.END);
                if (tempsegment != null)
                {
                    if (n < 0)
                    {
                        return false;
                    }
                    else
                    {
                        if (n == 0)//如果修改的是第一个segment
                        {
                            if ((tempsegment.EndPoint.X - ((ICAMPoint)GetFirstPoint()).X < 3 * _cEpsilon))
                                return false;
                        }
                        else if (n < NumberOfSegments - 1)
                        {
                            if (tempsegment.EndPoint.X - segment.StartPoint.X < 3 * _cEpsilon)
                                return false;
                        }

                    }
                }
                // A replacing spline opens a new spline run; UpdateSegmentForSpline below then
                // sets the run's end.
                castcs.SetSegmentType("Spline 4-3-4 beginning seg");
            }

            // Remove-then-insert keeps the indexes aligned: the segment goes into slot n, and its
            // own start and end points replace points 2n and 2n+1.
            _segments.RemoveAt(n);
            _segments.Insert(n, segment);
            _points.RemoveAt(2 * n);
            _points.Insert(2 * n, segment.StartPoint);
            _points.RemoveAt(2 * n + 1);
            _points.Insert(2 * n + 1, segment.EndPoint);

            //更新spline
            if (!UpdateSegmentForSpline(segment.SegmentType.Contains("Spline 4-3-4"), true))
                return false;

            // A rotary-knife segment gets a copy of the stored profile for its type, so later
            // edits of the dictionary do not change the segment.
            CAMSegRotaryKnife rotaryknifesegment = segment as CAMSegRotaryKnife;
            if (rotaryknifesegment != null)
            {
                if (Profiledatas.ContainsKey(segment.SegmentType))
                {
                    List<double> temp = new List<double>();
                    foreach (double var in Profiledatas[segment.SegmentType])
                    {
                        temp.Add(var);
                    }

                    rotaryknifesegment.Profiles = temp;
                }

                //特殊的rotaryknife算法
                return SegRotaryCreating();
            }
            else if (!((IGMCAMSegment)segment).IsCompeleted)
            {
                // Placeholders stop here. A completed segment goes through the four-argument
                // overload with Unknown, so its neighbours are synced and the profile is refitted.
                return true;
            }
            else
            {
                return ModifySegment(GetIndexOfSegment(segment), segment.StartPoint, segment.EndPoint, PointTypeOfSegment.Unknown);
            }
        }
        /// <summary>
        /// Applies the completion flags of the given points to segment n and spreads the change.
        /// When the segment was a placeholder, or the caller passed Unknown, V, A and J are synced
        /// with the neighbouring points and, on periodic cams, the wrap-around points. START or END
        /// moves go through ModifyPoint, and a completed segment ends with UpdateSegments.
        /// </summary>
        public bool ModifySegment(int n, ICAMPoint startpoint, ICAMPoint endpoint, PointTypeOfSegment pointTypeOfSegment)
        {

            IGMCAMSegment selectsegment;

            if (n < 0 || n >= _segments.Count)
            {
                return false;
            }

            ICAMSegment segment = GetSegment(n);

            bool speilnseg = false;

            // Notes when a spline's completion state differs from its end point's flags, so the
            // spline runs are rebuilt before neighbours are synced.
            if (((IGMCAMSegment)segment).IsCompeleted != (((IGMCAMPoint)endpoint).IsYCompleted & ((IGMCAMPoint)endpoint).IsXCompleted) && segment.SegmentType.Contains("Spline 4-3-4"))
            {
                speilnseg = true;
            }

            // A placeholder can be completed only if CheckSegmentCanInsert finds room between its
            // completed neighbours.
            if (!((IGMCAMSegment)segment).IsCompeleted && !CheckSegmentCanInsert(n))
            {
                APEnvironment.Engine.MessageService.Information("Can not insert sgment,The spacing is less than 2*1E-06 ");
                return false;
            }

            // The state on entry is kept, so the branch below can tell a segment that was a
            // placeholder when the call began.
            bool isCompeleted = ((IGMCAMSegment)segment).IsCompeleted;

            ((IGMCAMPoint)segment.StartPoint).IsXCompleted = ((IGMCAMPoint)startpoint).IsXCompleted;
            ((IGMCAMPoint)segment.StartPoint).IsYCompleted = ((IGMCAMPoint)startpoint).IsYCompleted;
            ((IGMCAMPoint)segment.EndPoint).IsXCompleted = ((IGMCAMPoint)endpoint).IsXCompleted;
            ((IGMCAMPoint)segment.EndPoint).IsYCompleted = ((IGMCAMPoint)endpoint).IsYCompleted;

            // Spline runs are regrouped without recomputing; UpdateSegments at the end recomputes
            // them.
            if (speilnseg)
            {
                UpdateSegmentForSpline(true, false);
            }

            // Neighbour syncing runs only when the segment was a placeholder on entry or the
            // caller passed Unknown, and only if the segment is completed now.
            if (!isCompeleted || pointTypeOfSegment == PointTypeOfSegment.Unknown)
            {
                // Set point of gray segment to next colored segment
                if (((IGMCAMSegment)segment).IsCompeleted)
                {
                    IGMCAMSegmentSpln434 castcs = segment as IGMCAMSegmentSpln434;

                    if (castcs != null)
                    {
                        // When this segment closes a spline run, the run's first member is
                        // reconciled with its own neighbours too.
                        if (castcs.SplineMembers.Count > 0 && (selectsegment = castcs.SplineMembers[0] as IGMCAMSegment) != null && segment.Equals(castcs.SplineMembers[castcs.SplineMembers.Count - 1]))
                            UpdateFirstSpln434(GetIndexOfSegment(selectsegment), selectsegment.StartPoint, selectsegment.EndPoint);
                    }

                    // Set start point of following segment to end point of modified segment
                    IGMCAMSegment nearseg = GetNearbySegment(n, PointTypeOfSegment.END) as IGMCAMSegment;
                    // Synchronizepoints writes into its first argument. Here endpoint takes
                    // editable V, A and J from the start of the next completed segment, and below
                    // startpoint takes them from the end of the previous one.
                    if (nearseg != null)
                    {
                        ICAMPoint startPointFollow = nearseg.StartPoint;
                        Synchronizepoints(endpoint, startPointFollow);
                    }

                    // Set end point of previous segment to start point of modified segment
                    IGMCAMSegment neargseg = GetNearbySegment(n, PointTypeOfSegment.START) as IGMCAMSegment;
                    if (neargseg != null)
                    {
                        ICAMPoint endPointPrevious = neargseg.EndPoint;
                        Synchronizepoints(startpoint, endPointPrevious);
                    }

                    // On a periodic cam, the first segment's start takes values from the last
                    // completed end point, and the last segment's end takes values from the first
                    // completed start point. A missing point raises NotImplementedException with
                    // the list error text.
                    if (Periodic)
                    {
                        if (n == 0)
                        {
                            IGMCAMPoint last = GetLastPoint();
                            if (last == null)
                            {
                                throw new System.NotImplementedException(Resources.CamSegmentListError);
                            }
                            Synchronizepoints(startpoint, last);	// set start point of last segment
                        }
                        else if (n == NumberOfSegments - 1)
                        {
                            IGMCAMPoint first = GetFirstPoint();
                            if (first == null)
                            {
                                throw new System.NotImplementedException(Resources.CamSegmentListError);
                            }
                            Synchronizepoints(endpoint, first);		// set end point of first segment
                        }
                    }
                }
            }

            // A moved start or end point is clamped and written back through ModifyPoint;
            // TrapezoidData and Unknown skip this step.
            if (pointTypeOfSegment == PointTypeOfSegment.START)
            {
                ModifyPoint(n, startpoint, PointTypeOfSegment.START);
            }
            else if (pointTypeOfSegment == PointTypeOfSegment.END)
            {
                ModifyPoint(n, endpoint, PointTypeOfSegment.END);
            }
            // Only a completed segment triggers a full refit; editing a placeholder leaves the
            // rest of the profile as it was.
            if (((IGMCAMSegment)segment).IsCompeleted)
            {
                UpdateSegments();
            }

            return true;
        }

        /// <summary>
        /// 判断当前的segment index是否应该在四分法中被插入
        /// </summary>
        /// <param name="n">segment的index</param>
        /// <returns></returns>
        public bool CheckSegmentCanInsert(int n)
        {
            //获得上一个或者下一个完整的segment
            IGMCAMSegment nextsegment = GetNearbySegment(n, PointTypeOfSegment.START) as IGMCAMSegment;
            // Decides whether a placeholder at n may become a segment. The previous completed
            // segment's end, or the first point when there is none, must lie more than 1e-6 before
            // the next completed segment's end, or 2e-6 for a spline. With ends at 100 and
            // 100.0000015, a spline is refused and a line allowed.
            IGMCAMSegment fowardsegment = GetNearbySegment(n, PointTypeOfSegment.END) as IGMCAMSegment;
            if (nextsegment == null && fowardsegment != null)
            {
                IGMCAMPoint first = GetFirstPoint();
                if (first == null)
                {
                    throw new System.NotImplementedException(Resources.CamSegmentListError);
                }
                if (GetSegment(n) is CAMSegSpln434)
                    return fowardsegment.EndPoint.X - first.X > (2 * _cEpsilon);
                else
                    return fowardsegment.EndPoint.X - first.X > _cEpsilon;
            }
            else if (fowardsegment == null)
            {
                // With no completed segment after n there is no upper limit, so insertion is
                // allowed.
                return true;
            }

            else if (nextsegment != null && fowardsegment != null)
            {
                if (GetSegment(n) is CAMSegSpln434)
                    return fowardsegment.EndPoint.X - nextsegment.EndPoint.X > (2 * _cEpsilon);
                else
                    return fowardsegment.EndPoint.X - nextsegment.EndPoint.X > _cEpsilon;

            }
            return true;
        }
        /// <summary>
        /// 修改指定的梯形控制段
        /// </summary>
        /// <param name="n">修改曲线段的索引</param>
		/// <param name="segmentFT">新的梯形控制曲线段</param>
        /// <returns>是否修改成功</returns>
        public bool ModifySegmentFT(int n, IGMCAMSegmentFT segmentFT)
        {
            // Only an existing floating-trapezoid segment can be changed. Its parameters are
            // replaced, then the TrapezoidData mode refits it without moving any point.
            if (n < 0 || n >= _segments.Count)
            {
                return false;
            }
            ICAMSegment segment = GetSegment(n);
            IGMCAMSegmentFT segLF = segment as IGMCAMSegmentFT;
            if (segLF != null)
            {
                segLF.TrapezoidData = segmentFT.TrapezoidData;
                return ModifySegment(n, segment.StartPoint, segment.EndPoint, PointTypeOfSegment.TrapezoidData);
            }
            return false;
        }

        /// <summary>
        /// 更新曲线到spline曲线
        /// </summary>
        /// <param name="type">曲线类型</param>
        /// <param name="needtoupdate"></param>
        /// <returns></returns>
        public bool UpdateSegmentForSpline(bool type, bool needtoupdate)
        {
            // Groups consecutive spline segments into runs numbered from 1. It fixes each run's
            // beginning and end types, hands every member the run list as SplineMembers, and
            // recomputes complete runs when needtoupdate is set. type = true gives each run a
            // proper end segment; false deletes runs left with one member.
            bool result = true;

            Dictionary<int, ArrayList> segnodes = new Dictionary<int, ArrayList>();

            int splineCount = 0;
            bool last = false;

            //遍历获得splinesegment的链表
            foreach (ICAMSegment segment in _segments)
            {
                CAMSegSpln434 castcs = segment as CAMSegSpln434;

                if (castcs != null)
                {
                    // A beginning segment opens a new run, even directly after another spline
                    // segment.
                    if (segment.SegmentType.Equals("Spline 4-3-4 beginning seg"))
                    {
                        last = false;
                    }

                    // The counter advances only when the previous segment did not continue a run.
                    // For the sequence Line, beginning, middle, middle, Line, the three spline
                    // segments form run 1.
                    splineCount = last ? splineCount : splineCount + 1;

                    if (!segnodes.ContainsKey(splineCount))
                        segnodes.Add(splineCount, new ArrayList());

                    // A middle spline segment joins its run only once its end point is complete in
                    // X and Y; beginning and end segments always join.
                    if (!castcs.SegmentType.Equals("Spline 4-3-4") || (((IGMCAMPoint)castcs.EndPoint).IsXCompleted && ((IGMCAMPoint)castcs.EndPoint).IsYCompleted))
                        segnodes[splineCount].Add(castcs);

                    last = true;

                }
                // A non-spline segment or an end segment closes the current run.
                if (!(segment is CAMSegSpln434) || (segment.SegmentType.Equals("Spline 4-3-4 end seg")))
                {
                    last = false;
                }

            }

            for (int i = 1; i <= splineCount; i++)
            {
                CAMSegSpln434 cspp = (CAMSegSpln434)segnodes[i][segnodes[i].Count - 1];
                CAMSegSpln434 csfp = segnodes[i][0] as CAMSegSpln434;

                if (type)
                {
                    if (!cspp.SegmentType.Equals("Spline 4-3-4 beginning seg"))
                    {
                        cspp.SetSegmentType("Spline 4-3-4 end seg");
                    }
                    else
                    {
                        // A run made of only a beginning segment gets a new end segment inserted
                        // after it, and that segment is added to the run so it receives
                        // SplineMembers below.
                        if (!InsertSegment("Spline 4-3-4 end seg", cspp))
                        {
                            result = false;
                        }
                        else
                        {
                            segnodes[i].Add(_segments[GetIndexOfSegment(cspp) + 1]);
                        }
                    }
                }
                else
                {
                    // some loners left
                    if (segnodes[i].Count <= 1)
                    {
                        // A run with a single member is not kept as a spline, so that member is
                        // removed through DeleteObject together with its points.
                        cspp.SplineMembers = segnodes[i];
                        DeleteObject(cspp);
                    }
                    else
                    {
                        if (!cspp.SegmentType.Equals("Spline 4-3-4 beginning seg"))
                        {
                            cspp.SetSegmentType("Spline 4-3-4 end seg");
                        }
                        if (!csfp.SegmentType.Equals("Spline 4-3-4 beginning seg"))
                        {
                            csfp.SetSegmentType("Spline 4-3-4 beginning seg");
                        }
                    }
                }

                // All members of a run share one ArrayList, so CalcSpline and the last-member test
                // in UpdateSegments see the same list.
                foreach (CAMSegSpln434 cs in segnodes[i])
                {
                    cs.SplineMembers = segnodes[i];
                }


                // calculate segments if the region is complete
                if (csfp != null && csfp.IsCompeleted && needtoupdate)
                {
                    // A run is computed only when its first member is completed.
                    CAMSegSpln434.CalcSpline(segnodes[i]);
                }

            }

            return result;
        }

        public bool GetContinuityRequirement(int iOrder)
        {
            // Each continuity order is one bit. The default 7 has bits 0, 1 and 2 set, so orders 0
            // to 2 read true and order 3 reads false.
            return (_continuityRequirements & (1 << iOrder)) != 0;
        }

        public void SetContinuityRequirement(int iOrder, bool value)
        {
            // Setting order 3 on the default mask gives 7 | 8 = 15; clearing order 1 gives 7 & ~2
            // = 5.
            uint flag = (uint)(1 << iOrder);

            if (value)
            {
                _continuityRequirements |= flag;
            }
            else
            {
                _continuityRequirements &= ~flag;
            }
        }

        /// <summary>
        /// 删除传入的 ICAMPoint ，ICAMSegment链表，或者单独的point,segment,tappet, taptracker
        /// </summary>
        /// <param name="o">传入的对象</param>
        /// <returns></returns>
        public bool DeleteObject(Object o)
        {
            // Removes a point, a tappet, a tappet track, a single segment or a list of segments;
            // null or any other object gives false.
            if (o == null)
            {
                return false;
            }
            //如果是目标点

            if (o is ICAMPoint)
            {
                int index = GetIndexOfPoint((ICAMPoint)o);
                // The first point is removed on its own. For any other point, the segment entries
                // at index - 1 and index are replaced by one Poly5 between the points before and
                // after it.
                if (index == 0)
                {
                    _points.RemoveAt(index);
                    return true;
                }
                ICAMSegment temp = new CAMSegPoly5((ICAMPoint)_points[index - 1], (ICAMPoint)_points[index + 1]);
                _points.RemoveAt(index);
                _segments.RemoveAt(index);
                _segments.RemoveAt(index - 1);
                _segments.Insert(index - 1, temp);
                return true;
            }

            else if (o is ICAMTappet)
            {
                ICAMTappet ct = (ICAMTappet)o;
                // The tappet is removed from the first track that contains it, and a track left
                // empty is removed too. If no track holds it, control falls through to the end and
                // false is returned.
                foreach (ICAMTappetTrack ctt in _tappetTracks)
                {
                    if (ctt.GetIndexOfTappet(ct) != -1)
                    {
                        ctt.DeleteTappet(ct);
                        if (ctt.NumberOfTappets == 0)
                        {
                            DeleteObject(ctt);
                        }
                        return true;
                    }
                }
            }

            else if (o is ICAMTappetTrack)
            {
                // Tracks are removed by reference through ArrayList.Remove.
                _tappetTracks.Remove(o);
                return true;
            }
            if (o is List<ICAMSegment> || o is ICAMSegment)
            {
                List<ICAMSegment> listToDelete;
                ICAMSegment newSegment = o as ICAMSegment;
                // A single segment is wrapped in a one-element list, so both forms share the loop
                // below.
                List<ICAMSegment> newListSegment = (newSegment != null) ? new List<ICAMSegment>() : null;

                if (newSegment != null)
                {
                    newListSegment.Add(newSegment);
                    listToDelete = newListSegment;
                }
                else
                {
                    listToDelete = (List<ICAMSegment>)o;
                }

                // An empty list deletes nothing and returns false.
                if (listToDelete.Count <= 0)
                    return false;

                bool unKnownSegmence = false;
                //循环删除segment
                for (int i = 0; i < listToDelete.Count; i++)
                {
                    // Segments are looked up afresh each time, because earlier removals shift
                    // indexes. A segment that is not found stops the loop with false, keeping the
                    // removals already done.
                    int index = GetIndexOfSegment(listToDelete[i]);

                    if (index < 0)
                    {
                        return false;
                    }

                    ICAMPoint start = (ICAMPoint)_points[2 * index];
                    ICAMPoint end = (ICAMPoint)_points[2 * index + 1];
                    // Before removal, keeps a copy of the point that will form the seam: the
                    // deleted segment's own start for the first segment, otherwise the previous
                    // segment's end.
                    ICAMPoint icp = index == 0 ? (listToDelete[i].StartPoint as ICloneable).Clone() as ICAMPoint : (((ICAMSegment)_segments[index - 1]).EndPoint as ICloneable).Clone() as ICAMPoint;

                    _segments.RemoveAt(index);
                    _points.Remove(start);// delete the point;
                    _points.Remove(end);// delete the point;

                    IGMCAMSegment deletedSegment = listToDelete[i] as IGMCAMSegment;

                    // When the deleted segment was finished and completed segments remain, the
                    // neighbour at the gap gets a seam point with V, A and J reset to 0 and
                    // automatic flags. The seam is then recomputed instead of keeping the old
                    // derivatives.
                    if (deletedSegment != null && (((IGMCAMPoint)deletedSegment.EndPoint).IsXCompleted && ((IGMCAMPoint)deletedSegment.EndPoint).IsYCompleted))
                    {
                        if (NumberOfSegments > 0)
                        {
                            if (GetCompeletedSegments().Count > 0)
                            {
                                // If the deleted segment was the last one, the new last segment is
                                // adjusted at its end side; otherwise the segment that moved into
                                // the freed slot gets the seam point as its new start.
                                if (index > NumberOfSegments - 1)
                                {
                                    index--;
                                    icp = (((ICAMSegment)_segments[index]).EndPoint as ICloneable).Clone() as ICAMPoint;
                                    icp.V = 0;
                                    icp.A = 0;
                                    icp.J = 0;
                                    ((IGMCAMPoint)icp).IsVautomatic = true;
                                    ((IGMCAMPoint)icp).IsAautomatic = true;
                                    ((IGMCAMPoint)icp).IsJautomatic = true;
                                    _points.RemoveAt(2 * index);
                                    _points.Insert(2 * index, icp);
                                    ((IGMCAMSegment)_segments[index]).SetPointNotUpdate(((ICAMSegment)_segments[index]).StartPoint, icp);	// update start point
                                    ModifyPoint(index, ((IGMCAMSegment)_segments[index]).EndPoint, PointTypeOfSegment.END);		// update following segment
                                }
                                else
                                {
                                    icp.V = 0;
                                    icp.A = 0;
                                    icp.J = 0;
                                    ((IGMCAMPoint)icp).IsVautomatic = true;
                                    ((IGMCAMPoint)icp).IsAautomatic = true;
                                    ((IGMCAMPoint)icp).IsJautomatic = true;
                                    _points.RemoveAt(2 * index);
                                    _points.Insert(2 * index, icp);
                                    ((IGMCAMSegment)_segments[index]).SetPointNotUpdate(icp, ((ICAMSegment)_segments[index]).EndPoint);		// update end point
                                    ModifyPoint(index, icp, PointTypeOfSegment.START);// update previous segment
                                }
                            }
                        }
                    }

                    // Deleting any completed segment schedules a full refit, run after the spline
                    // runs have been rebuilt.
                    IGMCAMSegment removedSegment = listToDelete[i] as IGMCAMSegment;

                    if (removedSegment != null)
                        if (removedSegment.IsCompeleted) unKnownSegmence = true;
                }
                UpdateSegmentForSpline(false, true);
                if (unKnownSegmence)
                    UpdateSegments();
                // An empty or single-point list is reset to one origin point and a master range of
                // 0 to 360, the state InsertSegment expects for a fresh start.
                if (NumberOfPoints == 0)
                {
                    _points.Add(new CAMPoint(0, 0, 0, 0, 0));
                    _dimension.dMasterStart = 0;
                    _dimension.dMasterEnd = 360;
                }
                if (NumberOfPoints == 1)
                {
                    _points[0] = new CAMPoint(0, 0, 0, 0, 0);
                    _dimension.dMasterStart = 0;
                    _dimension.dMasterEnd = 360;
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// An index outside 0 to count - 1 returns null.
        /// </summary>
        public ICAMTappetTrack GetTappetTrack(int n)
        {
            if ((n < 0) || (n > NumberOfTappetTracks - 1))
            {
                return null;
            }
            else
                return (ICAMTappetTrack)_tappetTracks[n];
        }

        /// <summary>
        /// Linear search by ID; the first match is returned.
        /// </summary>
        public ICAMTappetTrack GetTappetTrackByID(int iID)
        {
            foreach (Object o in _tappetTracks)
            {
                if ((((ICAMTappetTrack)o).ID) == iID)
                {
                    return (ICAMTappetTrack)o;
                }
            }
            return null;
        }

        /// <summary>
        /// Removes the first track with this ID; false if none matches.
        /// </summary>
        public bool DeleteTappetTrack(int iID)
        {
            Object o1 = null;

            foreach (Object o in _tappetTracks)
                if ((((ICAMTappetTrack)o).ID) == iID)
                {
                    o1 = o;
                    break;
                }
            if (o1 != null)
            {
                _tappetTracks.Remove(o1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// A track is added only when no track already has the ID, so IDs added here stay unique.
        /// </summary>
        public bool AppendTappetTrack(int iID)
        {
            if (GetTappetTrackByID(iID) != null)
            {
                return false;
            }
            else
            {
                _tappetTracks.Add(new CAMTappetTrack(iID));
                return true;
            }
        }

        /// <summary>
        /// True if any completed segment is a rotary knife. Every entry must be an IGMCAMSegment,
        /// or the foreach cast throws.
        /// </summary>
        public bool HasSegRotary()
        {
            foreach (IGMCAMSegment o in _segments)
            {
                if (o.IsCompeleted && o is CAMSegRotaryKnife)
                {
                    return true;
                }
            }
            return false;
        }

		internal static string GetGVLName(string stMetaObjectName)
		{
			if (!APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 5, 0))
			{
                return stMetaObjectName;
			}
			else
			{
                return "GVL_for_" + stMetaObjectName;
			}
		}

        /// <summary>
        /// 计算除法的余数，可以表示负数
        /// x - (truncate(x / m) * (m)), if x &lt; 0 then truncate(x / m) - 1
        /// </summary>
        /// <param name="x">被除数</param>
        /// <param name="m">除数</param>
        /// <returns>余数</returns>
        internal static double Fmod(double x, double m)
        {
            // Remainder that stays non-negative for negative x. For x = -30 and m = 360,
            // truncate(-0.083) = 0 is decremented to -1, giving -30 + 360 = 330. A positive x
            // gives the usual remainder, 400 mod 360 = 40, and a zero divisor returns 0.
            if (m == 0)
            {
                return 0;
            }

            int div1 = (int)Math.Truncate(x / m);

            if (x < 0)
                div1--;

            return x - (div1 * (m));
        }

		/// <summary>
		/// Writes the VAR_GLOBAL block. It holds the cam data as name_A, either a sampled table or
		/// an XYVA point array depending on CompileType; the tappets as name_T when there are any;
		/// and an MC_CAM_REF named after the cam that points at both. Attributes and type names
		/// depend on the compiler version.
		/// </summary>
		internal string GetDeclarationSnippet()
		{
			// Handle the variables for the target code
			IConverterToIEC stConverter = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Decimal);
			StringBuilder stIEC = new StringBuilder();

			if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 0, 0))
			{
				stIEC.AppendLine("\r\n{attribute 'linkalways'}\r\n");
			}

			stIEC.Append("VAR_GLOBAL\n");
			if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 2, 0) && !APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 7, 0))
			{
				stIEC.Append("{attribute 'init_on_onlchange'}\n");
			}

			IList<ICAMPoint> points = new ListAdaptor<ICAMPoint>(_points);
			if( APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3,5,5,0) )
			{
				// Fix OE1449: for each line segment insert a point to avoid rotaryknife glitch
				points = InsertPointsForLineSegments();
			}

			List<ICAMPoint> points1 = new List<ICAMPoint>();

			// The slave limits come from Dimension when auto-set, otherwise from the editor
			// strings; slaveEnd is replaced below in any case.
			double slaveMax = (isSlaveAreaAutoSet) ? Dimension.dSlaveEnd : Parse(editorSlaveMaxSetting);
			double slaveMin = (isSlaveAreaAutoSet) ? Dimension.dSlaveStart : Parse(editorSlaveMinSetting);
			double slaveEnd = (isSlaveAreaAutoSet) ? Dimension.dSlaveEnd : Parse(editorSlaveMaxSetting);

            const double eps = 1e-06;
            double diff;
            // Ensures a nonzero slave span. The minimum gap is 1e-6, scaled by the larger
            // magnitude when min and max differ in size. With min = max = 100 the gap is 1e-6 and
            // slaveEnd becomes 100.000001; with min -500 and max 10 the gap is 5e-4.
            if( Math.Abs(slaveMin) > Math.Abs(slaveMax) + eps )
                diff = Math.Max(eps, eps * Math.Abs(slaveMin));
            else if( Math.Abs(slaveMax) > Math.Abs(slaveMin) + eps )
                diff = Math.Max(eps, eps * Math.Abs(slaveMax));
            else
                diff = eps;
            // < diff is not sufficient here, because e.g. 1.0 - 0.999999 = 1.33000008978976E-07 and is greater than diff (0.9999990)
            if( (float)(slaveMax - slaveMin) < diff )
                slaveEnd = slaveMin + diff;
            else
                slaveEnd = slaveMax;

            // CompileType selects the data format. The same type also decides nElements and byType
            // in MC_CAM_REF further down.
            switch (((ICAMProperty)Properties).CompileType)
            {
                #region V4.4 ETC/GM_00029s

                case CAMCompileType.VARTABLE:
                    stIEC.Append(_metaObject.Name);
                    if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 0, 0))
                    {
                        if (Properties.Points == 128 || Properties.Points == 256)
                        {
                            stIEC.Append("_A: SMC_CAMTable_LREAL_");
                        }
                        else
                        {
                            stIEC.Append("_A: PMC_CAMTable_LREAL_");
                        }
                    }
                    else
                    {
                        if (Properties.Points == 128 || Properties.Points == 256)
                        {
                            stIEC.Append("_A: SMC_CAMTable_REAL_");
                        }
                        else
                        {
                            stIEC.Append("_A: PMC_CAMTable_REAL_");
                        }
                    }

                    stIEC.Append(Properties.Points);

                    stIEC.Append("_1 := (\r\n\t\t");
                    stIEC.AppendFormat("fEditorMasterMin := {0}, fEditorMasterMax := {1},",
                        stConverter.GetReal(Dimension.dMasterStart, TypeClass.LReal),
                        stConverter.GetReal(Dimension.dMasterEnd, TypeClass.LReal)
                        );
                    stIEC.AppendFormat("fTableMasterMin := {0}, fTableMasterMax := {1},\r\n\t\t",
                        stConverter.GetReal(Dimension.dMasterStart, TypeClass.LReal),
                        stConverter.GetReal(Dimension.dMasterEnd, TypeClass.LReal)
                        );
                    stIEC.AppendFormat("fEditorSlaveMin := {0}, fEditorSlaveMax := {1},",
                        stConverter.GetReal(slaveMin, TypeClass.LReal),
                        stConverter.GetReal(slaveEnd, TypeClass.LReal)
                        );
                    stIEC.AppendFormat("fTableSlaveMin := {0}, fTableSlaveMax := {1},\r\n\t\tTable :=[\r\n",
                        stConverter.GetReal(slaveMin, TypeClass.LReal),
                        stConverter.GetReal(slaveEnd, TypeClass.LReal)
                        );

                    // Samples the profile at Points evenly spaced master positions: 0 to 360 with
                    // 256 points gives steps of 360 / 255, about 1.41176. The first and last X are
                    // set exactly to the range ends, so rounding cannot leave the last sample
                    // short of dMasterEnd.
                    double interval = (Dimension.dMasterEnd - Dimension.dMasterStart) / (Properties.Points - 1);

                    for (int i = 0; i < Properties.Points; i++)
                    {

                        stIEC.Append("\t\t\t");
                        double X = Math.Min(Dimension.dMasterStart + i * interval, Dimension.dMasterEnd);
                        if (i == 0) X = Dimension.dMasterStart;
                        else if (i == Properties.Points - 1) X = Dimension.dMasterEnd;
                        // Each entry is CalcSlaveValue at X, so any X not covered by a completed
                        // segment is written as 0.
                        stIEC.Append(stConverter.GetReal(CalcSlaveValue(X), TypeClass.LReal));
                        if (i == Properties.Points - 1)
                            stIEC.Append("]);\n");
                        else
                            stIEC.Append(",\n");
                    }

                    break;

                case CAMCompileType.VARTABLESECOND:
                    stIEC.Append(_metaObject.Name);
                    if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 0, 0))
                    {
                        if (Properties.Points == 128 || Properties.Points == 256)
                        {
                            stIEC.Append("_A: SMC_CAMTable_LREAL_");
                        }
                        else
                        {
                            stIEC.Append("_A: PMC_CAMTable_LREAL_");
                        }
                    }
                    else
                    {
                        if (Properties.Points == 128 || Properties.Points == 256)
                        {
                            stIEC.Append("_A: SMC_CAMTable_REAL_");
                        }
                        else
                        {
                            stIEC.Append("_A: PMC_CAMTable_REAL_");
                        }
                    }

                    stIEC.Append(Properties.Points);

                    // The _2 table stores [X, Y] pairs instead of Y alone, with the same sampling;
                    // the array literal closes with ]]);.
                    stIEC.Append("_2 := (\r\n\t\t");
                    stIEC.AppendFormat("fEditorMasterMin := {0}, fEditorMasterMax := {1},",
                        stConverter.GetReal(Dimension.dMasterStart, TypeClass.LReal),
                        stConverter.GetReal(Dimension.dMasterEnd, TypeClass.LReal)
                        );
                    stIEC.AppendFormat("fTableMasterMin := {0}, fTableMasterMax := {1},\r\n\t\t",
                        stConverter.GetReal(Dimension.dMasterStart, TypeClass.LReal),
                        stConverter.GetReal(Dimension.dMasterEnd, TypeClass.LReal)
                        );
                    stIEC.AppendFormat("fEditorSlaveMin := {0}, fEditorSlaveMax := {1},",
                        stConverter.GetReal(slaveMin, TypeClass.LReal),
                        stConverter.GetReal(slaveEnd, TypeClass.LReal)
                        );
                    stIEC.AppendFormat("fTableSlaveMin := {0}, fTableSlaveMax := {1},\r\n\t\tTable :=[\r\n",
                        stConverter.GetReal(slaveMin, TypeClass.LReal),
                        stConverter.GetReal(slaveEnd, TypeClass.LReal)
                        );

                    double interval2 = (Dimension.dMasterEnd - Dimension.dMasterStart) / (Properties.Points - 1);

                    for (int i = 0; i < Properties.Points; i++)
                    {

                        double X = Math.Min(Dimension.dMasterStart + i * interval2, Dimension.dMasterEnd);
                        if (i == 0) X = Dimension.dMasterStart;
                        else if (i == Properties.Points - 1) X = Dimension.dMasterEnd;
                        stIEC.Append("\t\t\t[");
                        stIEC.Append(stConverter.GetReal(X, TypeClass.LReal));
                        stIEC.Append(", ");
                        stIEC.Append(stConverter.GetReal(CalcSlaveValue(X), TypeClass.LReal));
                        if (i == Properties.Points - 1)
                            stIEC.Append("]]);\n");
                        else
                            stIEC.Append("],\n");
                    }

                    break;

                #endregion

                case CAMCompileType.XYVA:
                    // Compensate correction of points by linear sections
                    double thresholdPos = 0.000001 * Math.Abs(MaxPostion - MinPostion);
                    // Tolerances as in CheckContinuity: 1e-6 times the larger of each quantity's
                    // spread and its largest magnitude.
                    double thresholdVel = GetContinuityThreshold(MaxVelocity, MinVelocity, 0.000001);
                    double thresholdAcc = GetContinuityThreshold(MaxAcceleration, MinAcceleration, 0.000001);
                    double thresholdJrk = GetContinuityThreshold(MaxJerk, MinJerk, 0.000001);

                    for (int i = 0; i < NumberOfSegments; i++)
                    {
                        ICAMSegment cs = GetSegment(i);
                        ICAMSegment next = GetSegment(i + 1);

                        // Collects the XYVA points: the first segment's start, then each segment's
                        // end. Every segment in the list contributes, completed or not.
                        if (i == 0)
                        {
                            points1.Add(cs.StartPoint as CAMPoint);
                        }

                        if (next != null)
                        {
                            points1.Add(cs.EndPoint as CAMPoint);
                            // Where the next segment starts at the same X and velocity or
                            // acceleration jumps beyond tolerance, its start point is added too,
                            // so the array holds both sides of the jump. A smooth join contributes
                            // only the one end point.
                            if (cs.EndPoint.X == next.StartPoint.X)
                            {
                                uint req = (uint)ContinuityRequirements.Velocity
                                     | (uint)ContinuityRequirements.Acceleration;

                                uint reg = CheckContinuity(req, cs, next, thresholdPos, thresholdVel, thresholdAcc, thresholdJrk);

                                if ((reg & ((uint)ContinuityFail.Velocity | (uint)ContinuityFail.Acceleration)) != 0)
                                {
                                    points1.Add(next.StartPoint as CAMPoint);
                                }
                            }
                        }
                        else
                        {
                            points1.Add(cs.EndPoint as CAMPoint);
                        }
                    }
                    // serialize SCSM CAM x - v - a points
                    SerializeXYVAPoints(_metaObject.Name, points1, stIEC, stConverter);

                    break;
            }

            // Counts tappet entries. A tappet with the same action in both directions is one entry
            // unless that action is NoAction; otherwise each direction with an action is one
            // entry. Output on the positive pass with NoAction on the negative counts 1.
            int nc = 0;
            for (int j = 0; j < _tappetTracks.Count; j++)
            {
                ICAMTappetTrack ctt = (ICAMTappetTrack)_tappetTracks[j];
                for (int k = 0; k < ctt.NumberOfTappets; k++)
                {
                    ICAMTappet ct = ctt.GetTappet(k);
                    if (ct.NegativePass.ActionType == ct.PositivePass.ActionType)
                    {
                        if (ct.NegativePass.ActionType != CAMTappetActionType.NoAction)
                            nc++;
                    }
                    else
                    {
                        if (ct.PositivePass.ActionType != CAMTappetActionType.NoAction)
                            nc++;
                        if (ct.NegativePass.ActionType != CAMTappetActionType.NoAction)
                            nc++;
                    }
                }
            }

            // n counts down as entries are written, and the call that brings it to 0 closes the
            // array.
            int n = nc;
            //tappets
            if (nc > 0)
            {
                if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 2, 0) && !APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 7, 0))
                {
                    stIEC.Append("{attribute 'init_on_onlchange'}\n");
                }
                stIEC.Append(_metaObject.Name);
                stIEC.Append("_T: ARRAY[0..");
                stIEC.Append(n - 1);
                stIEC.Append("] OF SMC_CAMTappet := [\n");
                for (int i = 0; i < _tappetTracks.Count; i++)
                {
                    ICAMTappetTrack ctt = (ICAMTappetTrack)_tappetTracks[i];

                    for (int j = 0; j < ctt.NumberOfTappets; j++)
                    {
                        ICAMTappet ct = ctt.GetTappet(j);
                        if (ct.NegativePass.ActionType == ct.PositivePass.ActionType)
                        {
                            switch (ct.NegativePass.ActionType)
                            {
                                case CAMTappetActionType.Output:
                                    // Here ctt is 1 for a tappet that acts the same in both
                                    // directions; cta is 0 for Output, 1 for Input and 2 for Task.
                                    AddTappetDeclarationSnippet(stIEC, stConverter, ctt.ID, ct.X, 1, 0, --n == 0);
                                    break;
                                case CAMTappetActionType.Input:
                                    AddTappetDeclarationSnippet(stIEC, stConverter, ctt.ID, ct.X, 1, 1, --n == 0);
                                    break;
                                case CAMTappetActionType.Task:
                                    AddTappetDeclarationSnippet(stIEC, stConverter, ctt.ID, ct.X, 1, 2, --n == 0);
                                    break;
                            }
                        }
                        else
                        {
                            switch (ct.NegativePass.ActionType)
                            {
                                case CAMTappetActionType.Output:
                                    // A split tappet writes its negative pass with ctt 2 and its
                                    // positive pass with ctt 0. A NoAction pass matches no case
                                    // and writes nothing, in line with the count above.
                                    AddTappetDeclarationSnippet(stIEC, stConverter, ctt.ID, ct.X, 2, 0, --n == 0);
                                    break;
                                case CAMTappetActionType.Input:
                                    AddTappetDeclarationSnippet(stIEC, stConverter, ctt.ID, ct.X, 2, 1, --n == 0);
                                    break;
                                case CAMTappetActionType.Task:
                                    AddTappetDeclarationSnippet(stIEC, stConverter, ctt.ID, ct.X, 2, 2, --n == 0);
                                    break;
                            }
                            switch (ct.PositivePass.ActionType)
                            {
                                case CAMTappetActionType.Output:
                                    AddTappetDeclarationSnippet(stIEC, stConverter, ctt.ID, ct.X, 0, 0, --n == 0);
                                    break;
                                case CAMTappetActionType.Input:
                                    AddTappetDeclarationSnippet(stIEC, stConverter, ctt.ID, ct.X, 0, 1, --n == 0);
                                    break;
                                case CAMTappetActionType.Task:
                                    AddTappetDeclarationSnippet(stIEC, stConverter, ctt.ID, ct.X, 0, 2, --n == 0);
                                    break;
                            }
                        }
                    }
                }
            }

            // XYVA points and tappets together form an SCSM_CAMTable structure, so it can be serialized in a single go
            if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 2, 0) && !APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 7, 0))
            {
                stIEC.Append("{attribute 'init_on_onlchange'}\n");
            }

            stIEC.Append(_metaObject.Name);
            // nElements and byType follow the compile type: Points for the two table types, and
            // the number of collected points for XYVA.
            stIEC.Append(": MC_CAM_REF := (nElements := ");

            if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 0, 0))
            {
                switch (((ICAMProperty)Properties).CompileType)
                {
                    case CAMCompileType.VARTABLE:
                        stIEC.Append(Properties.Points);
                        stIEC.Append(", byType := 1, byVarType := 6");
                        break;
                   
				    case CAMCompileType.VARTABLESECOND:
                        stIEC.Append(Properties.Points);
                        stIEC.Append(", byType := 2, byVarType := 6");
                        break;
                    
				    case CAMCompileType.XYVA:
                        stIEC.Append(points1.Count);
                        stIEC.Append(", byType := 3");
                        break;
                }
            }
            else
            {
                stIEC.Append(NumberOfPoints);
                stIEC.Append(", byType := 3");
            }

            stIEC.Append(", xStart := ");
            stIEC.Append(stConverter.GetReal(Dimension.dMasterStart, TypeClass.LReal));
            stIEC.Append(", xEnd := ");
            stIEC.Append(stConverter.GetReal(Dimension.dMasterEnd, TypeClass.LReal));
            stIEC.Append(", nTappets := ");
            stIEC.Append(nc);
            stIEC.Append(", strCAMName := '");

            if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 0, 0))
            {
                stIEC.Append(Name);
            }
            else
            {
                stIEC.Append("Cam");
            }

            stIEC.Append("', pce := ADR(");
            stIEC.Append(_metaObject.Name);
            stIEC.Append("_A)");

            // pt is set only when tappets were written, since name_T exists only then.
            if (nc > 0)
            {
                stIEC.Append(", pt := ADR(");
                stIEC.Append(_metaObject.Name);
                stIEC.Append("_T)");
            }

            if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 4, 0))
            {
                stIEC.Append(", xPartofLM := TRUE");
            }
            stIEC.Append(");\n");
			stIEC.Append("END_VAR\n");

			return stIEC.ToString();
		}

        /// <summary>
        /// if two point is equal return true, else false
        /// </summary>
        /// <param name="cp1">point1 to test</param>
        /// <param name="cp2">point2 tp test</param>
        /// <returns>if two points are equal, return true, else reture false</returns>
        private static bool PointEq(ICAMPoint cp1, ICAMPoint cp2)
        {
            // Exact comparison of X, Y, V and A plus the segment point type; J is not compared.
            if (cp1.X != cp2.X)
                return false;
            if (cp1.Y != cp2.Y)
                return false;
            if (cp1.V != cp2.V)
                return false;
            if (cp1.A != cp2.A)
                return false;
            return ((IGMCAMPoint)cp1).PointTypeOfSegment == ((IGMCAMPoint)cp2).PointTypeOfSegment;
        }

        /// <summary>
        /// Writes name_A as ARRAY[0..n-1] OF SMC_CAMXYVA with one (dX, dY, dV, dA) entry per point;
        /// J is not written.
        /// </summary>
        private static void SerializeXYVAPoints(string stObjectName, IList<ICAMPoint> points, StringBuilder sb, IConverterToIEC conv)
        {
            int nSize = points.Count;

            sb.Append(stObjectName);
            sb.Append("_A: ARRAY[0..");
            sb.Append(nSize - 1);
            sb.Append("] OF SMC_CAMXYVA := [\n");

            foreach (ICAMPoint cp in points)
            {
                sb.Append("\t(dX := ");
                sb.Append(conv.GetReal(cp.X, TypeClass.LReal));
                sb.Append(", dY := ");
                sb.Append(conv.GetReal(cp.Y, TypeClass.LReal));
                sb.Append(", dV := ");
                sb.Append(conv.GetReal(cp.V, TypeClass.LReal));
                sb.Append(", dA := ");
                sb.Append(conv.GetReal(cp.A, TypeClass.LReal));
                // IndexOf gives the first position of cp; an entry found at the final position
                // closes the array with )];.
                if (points.IndexOf(cp) == nSize - 1)
                    sb.Append(")];\n");
                else
                    sb.Append("),\n");
            }
        }

        /// <summary>
        /// 如果传入的cp point不存在，那么添加该point到points 中
        /// </summary>
        /// <param name="points">凸轮的points集合</param>
        /// <param name="cp">判断是否添加的点</param>
        private static void AddPointIfDifferent(IList<ICAMPoint> points, ICAMPoint cp)
        {
            // Only the last added point is compared, so equal points are merged only when they are
            // consecutive.
            if (points.Count == 0 || !PointEq(cp, points[points.Count - 1]))
                points.Add(cp);
        }

        /// <summary>
        /// 检查浮点数a、b是否近似相等(相对误差 dEps)
        /// </summary>
        /// <param name="d1">浮点数 a</param>
        /// <param name="d2">浮点数 b</param>
        /// <param name="dEps">基準誤差</param>
        /// <returns>true if |a - b| &lt;= dEps * Max(|a|, |b|), otherwise false</returns>
        private static bool CloseRel(double d1, double d2, double dEps)
        {
            // Abs(d1, d2) <= dEps * Max(Abs(d1), Abs(d2))
            // <=>
            // -dEps * Max(Abs(d1), Abs(d2)) <= d1-d2 <= dEps * Max(Abs(d1), Abs(d2))
            return System.Math.Abs(d1 - d2) <= dEps * Math.Max(System.Math.Abs(d1), System.Math.Abs(d2));

        }
		#region CAM POU Code Generation

		/// <summary>
		/// Checks the continuity of the cam and generates the code that registers the cam.
		/// </summary>
		/// <returns>IEC snippet</returns>
		private string GetImplementationSnippet()
		{
			// Continuity is checked on every build so the message list matches the current
			// profile, even on compilers that get no registration code.
			CheckContinuity();

			StringBuilder stIEC = new StringBuilder();
			if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 0, 0))
			{
				stIEC.AppendFormat(
"\r\n{{IF defined(pou:SMC_CAM_OBJECTMANAGER)}}\r\ng_CAMManager.Register(ADR({0}));\r\n{{END_IF}}\r\n", _metaObject.Name);
			}

            return stIEC.ToString();
		}

        #endregion
        #region 间接调用的方法

        /// <summary>
        /// 靠近该index的曲线
        /// </summary>
        /// <param name="n">参照segment的索引值</param>
        /// <param name="type">参照的point的类型</param>
        /// <returns></returns>
        private ICAMSegment GetNearbySegment(int n, PointTypeOfSegment type)
        {
            // Returns the nearest completed segment after n (END) or before n (START), or null.
            // With END, n = -1 scans from index 0, which InsertSegment relies on when inserting at
            // the front. START with n of 0 or less, and END on the last index, find nothing.
            if (type == PointTypeOfSegment.END && n < NumberOfSegments - 1)
            {
                for (int nb = n + 1; nb < NumberOfSegments; nb++)
                {
                    if (((IGMCAMSegment)_segments[nb]).IsCompeleted)
                        return _segments[nb] as ICAMSegment;
                }
            }
            else if (type == PointTypeOfSegment.START && n > 0)
            {
                for (int na = n - 1; na > -1; na--)
                {
                    if (((IGMCAMSegment)_segments[na]).IsCompeleted)
                        return _segments[na] as ICAMSegment;
                }
            }
            return null;
        }

        /// <summary>
        /// For each line segment insert points carrying the line's gradient at both ends
        /// </summary>
        /// <returns>A list of points that all the lines have points at either endpoint</returns>
        private IList<ICAMPoint> InsertPointsForLineSegments()
        {
            // Builds a point list in which each Line segment of nonzero length has points carrying
            // its slope at both ends. A start or end point whose A is nonzero, or whose V is not
            // within relative 1e-7 of the slope, gets an extra point at the same X and Y with V
            // equal to the slope and A = 0.
            List<ICAMPoint> points = new List<ICAMPoint>();
            foreach (ICAMSegment cs in _segments)
            {
                AddPointIfDifferent(points, cs.StartPoint);
                if (cs.Type == CAMSegmentType.Line && cs.EndPoint.X != cs.StartPoint.X)
                {
                    //calculate the gradient
                    double distTot = cs.EndPoint.X - cs.StartPoint.X;
                    double grad = (cs.EndPoint.Y - cs.StartPoint.Y) / distTot;
                    // For a line from (0, 0) to (100, 50) the slope is 0.5. A start point with V
                    // 0.5 and A 0 needs no extra point; one with V 0 gets an extra (0, 0, 0.5, 0,
                    // 0).
                    if (cs.StartPoint.A != 0.0 || !CloseRel(cs.StartPoint.V, grad, 1.0E-07))
                    {
                        points.Add(new CAMPoint(cs.StartPoint.X, cs.StartPoint.Y, grad, 0.0, 0.0));
                    }
                    if (cs.EndPoint.A != 0.0 || !CloseRel(cs.EndPoint.V, grad, 1.0E-07))
                    {
                        points.Add(new CAMPoint(cs.EndPoint.X, cs.EndPoint.Y, grad, 0.0, 0.0));
                    }
                }
                // End points are added only if they differ from the last added point, so a shared
                // boundary with identical values appears once.
                AddPointIfDifferent(points, cs.EndPoint);
            }
            return points;
        }

        private void AddTappetDeclarationSnippet(StringBuilder sb, IConverterToIEC conv, int iID, double x, int ctt, int cta, bool bLast)
        {
            // Writes one SMC_CAMTappet entry with the position, pass code, the track ID as group
            // and the action code; the last entry closes the array.
            sb.Append("\t(x := ");
            sb.Append(conv.GetReal(x, TypeClass.LReal));
            sb.Append(", ctt := ");
            sb.Append(ctt);
            sb.Append(", iGroupID := ");
            sb.Append(iID);
            sb.Append(", cta := ");
            sb.Append(cta);
            if (bLast)
                sb.Append(")];\n");
            else
                sb.Append("),\n");
        }

        /// <summary>
        /// Clamps a point, keeps it between its neighbours, and syncs the neighbouring completed
        /// segment, or the wrap-around point on a periodic cam. It then writes the point into
        /// _points and attaches it to segment n without a refit. Returns false for an index outside
        /// the segments.
        /// </summary>
        private bool ModifyPoint(int n, ICAMPoint newpoint, PointTypeOfSegment type)
        {
            if (n < 0 || n > NumberOfSegments - 1)
            {
                return false;
            }

            // X, Y, V and A are limited to ±999999, so a Y of 1500000 becomes 999999; J is left as
            // it is.
            if (newpoint.X > 999999)
                newpoint.X = 999999;
            if (newpoint.Y > 999999)
                newpoint.Y = 999999;
            if (newpoint.V > 999999)
                newpoint.V = 999999;
            if (newpoint.A > 999999)
                newpoint.A = 999999;
            if (newpoint.X < -999999)
                newpoint.X = -999999;
            if (newpoint.Y < -999999)
                newpoint.Y = -999999;
            if (newpoint.V < -999999)
                newpoint.V = -999999;
            if (newpoint.A < -999999)
                newpoint.A = -999999;

            if (((IGMCAMSegment)_segments[n]).IsCompeleted)
            {
                if (type == PointTypeOfSegment.END)
                {
                    // An end point stays at least 1e-6 right of the segment start and, unless this
                    // is the last completed segment, 1e-6 left of the next completed segment's
                    // end. For 120–240 followed by 240–360, an end dragged to 400 stops at
                    // 359.999999; on the last segment it moves dMasterEnd instead.
                    newpoint.X = Math.Max(newpoint.X, n == 0 ? ((ICAMPoint)GetFirstPoint()).X + _cEpsilon : ((ICAMSegment)_segments[n]).StartPoint.X + _cEpsilon);
                    if (!IsLastSegment(n))
                    {
                        newpoint.X = Math.Min(newpoint.X, GetNearbySegment(n, PointTypeOfSegment.END).EndPoint.X - _cEpsilon);
                    }
                    else
                    {
                        _dimension.dMasterEnd = newpoint.X;
                    }
                }
                else
                {
                    // A start point stays 1e-6 left of its own end and, unless the segment is
                    // first, 1e-6 right of the previous completed segment's start; on the first
                    // segment it moves dMasterStart.
                    newpoint.X = Math.Min(newpoint.X, GetSegment(n).EndPoint.X - _cEpsilon);
                    if (!IsFirstSegment(n))
                    {
                        newpoint.X = Math.Max(newpoint.X, GetNearbySegment(n, PointTypeOfSegment.START).StartPoint.X + _cEpsilon);
                    }
                    else
                    {
                        _dimension.dMasterStart = newpoint.X;
                    }
                }

                // The neighbour on the moved side follows: its adjoining point takes the new X,
                // the new Y where Y is editable, and V, A and J through Synchronizepoints.
                ICAMSegment tempsegemnt = GetNearbySegment(n, type);
                if (tempsegemnt == null)
                {
                    // With no neighbour on a periodic cam, the opposite end of the profile takes
                    // the new point's derivatives instead, so the cycle joins up.
                    if (type == PointTypeOfSegment.START && Periodic)
                    {
                        IGMCAMPoint last = GetLastPoint();
                        if (last == null)
                        {
                            throw new System.NotImplementedException(Resources.CamSegmentListError);
                        }
                        Synchronizepoints(last, newpoint);
                    }
                    if (type == PointTypeOfSegment.END && Periodic)
                    {
                        IGMCAMPoint first = GetFirstPoint();
                        if (first == null)
                        {
                            throw new System.NotImplementedException(Resources.CamSegmentListError);
                        }
                        Synchronizepoints(first, newpoint);
                    }
                }
                else
                {
                    ICAMPoint tempPoint = type == PointTypeOfSegment.END ? tempsegemnt.StartPoint : tempsegemnt.EndPoint;
                    ICAMPoint2 tempPointinter = tempPoint as ICAMPoint2;
                    if (tempPointinter != null)
                    {
                        tempPointinter.X = newpoint.X;
                        tempPointinter.Y = tempPointinter.IsYEditable ? newpoint.Y : tempPointinter.Y;
                    }

                    Synchronizepoints(tempPoint, newpoint);

                }
            }
            if (type == PointTypeOfSegment.START)
            {
                if (_points.Count < (2 * n))
                {
                    return false;
                }
                // A start point goes into slot 2n. SetPointNotUpdate attaches it without
                // refitting, leaving the refit to UpdateSegments.
                _points[2 * n] = newpoint;
                return ((IGMCAMSegment)_segments[n]).SetPointNotUpdate(newpoint, ((IGMCAMSegment)_segments[n]).EndPoint);
            }
            else
            {
                if (_points.Count < 2 * n + 1)
                {
                    return false;
                }

                // The end point is clamped again, against the previous segment's end and the next
                // segment's end. For a completed segment, the left limit applies only when the
                // previous end's X is complete; the right limit applies whenever the next end's X
                // is complete.
                if (IsFirstSegment(n))
                {
                    newpoint.X = Math.Max(newpoint.X, ((ICAMPoint)GetFirstPoint()).X + _cEpsilon);//大于最近的点的X
                }
                else
                {
                    ICAMSegment cs = (ICAMSegment)_segments[n - 1];
                    IGMCAMSegment currentSegment = (IGMCAMSegment)_segments[n];

                    IGMCAMPoint previousEnd = cs.EndPoint as IGMCAMPoint;

                    if (currentSegment.IsCompeleted)
                    {
                        if (previousEnd.IsXCompleted)
                        {
                            newpoint.X = Math.Max(newpoint.X, cs.EndPoint.X + _cEpsilon);//大于最近的点的X
                        }
                    }
                    else
                    {
                        newpoint.X = Math.Max(newpoint.X, cs.EndPoint.X + _cEpsilon);//大于最近的点的X
                    }
                }

                if (IsLastSegment(n))
                {
                    newpoint.X = Math.Min(newpoint.X, newpoint.X);//小于最近点的X
                }
                else
                {
                    ICAMSegment cs2 = (ICAMSegment)_segments[n + 1];

                    IGMCAMPoint nextEnd = cs2.EndPoint as IGMCAMPoint;

                    if (nextEnd.IsXCompleted)
                    {
                        newpoint.X = Math.Min(newpoint.X, cs2.EndPoint.X - _cEpsilon);//小于最近的点的X
                    }
                }
                _points[2 * n + 1] = newpoint;
                // A placeholder that follows this segment has its start moved along, so it still
                // begins where this segment ends.
                if (!IsLastSegment(n) && !((IGMCAMSegment)_segments[n + 1]).IsCompeleted)
                {
                    ((ICAMSegment)_segments[n + 1]).StartPoint.X = newpoint.X;
                    ((ICAMSegment)_segments[n + 1]).StartPoint.Y = newpoint.Y;
                }
                return ((IGMCAMSegment)_segments[n]).SetPointNotUpdate(((ICAMSegment)_segments[n]).StartPoint, newpoint);
            }
        }
        /// <summary>
        /// Copies from newpoint into nearpoint, field by field and only where nearpoint is
        /// editable. This covers Y's automatic flag (not its value), V and A with their flags
        /// unless IsSeparatePoint keeps them apart, and J with its flag. A point that is not
        /// ICAMPoint2 is left alone.
        /// </summary>
        private void Synchronizepoints(ICAMPoint nearpoint, ICAMPoint newpoint)
        {
            ICAMPoint2 cp = nearpoint as ICAMPoint2;
            if (cp != null)
            {
                ((IGMCAMPoint)cp).IsYautomatic = cp.IsYEditable ? ((IGMCAMPoint)newpoint).IsYautomatic : ((IGMCAMPoint)cp).IsYautomatic;

                if (!IsSeparatePoint(newpoint as IGMCAMPoint, cp as IGMCAMPoint, true))
                {
                    cp.V = cp.IsVEditable ? newpoint.V : cp.V;
                    ((IGMCAMPoint)cp).IsVautomatic = cp.IsVEditable ? ((IGMCAMPoint)newpoint).IsVautomatic : ((IGMCAMPoint)cp).IsVautomatic;
                }

                if (!IsSeparatePoint(newpoint as IGMCAMPoint, cp as IGMCAMPoint, false))
                {
                    cp.A = cp.IsAEditable ? newpoint.A : cp.A;
                    ((IGMCAMPoint)cp).IsAautomatic = cp.IsAEditable ? ((IGMCAMPoint)newpoint).IsAautomatic : ((IGMCAMPoint)cp).IsAautomatic;
                }
                ((IGMCAMPoint)cp).IsJautomatic = cp.IsJEditable ? ((IGMCAMPoint)newpoint).IsJautomatic : ((IGMCAMPoint)cp).IsJautomatic;
                cp.J = cp.IsJEditable ? newpoint.J : cp.J;
            }
        }

        /// <summary>
        /// 判断两个point是否是separatepoint,如果其类型不一样
        /// pointAutomatic 是不相同的 为separatepoint返回true,
        /// 否则返回false
        /// </summary>
        /// <param name="newpoint ">新的点</param>
        /// <param name="nearpoint">邻近的点</param>
        /// <param name="isVnode">判断是否是Vpoint</param>
        /// <returns></returns>
        private bool IsSeparatePoint(IGMCAMPoint newpoint, IGMCAMPoint nearpoint, bool isVnode)
        {

            // Two points are separate in V (or in A) only when both their editable flags and their
            // automatic flags differ. An editable automatic point next to a non-editable manual
            // one is separate; if only one flag differs, they stay linked.
            if (isVnode)
            {
                if (newpoint.IsVEditable != nearpoint.IsVEditable && newpoint.IsVautomatic != nearpoint.IsVautomatic)
                {
                    return true;
                }
            }
            else if (newpoint.IsAEditable != nearpoint.IsAEditable && newpoint.IsAautomatic != nearpoint.IsAautomatic)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the end point of the last completed segment. With no completed segment, it falls
        /// back to the last segment's end if that is an IGMCAMPoint, otherwise to the last entry in
        /// _points.
        /// </summary>
        private IGMCAMPoint GetLastPoint()
        {
            for (int i = NumberOfSegments - 1; i >= 0; i--)
            {
                if (((IGMCAMSegment)_segments[i]).IsCompeleted)
                {
                    IGMCAMPoint ic = ((ICAMSegment)_segments[i]).EndPoint as IGMCAMPoint;
                    return ic;
                }

            }
            return _segments.Count > 0 ? (((ICAMSegment)_segments[NumberOfSegments - 1]).EndPoint is IGMCAMPoint ?
                 ((ICAMSegment)_segments[NumberOfSegments - 1]).EndPoint as IGMCAMPoint
                 : _points[NumberOfPoints - 1] as IGMCAMPoint) : _points[NumberOfPoints - 1] as IGMCAMPoint;
        }

        /// <summary>
        /// Returns the start point of the first completed segment, with the same fallbacks on the
        /// first segment and the first point.
        /// </summary>
        private IGMCAMPoint GetFirstPoint()
        {
            for (int i = 0; i < NumberOfSegments; i++)
            {
                if (((IGMCAMSegment)_segments[i]).IsCompeleted)
                {
                    IGMCAMPoint ic = ((ICAMSegment)_segments[i]).StartPoint as IGMCAMPoint;
                    return ic;
                }
            }
            return _segments.Count > 0 ? (((ICAMSegment)_segments[0]).StartPoint is IGMCAMPoint ?
                 ((ICAMSegment)_segments[0]).StartPoint as IGMCAMPoint
                 : _points[0] as IGMCAMPoint) : _points[0] as IGMCAMPoint;
        }

        /// <summary>
        /// 判断是否是最后segment
        /// </summary>
        /// <param name="n">检测的segment的index</param>
        /// <returns>是否是最后的segment</returns>
        private bool IsLastSegment(int n)
        {
            // The final index is always last. A completed segment also counts as last when no
            // completed one follows, so for completed, completed, placeholder, index 1 is last. A
            // placeholder elsewhere is not last; with no segments, -1 counts as last.
            if (n == NumberOfSegments - 1)
            {
                return true;
            }
            else if (n < 0)
                return false;
            if (((IGMCAMSegment)_segments[n]).IsCompeleted)
            {
                //检测该segment后面的segment是否还有已经完成的segment
                for (int i = n + 1; i < NumberOfSegments; i++)
                {
                    if (((IGMCAMSegment)_segments[i]).IsCompeleted)
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断是否是第一个segment
        /// </summary>
        /// <param name="n">检测的segment的index</param>
        /// <returns>是否是第一个segment</returns>
        private bool IsFirstSegment(int n)
        {
            // Index 0 is always first. A completed segment is also first when no completed one
            // comes before it; a placeholder elsewhere is not.
            if (n == 0)
            {
                return true;
            }
            if (((IGMCAMSegment)_segments[n]).IsCompeleted)
            {
                //检测该segment前面的segment是否还有已经完成的segment
                for (int i = n - 1; i > -1; i--)
                {
                    if (((IGMCAMSegment)_segments[i]).IsCompeleted)
                        return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获得最近的两个点，以type过滤参数
        /// </summary>
        /// <param name="x">主轴值</param>
        /// <param name="cpLeft">对应于x左边最靠近的目标点</param>
        /// <param name="cpRight">对应于x右边最靠近的目标点</param>
        /// <param name="type">过滤条件</param>
        private void GetLeftRightPoint(double x, out ICAMPoint cpLeft, out ICAMPoint cpRight, string type = "None")
        {
            // Walks _points in order and so expects them sorted by X: cpLeft ends as the last
            // point with X ≤ x, and cpRight as the first with X > x. For X values 0, 120, 120, 240
            // and x = 130, cpLeft is the second 120 and cpRight is 240. Trapezoid-data points are
            // always skipped.
            cpLeft = null;
            cpRight = null;
            foreach (IGMCAMPoint cp in _points)
            {
                if (cp.PointTypeOfSegment == PointTypeOfSegment.TrapezoidData)
                {
                    continue;
                }
                if (type == "Velocity")
                {
                    if (!cp.IsVEditable)
                        continue;
                }
                else if (type == "Acceleration")
                {
                    if (!cp.IsAEditable)
                        continue;
                }

                if (cp.X > x)
                {
                    cpRight = cp;
                    break;
                }

                cpLeft = cp;
            }
        }

        /// <summary>
        /// 得到指定调剂的门槛值
        /// </summary>
        /// <param name="max"></param>
        /// <param name="min"></param>
        /// <param name="coeff"></param>
        private double GetContinuityThreshold(double max, double min, double coeff)
        {
            // 1e-6 times the larger of the spread and the largest magnitude. Max 4 and min -1 give
            // 1e-6 × max(5, 4) = 5e-6; a quantity that is 0 everywhere gives 0, so any difference
            // at all fails.
            return coeff * Math.Max(Math.Abs(max - min), Math.Max(Math.Abs(max), Math.Abs(min)));
        }

        /// <summary>
        /// 检测对象的连续性
        /// </summary>
        private void CheckContinuity()
        {
            // Posts one error message for each failed quantity at each join, after clearing the
            // earlier cam messages.
            APEnvironment.MessageStorage.ClearMessages(CAMMessageCategory.Instance);
            double thresholdPos = 0.000001 * Math.Abs(MaxPostion - MinPostion);
            double thresholdVel = GetContinuityThreshold(MaxVelocity, MinVelocity, 0.000001);
            double thresholdAcc = GetContinuityThreshold(MaxAcceleration, MinAcceleration, 0.000001);
            double thresholdJrk = GetContinuityThreshold(MaxJerk, MinJerk, 0.000001);

            // Non-periodic cams start at 1, so each segment is compared with its predecessor;
            // periodic cams also compare the first segment with the last, across the wrap-around
            // join.
            int nStart = Periodic ? 0 : 1;
            for (int i = nStart; i < NumberOfSegments; i++)
            {
                ICAMSegment prev = (i == 0 && Periodic) ? GetSegment(NumberOfSegments - 1) : GetSegment(i - 1);
                if (prev == null) continue;

                ICAMSegment cs = GetSegment(i);
                // Only the current segment must be completed; its predecessor is used whatever its
                // state.
                if (!((IGMCAMSegment)cs).IsCompeleted) continue;

                uint req = _continuityRequirements;
                uint fails = 0;

                // At the wrap-around join the position requirement is removed, so a position jump
                // between the end of the cycle and its start is not reported.
                if (i == 0) req &= ~((uint)ContinuityRequirements.Position);

                fails = CheckContinuity(req, prev, cs, thresholdPos, thresholdVel, thresholdAcc, thresholdJrk);

                if ((fails & (uint)ContinuityFail.Position) != 0)
                {
                    // Each message carries the start X and Y of the later segment and the name of
                    // the failed quantity.
                    APEnvironment.MessageStorage.AddMessage(CAMMessageCategory.Instance,
                        new CAMMessage(string.Format(Resources.CamContinuityError,
                        cs.StartPoint.X, cs.StartPoint.Y, Resources.CamPosition), Severity.Error));
                }

                if ((fails & (uint)ContinuityFail.Velocity) != 0)
                {
                    APEnvironment.MessageStorage.AddMessage(CAMMessageCategory.Instance,
                        new CAMMessage(string.Format(Resources.CamContinuityError,
                        cs.StartPoint.X, cs.StartPoint.Y, Resources.CamVelocity), Severity.Error));
                }

                if ((fails & (uint)ContinuityFail.Acceleration) != 0)
                {
                    APEnvironment.MessageStorage.AddMessage(CAMMessageCategory.Instance,
                        new CAMMessage(string.Format(Resources.CamContinuityError,
                        cs.StartPoint.X, cs.StartPoint.Y, Resources.CamAcceleration), Severity.Error));
                }

                if ((fails & (uint)ContinuityFail.Jerk) != 0)
                {
                    APEnvironment.MessageStorage.AddMessage(CAMMessageCategory.Instance,
                        new CAMMessage(string.Format(Resources.CamContinuityError,
                        cs.StartPoint.X, cs.StartPoint.Y, Resources.CamJerk), Severity.Error));
                }
            }
        }

        /// <summary>
        /// 检测两点间是否连续
        /// </summary>
        /// <param name="continuityRequirements">requirementType</param>
        /// <param name="nowSegment">pre segment</param>
        /// <param name="nextSegment">next segment</param>
        /// <param name="thresholdPos">continuity threshold for position</param>
        /// <param name="thresholdVel">continuity threshold for velocity</param>
        /// <param name="thresholdAcc">continuity threshold for acceleration</param>
        /// <param name="thresholdJrk">continuity threshold for jerk</param>
        /// <returns> 0 = no haul; 1 = position; 2 = velocity; 4 = acceleration; 8 = jerk </returns>
        private uint CheckContinuity(uint continuityRequirements, ICAMSegment nowSegment, ICAMSegment nextSegment, double thresholdPos, double thresholdVel, double thresholdAcc, double thresholdJrk)
        {
            // Compares the end of nowSegment with the start of nextSegment for each requested
            // order and sets a fail bit when the absolute difference exceeds the tolerance. End V
            // 1.0 against start V 1.00001 with tolerance 3e-6 sets the velocity bit; a difference
            // exactly equal to the tolerance passes.
            uint nFails = 0;

            if ((continuityRequirements & (uint)ContinuityRequirements.Position) > 0)
                if (Math.Abs(nowSegment.EndPoint.Y - nextSegment.StartPoint.Y) > thresholdPos) nFails |= (uint)ContinuityFail.Position;

            if ((continuityRequirements & (uint)ContinuityRequirements.Velocity) > 0)
                if (Math.Abs(nowSegment.EndPoint.V - nextSegment.StartPoint.V) > thresholdVel) nFails |= (uint)ContinuityFail.Velocity;

            if ((continuityRequirements & (uint)ContinuityRequirements.Acceleration) > 0)
                if (Math.Abs(nowSegment.EndPoint.A - nextSegment.StartPoint.A) > thresholdAcc) nFails |= (uint)ContinuityFail.Acceleration;

            if ((continuityRequirements & (uint)ContinuityRequirements.Jerk) > 0)
                if (Math.Abs(nowSegment.EndPoint.J - nextSegment.StartPoint.J) > thresholdJrk) nFails |= (uint)ContinuityFail.Jerk;

            return nFails;
        }

        /// <summary>
        /// 获得SegmentList中已经完成部分的SegmentList列表
        /// </summary>
        /// <returns>a list of segments</returns>
        private List<IGMCAMSegment> GetCompeletedSegments()
        {
			// Completed segments in list order; DeleteObject only checks whether any remain.
			Int32 nCount = 0;
            List<IGMCAMSegment> temp = new List<IGMCAMSegment>();
            foreach (IGMCAMSegment cs in _segments)
            {
                if (cs.IsCompeleted)
                {
                    nCount++;
                    temp.Add(cs);
                }
            }
            return temp;
        }

        /// <summary>
        /// 转换成旋转刀的算法
        /// </summary>
        /// <returns></returns>
        private bool SegRotaryCreating()
        {
            // Keeps rotary-knife segments and spline beginning segments and deletes all others in
            // one DeleteObject call, moving each rotary segment's start point to (0, 0) along the
            // way. Any exception is caught and reported as false.
            try
            {
                List<ICAMSegment> TODeleteSegmentList = new List<ICAMSegment>();
                foreach (IGMCAMSegment selectsegment in _segments)
                {
                    if ((selectsegment as CAMSegRotaryKnife) == null)
                    {
                        if ((selectsegment as CAMSegSpln434) != null)
                        {
                            if (selectsegment.SegmentType.Contains("beginning"))
                            {
                                continue;
                            }
                        }
                        TODeleteSegmentList.Add(selectsegment);
                    }
                    else
                    {
                        // The start point is moved directly, with no refit; the deletion that
                        // follows refits when it removes completed segments.
                        selectsegment.StartPoint.X = 0;
                        selectsegment.StartPoint.Y = 0;
                    }
                }
                if (!DeleteObject(TODeleteSegmentList))
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// set Spln434 start point, attention!!! when n &lt; 0, some problems may happen
        /// </summary>
        /// <param name="n">the index of the segement</param>
        /// <param name="startpoint">point before the segment</param>
        /// <param name="endpoint">point after the segment</param>
        private void UpdateFirstSpln434(int n, ICAMPoint startpoint, ICAMPoint endpoint)
        {
            // Reconciles the first member of a spline run. Its endpoint takes editable values from
            // the next completed segment's start, and its start takes V, A and J with their flags
            // straight from the previous completed end, with no editability check. Periodic ends
            // wrap as in ModifySegment, and both points are then placed through ModifyPoint.
            IGMCAMSegment follow = GetNearbySegment(n, PointTypeOfSegment.END) as IGMCAMSegment;
            if (follow != null)
            {
                // Set start point of following segment to end point of modified segment
                ICAMPoint startPointFollow = follow.StartPoint;
                Synchronizepoints(endpoint, startPointFollow);
            }

            // Set end point of previous segment to start point of modified segment
            IGMCAMSegment previous = GetNearbySegment(n, PointTypeOfSegment.START) as IGMCAMSegment;
            if (previous != null)
            {
                ICAMPoint endPointPrevious = previous.EndPoint;
                ICAMPoint2 cp = startpoint as ICAMPoint2;
                if (cp != null)
                {
                    cp.V = endPointPrevious.V;
                    ((IGMCAMPoint)cp).IsVautomatic = ((IGMCAMPoint)endPointPrevious).IsVautomatic;
                    cp.A = endPointPrevious.A;
                    ((IGMCAMPoint)cp).IsAautomatic = ((IGMCAMPoint)endPointPrevious).IsAautomatic;
                    cp.J = endPointPrevious.J;
                    ((IGMCAMPoint)cp).IsJautomatic = ((IGMCAMPoint)endPointPrevious).IsJautomatic;
                }
            }

            if (Periodic)
            {
                if (n == 0)
                {
                    IGMCAMPoint last = GetLastPoint();
                    if (last == null)
                        throw new System.NotImplementedException(Resources.CamSegmentListError);
                    Synchronizepoints(startpoint, last);	// set start point of last segment
                }
                if (n == NumberOfSegments - 1)
                {
                    IGMCAMPoint first = GetFirstPoint();
                    if (first == null)
                        throw new System.NotImplementedException(Resources.CamSegmentListError);
                    Synchronizepoints(endpoint, first);	// set end point of first segment
                }
            }

            ModifyPoint(n, startpoint, PointTypeOfSegment.START);
            ModifyPoint(n, endpoint, PointTypeOfSegment.END);
        }

        /// <summary>
        /// .Net的 double.Parse("12.", notHAVEnumberforsure)有错误的情况，这里通过IEC转换器解析
        /// </summary>
        private double Parse(string s)
        {
            // Parses the editor slave limits. Text without a dot goes through long.Parse, so "360"
            // gives 360. A trailing dot is completed, so "12." becomes "12.0"; other decimals go
            // to the IEC converter. Null, empty or unparsable text ends in the catch and gives 0.
            IConverterFromIEC converter = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
            double i = 0.0;
            object obj;
            TypeClass rtc;

            try
            {
                if (s.IndexOf('.') == -1)
                    i = long.Parse(s);
                else
                {
                    int check = s.IndexOf('.');
                    if (check == s.Length - 1)//如果最后一个字符是"."，补一个"0"再解析
                    {
                        string s1 = s + "0";
                        converter.GetReal(s1, out obj, out rtc);
                    }
                    else
                    {
                        converter.GetReal(s, out obj, out rtc);
                    }
                    // The converter's result is unboxed as double; any other boxed type throws and
                    // also gives 0.
                    i = (double)obj;
                }
            }
            catch
            {
                i = 0.0;
            }
            return i;
        }
        #endregion
        #endregion
	}
}
