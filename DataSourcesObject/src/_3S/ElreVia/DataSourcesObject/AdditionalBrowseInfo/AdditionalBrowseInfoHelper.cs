/*
 * Turns XML descriptions of an application's alarm configuration and trend recordings into info
 * objects, and wraps plain constructors for application, text list, image pool and task
 * description info. GetAlarmConfigInfo reads an "alarmconfiguration" root that has an
 * "application" attribute, then gathers its optional "alarmclasses", "alarmgroups",
 * "referencedimages" and "fonts" sections into arrays. Each element of those arrays is built by
 * the matching type's CreateInstance and dropped when that returns null. GetTrendRecordingInfo
 * follows the same pattern for a "trendrecordings" root. A missing root element or application
 * attribute makes either result null.
 */
namespace PELTELOR.ElreVia.DataSourcesObject.AdditionalBrowseInfo
{
	using System;
	using System.Collections.Generic;
	using System.Xml;

	using PELTELOR.ElreVia.Core;
	using PELTELOR.ElreVia.Core.Components;
	using PELTELOR.ElreVia.Core.Objects;

	using PELTELOR.ElreVia.DataSourcesObject.Provider;

	using PELTELOR.ElreVia.ImagePool;
	using PELTELOR.ElreVia.TaskConfig;

	/// <summary>
	/// The class has no fields, so any instance can serve any call in any order.
	/// </summary>
	[TypeGuid("{615D0706-2825-4fc8-B931-6A606F0ECCC9}")]
	public sealed class AdditionalBrowseInfoHelper : IAdditionalBrowseInfoHelper2
	{
		#region IAdditionalBrowseInfoHelper Members

		public IApplicationInfo GetApplicationInfo( string[] stApplications )
		{
			return new ApplicationInfo( stApplications );
		}

