/*
 * Adapts a lower-level license record to the license manager's license interface. Nearly every
 * member forwards to the wrapped record unchanged. The exceptions are the network flag, which
 * needs an extended interface, and the state, which is translated between the two enumerations.
 */
using System;
using PELTELOR.ElreVia.CodeMeter;
using PELTELOR.ElreVia.LicenseManagement;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
	public class DeviceLicenseInfoWrapper : PELTELOR.ElreVia.LicenseManagement.ILicenseInfo
	{
		//-------------------------------------------------------------------------
		#region public operations

		/// <exception cref="System.ArgumentNullException">ILicenseInfo</exception>
		public DeviceLicenseInfoWrapper(PELTELOR.ElreVia.CodeMeter.ILicenseInfo codeMeterInfo)
		{
			// The wrapped record is required, since every member reads from it.
			if (null == codeMeterInfo)
				throw new System.ArgumentNullException("codeMeterInfo");

			_coderMeterInfo = codeMeterInfo;
		}
		
		#endregion
		
		//-------------------------------------------------------------------------
		#region ILicenseInfo Members

		public string ActivationMail
			{ get { return _coderMeterInfo.ActivationMail; } }
				
		public DateTime ActivationTime
			{ get { return _coderMeterInfo.ActivationTime; } }
		
		public string ActivationUrl
			{ get { return _coderMeterInfo.ActivationUrl; } }
		
		/// <summary>
		/// A record that does not implement the extended interface is treated as not allowing
		/// network use.
		/// </summary>
		public bool AllowNetwork
			{ get { return (_coderMeterInfo as PELTELOR.ElreVia.CodeMeter.ILicenseInfo2)?.AllowNetwork ?? false; } }
		
		public string Company
			{ get { return _coderMeterInfo.Company; } }
		
		public string Description
			{ get { return _coderMeterInfo.Description; } }
		
		public DateTime ExpirationTime
			{ get { return _coderMeterInfo.ExpirationTime; } }
		
		public uint FeatureMap
			{ get { return _coderMeterInfo.FeatureMap; } }
		
		public uint FirmCode
			{ get { return _coderMeterInfo.FirmCode; } }
		
		public bool IsAPLicense
			{ get { return _coderMeterInfo.IsAPLicense; } }
		
		public string Name
			{ get { return _coderMeterInfo.Name; } }
		
		public uint ProductCode
			{ get { return _coderMeterInfo.ProductCode; } }
		
		public PELTELOR.ElreVia.LicenseManagement.LicenseState State
		{
			get
			{
				// Only Locked and Running have direct counterparts; every other source state,
				// including ones added later, maps to Innactive.
				switch (_coderMeterInfo.State)
				{
					case PELTELOR.ElreVia.CodeMeter.LicenseState.Locked:
						return PELTELOR.ElreVia.LicenseManagement.LicenseState.Locked;
					case PELTELOR.ElreVia.CodeMeter.LicenseState.Running:
						return PELTELOR.ElreVia.LicenseManagement.LicenseState.Running;
					default:
						return PELTELOR.ElreVia.LicenseManagement.LicenseState.Innactive;
				}
			}
		}
		
		public uint UnitCounter
			{ get { return _coderMeterInfo.UnitCounter; } }
		
		public uint UsagePeriod
			{ get { return _coderMeterInfo.UsagePeriod; } }

		public bool GetQuantity(out uint nQuantity, out string stAddition)
		{
			// The quantity and its addition text come straight from the wrapped record, together
			// with its success flag.
			return _coderMeterInfo.GetQuantity(out nQuantity, out stAddition);
		}

		#endregion
		
		//-------------------------------------------------------------------------
		#region private members

        private readonly PELTELOR.ElreVia.CodeMeter.ILicenseInfo _coderMeterInfo;
		
		#endregion
	}	
}
