using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.DeviceObject;
using System;

namespace ApplicationComposerDeviceDiagnosis
{
    /// <summary>
    /// Wraps a device with its diagnosis function block instance, block name and the diagnosis
    /// interfaces that block implements.
    /// </summary>
    public class DiagDevice : IDiagDevice
    {
        int m_nProj;
        /// <summary>
        /// Only the project handle and object guid are needed to resolve the device again later.
        /// </summary>
        Guid m_gdDevObj;

        DiagFBType m_FBType;
        IDeviceObject2 m_devObj;

        string m_stFBInst;
        string m_stFBName;

        /// <summary>
        /// -1 means no array position has been assigned.
        /// </summary>
        int m_FBNum = -1;

        /// <summary>
        /// Constructor for a device wrapper
        /// </summary>
        /// <param name="devObj">the device object with an implicit diagnostic interface</param>
        /// <param name="args">our garg args</param>
        public DiagDevice(IDeviceObject2 devObj, DDGArgs args)
        {
            m_nProj = args.ProjectHandle;
            m_gdDevObj = devObj.MetaObject.ObjectGuid;

            // check device
            string stFBName;
            string stFBInst = DOH.TryToGetDiagInstance(devObj, args, out stFBName);

            // Without both an instance and a block name the wrapper keeps null names and an empty
            // FBType.
            if (stFBInst != null && stFBName != null)
            {
                m_stFBInst = stFBInst;
                m_stFBName = stFBName;
                // If the declaration cannot be found in the application, FBType stays empty even
                // though the names are set.
                IDecl fbDecl = args.BufferedCI.FindDeclaration(m_nProj, args.AppGuid, stFBName);
                if (fbDecl != null)
                {
                    GetFBType(args, fbDecl);
                }
            }
        }

        /// <summary>
        /// A block can implement several interfaces, so the flags are combined with OR; interfaces
        /// that are null are skipped.
        /// </summary>
        void GetFBType(DDGArgs args, IDecl FBDecl)
        {
            if (args.ItfDevice != null && args.BufferedCI.ImplementsInterface(FBDecl, args.ItfDevice))
                m_FBType |= DiagFBType.IDevice;
            if (args.ItfBus != null && args.BufferedCI.ImplementsInterface(FBDecl, args.ItfBus))
                m_FBType |= DiagFBType.IBus;
            if (args.ItfStack != null && args.BufferedCI.ImplementsInterface(FBDecl, args.ItfStack))
                m_FBType |= DiagFBType.IStack;
        }

        /// <summary>
        /// Gets the type(s) of the diagnosis function block
        /// </summary>
        public DiagFBType FBType 
        { 
            get
            {
                return m_FBType;
            } 
        }

        /// <summary>
        /// Gets the device wrapped in this object
        /// </summary>
        public IDeviceObject2 Device 
        {
            get
            {
                // The cached object is resolved again when its MetaObject is gone, so a stale
                // device reference is replaced.
                if(m_devObj == null || m_devObj.MetaObject == null)
                    m_devObj = GH.Resolve<IDeviceObject2>(m_nProj, m_gdDevObj);
                return m_devObj; 
            }
        }

        /// <summary>
        /// Gets the instance name of the device's function block
        /// </summary>
        public string FBInstance 
        {
            get { return m_stFBInst; }
        }

        /// <summary>
        /// Gets the declared object name
        /// </summary>
        public string FBName 
        {
            get { return m_stFBName; }
        }

        /// <summary>
        /// Gets and sets the devices position in an array
        /// </summary>
        public int FBArrayNumber 
        {
            get
            {
                return m_FBNum;
            }
            set
            {
                m_FBNum = value;
            }
        }
    }
}