		/// <summary>
		/// A section element that is absent leaves its array null, while a section that is present
		/// but yields no valid children gives an empty array.
		/// </summary>
		public IAlarmConfigInfo GetAlarmConfigInfo( XmlDocument xml )
		{
			AlarmConfigInfo alarmConfigInfo = null;

			string stApplication = string.Empty;
			// These defaults of 2 stand only when there is no "alarmgroups" element; once it
			// exists, the fallbacks passed to GetAttributeValueAsInt apply instead, so a missing
			// countmessages attribute then gives 1, not 2.
			int nCountLatchVariables = 2;
			int nCountMessages = 2;

			// A relative name on the document matches only a document element called
			// "alarmconfiguration"; any other root yields null here.
			XmlNode xmlNodeAlarmConfig = xml.SelectSingleNode( "alarmconfiguration" );
			if( xmlNodeAlarmConfig != null )
			{
				XmlNode xmlNodeApplication = xmlNodeAlarmConfig.Attributes.GetNamedItem( "application" );
				if( xmlNodeApplication != null )
				{
					stApplication = xmlNodeApplication.Value;

					IAlarmClassInfo[] alarmClassInfo = null;
					XmlNode xmlNodeAlarmClasses = xmlNodeAlarmConfig.SelectSingleNode( "alarmclasses" );
					if( xmlNodeAlarmClasses != null )
					{
						List<AlarmClassInfo> alarmClassInfoList = new List<AlarmClassInfo>();
						XmlNodeList xmlNodeAlarmClassList = xmlNodeAlarmClasses.SelectNodes( "alarmclass" );
						if( xmlNodeAlarmClassList != null )
						{
							foreach( XmlNode xmlNodeAlarmClass in xmlNodeAlarmClassList )
							{
								AlarmClassInfo info = AlarmClassInfo.CreateInstance( xmlNodeAlarmClass );
								if( info != null )
								{
									alarmClassInfoList.Add( info );
								}
							}
						}

						alarmClassInfo = alarmClassInfoList.ToArray();
					}

					IAlarmGroupInfo[] alarmGroupInfo = null;
					XmlNode xmlNodeAlarmGroups = xmlNodeAlarmConfig.SelectSingleNode( "alarmgroups" );
					if( xmlNodeAlarmGroups != null )
					{
						// For example, countlatchvars="abc" fails to parse and gives 2, and a
						// missing countmessages gives 1.
						nCountLatchVariables = this.GetAttributeValueAsInt( xmlNodeAlarmGroups, "countlatchvars", 2 );
						nCountMessages = this.GetAttributeValueAsInt( xmlNodeAlarmGroups, "countmessages", 1 );

						List<AlarmGroupInfo> alarmGroupInfoList = new List<AlarmGroupInfo>();
						XmlNodeList xmlNodeAlarmGroupList = xmlNodeAlarmGroups.SelectNodes( "alarmgroup" );
						if( xmlNodeAlarmGroupList != null )
						{
							foreach( XmlNode xmlNodeAlarmGroup in xmlNodeAlarmGroupList )
							{
								AlarmGroupInfo info = AlarmGroupInfo.CreateInstance( xmlNodeAlarmGroup );
								if( info != null )
								{
									alarmGroupInfoList.Add( info );
								}
							}
						}

						alarmGroupInfo = alarmGroupInfoList.ToArray();
					}

					IImagePoolInfo[] imagePoolInfo = null;
					XmlNode xmlNodeReferencedImages = xmlNodeAlarmConfig.SelectSingleNode( "referencedimages" );
					if( xmlNodeReferencedImages != null )
					{
						List<ImagePoolInfo> imagePoolInfoList = new List<ImagePoolInfo>();
						XmlNodeList xmlNodeImagePoolList = xmlNodeReferencedImages.SelectNodes( "imagepool" );
						if( xmlNodeImagePoolList != null )
						{
							foreach( XmlNode xmlNodeImagePool in xmlNodeImagePoolList )
							{
								// An image pool without a "name" attribute is skipped entirely,
								// together with all of its images.
								XmlNode xmlNodeName = xmlNodeImagePool.Attributes.GetNamedItem( "name" );
								if( xmlNodeName != null )
								{
									string stPool = xmlNodeName.Value;

									IImagePoolItemInfo[] imagePoolItemInfo = null;
									XmlNodeList xmlNodeImageItems = xmlNodeImagePool.SelectNodes( "image" );
									if( xmlNodeImageItems != null )
									{
										List<ImagePoolItemInfo> imagePoolItemInfoList = new List<ImagePoolItemInfo>();

										foreach( XmlNode xmlNodeImage in xmlNodeImageItems )
										{
											ImagePoolItemInfo info = ImagePoolItemInfo.CreateInstance( xmlNodeImage );
											if( info != null )
											{
												imagePoolItemInfoList.Add( info );
											}
										}

										imagePoolItemInfo = imagePoolItemInfoList.ToArray();
									}

									// Only a pool named exactly "GlobalImagePool" (case-sensitive)
									// keeps its name; every other pool is prefixed with the
									// application, so application "App1" and pool "Icons" give
									// "App1_Icons".
									string stImagePoolName = stPool;
									if( !"GlobalImagePool".Equals( stPool ) )
									{
										stImagePoolName = string.Format( "{0}_{1}", stApplication, stPool );
									}

									ImagePoolInfo imagePoolInfoAppend = new ImagePoolInfo( stImagePoolName, imagePoolItemInfo );
									imagePoolInfoList.Add( imagePoolInfoAppend );
								}
							}
						}

						imagePoolInfo = imagePoolInfoList.ToArray();
					}

					IFontInfo[] fontInfo = null;
					XmlNode xmlNodeFonts = xmlNodeAlarmConfig.SelectSingleNode( "fonts" );
					if( xmlNodeFonts != null )
					{
						List<FontInfo> fontInfoList = new List<FontInfo>();
						XmlNodeList xmlNodeFontList = xmlNodeFonts.SelectNodes( "font" );
						if( xmlNodeFontList != null )
						{
							foreach( XmlNode xmlNodeFont in xmlNodeFontList )
							{
								FontInfo info = FontInfo.CreateInstance( xmlNodeFont );
								if( info != null )
								{
									fontInfoList.Add( info );
								}
							}
						}

						fontInfo = fontInfoList.ToArray();
					}

					// The counts passed here are either the defaults or the values read from
					// "alarmgroups".
					alarmConfigInfo = new AlarmConfigInfo( xmlNodeApplication.Value, alarmClassInfo, alarmGroupInfo, imagePoolInfo, fontInfo, nCountLatchVariables, nCountMessages );
				}
			}

			return alarmConfigInfo;
		}

