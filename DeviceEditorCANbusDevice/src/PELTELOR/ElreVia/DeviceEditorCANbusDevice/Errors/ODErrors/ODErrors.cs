/*
 * Base type and one concrete message type for errors tied to an object dictionary entry.
 * ODCANErrorBase builds a header naming the device and the object's index, or index and subindex.
 * It sets Position with ObjectDictionaryPage.CalculatePagePosition so that the message leads to
 * that object on the dictionary page. InvalidVariableMappingError is always an error and appends
 * why an IEC variable mapping is invalid.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors.ODErrors
{
    public abstract class ODCANErrorBase : CANErrorBase
    {
        private IODObject _ODObject;

        public ODCANErrorBase(int nProjectHandle, Guid objectGuid, IODObject obj): base(nProjectHandle, objectGuid)
        {
            _ODObject=obj;
        }
        /// <summary>
        /// the object associated to the error
        /// </summary>
        public IODObject ODObject
        {
            get
            {
                return _ODObject;
            }
        }

        public override string Text
        {
            get
            {

                // Falls back to the unknown-device text when no stub exists for the project handle
                // and GUID.
                IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(ProjectHandle, ObjectGuid);
                string strParent=Strings.UnknownDevice;
                if(stub!=null)
                {
                    strParent = stub.Name;
                }
                string h1Txt=Strings.CompileObjectHead;
                string h2Txt=Strings.CompileSubObjectHead;
                string txt=string.Empty;
                // The sub-object header is used only for simple objects with a subindex of 0 or
                // more; every other object shows only its index.
                if(_ODObject is ISimpleObject && ((ISimpleObject)_ODObject).SubIndex>=0)
                {
                    txt = string.Format(h2Txt, strParent, ((ISimpleObject)_ODObject).Index, ((ISimpleObject)_ODObject).SubIndex);
                }
                else
                {
                    txt = string.Format(h1Txt, strParent, _ODObject.Index);
                }
                    
                return txt;
            }
        }

        public override long Position
        {
            get
            {
                return global::PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages.ObjectDictionaryPage.CalculatePagePosition(_ODObject);
            }
        }
    }

    public class InvalidVariableMappingError : ODCANErrorBase
    {
        IVariable _variable;
        public InvalidVariableMappingError(int nProjectHandle, Guid objectGuid, IODObject obj, IVariable variable): base(nProjectHandle, objectGuid, obj)
        {
            _variable=variable;
        }
        public override Severity Severity
        {
            get
            {
                return Severity.Error;
            }
        }
        public override string Text
        {
            get
            {
                string customText=string.Empty;
                ISimpleObject simpleObj=ODObject as ISimpleObject;
                // A null variable gives the invalid-mapping text; otherwise the text reports the
                // variable's type class in upper case next to the object's data type. Both read
                // the IEC variable through the object as ISimpleObject.
                if(_variable==null)
                {
                    customText = string.Format(Strings.CompileInvalidMapping, simpleObj.IECVariable);
                }
                else
                {
                    customText = string.Format(Strings.CompileInvalidDatatype, simpleObj.IECVariable, 
                        _variable.Type.Class.ToString().ToUpperInvariant(), simpleObj.DataType.ToString());
                }
                return base.Text+customText;
            }
        }
    }
}