		/// <summary>
		/// Unlike the alarm path, there are no optional sections: a root with an application
		/// attribute always yields a manager, holding an empty array when no trendrecording child
		/// produces info.
		/// </summary>
		public ITrendRecordingManagerInfo GetTrendRecordingInfo( XmlDocument xml )
		{
			ITrendRecordingManagerInfo trendRecordingInfoManager = null;

			XmlNode xmlNodeTrendRecordings = xml.SelectSingleNode( "trendrecordings" );
			if( xmlNodeTrendRecordings != null )
			{
				XmlNode xmlNodeApplication = xmlNodeTrendRecordings.Attributes.GetNamedItem( "application" );
				if( xmlNodeApplication != null )
				{
					List<ITrendRecordingInfo> trendRecordingInfoList = new List<ITrendRecordingInfo>();
					XmlNodeList xmlNodeTrendRecordingList = xmlNodeTrendRecordings.SelectNodes( "trendrecording" );
					if( xmlNodeTrendRecordingList != null )
					{
						foreach( XmlNode xmlNodeTrendRecording in xmlNodeTrendRecordingList )
						{
							TrendRecordingInfo info = TrendRecordingInfo.CreateInstance( xmlNodeTrendRecording );
							if( info != null )
							{
								trendRecordingInfoList.Add( info );
							}
						}
					}

					trendRecordingInfoManager = new TrendRecordingManagerInfo( xmlNodeApplication.Value, trendRecordingInfoList.ToArray() );
				}
			}

			return trendRecordingInfoManager;
		}

		public IAlarmConfigTextListInfo CreateAlarmConfigTextListInfo( string stApplication )
		{
			return new AlarmConfigTextListInfo( stApplication );
		}

		public IImagePoolInfo CreateImagePoolInfo( string stName, IImagePoolItemInfo[] imagePoolItemInfo )
		{
			return new ImagePoolInfo( stName, imagePoolItemInfo );
		}

		public IImagePoolItemInfo CreateImagePoolItemInfo( IImagePoolItem item, IImagePoolObject imagePool )
		{
			return ImagePoolItemInfo.CreateInstance( item, imagePool );
		}

		#endregion

		#region IAdditionalBrowseInfoHelper2 Members

		/// <summary>
		/// The task name comes from the object's meta object, so taskObject must also implement
		/// IObject or the cast throws InvalidCastException. The nullable cycle time is passed on as
		/// returned, including null.
		/// </summary>
		public ITaskDescription CreateTaskDescription( ITaskObject taskObject, int nProjectHandle, Guid gdApp )
		{
			string stTaskName = ((IObject)taskObject).MetaObject.Name;
			ulong? nCycleTime = APEnvironment.TraceConfigurationUtilities.TaskCycleTimeMicros2( nProjectHandle, gdApp, stTaskName, taskObject );
			
			TaskDescription taskDescription = new TaskDescription( stTaskName, nCycleTime );
			return taskDescription;
		}

		#endregion

		/// <summary>
		/// Returns the default when the node or the attribute is missing or its value is not a
		/// valid int. The reset after TryParse is needed because TryParse sets the out value to 0
		/// on failure; for example "12" gives 12, while "1.5" gives the default rather than 0.
		/// </summary>
		private int GetAttributeValueAsInt( XmlNode xmlNode, string stAttribute, int iDefaultValue )
		{
			int iValue = iDefaultValue;
			if( xmlNode != null )
			{
				XmlNode xmlNodeAttribute = xmlNode.Attributes.GetNamedItem( stAttribute );
				if( xmlNodeAttribute != null )
				{
					if( !int.TryParse( xmlNodeAttribute.Value, out iValue ) )
					{
						iValue = iDefaultValue;
					}
				}
			}

			return iValue;
		}
	}
}
