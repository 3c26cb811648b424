/*
 * Keeps the internal variable order of persistent variable lists in step with their declarations.
 * The constructor subscribes to the object manager's ObjectModified event, at once if that service
 * already exists, or later through the instance factory's SystemInstanceCreated event. On each
 * change to a persistent GVL object, the handler parses the object's declaration. For each
 * variable it computes a size and, for user-defined and array types, a CRC, using the precompile
 * context of the first application in the primary project. For extended persistent lists, stored
 * entries keep their positions, removed or changed ones become "Dummy__" placeholders, and new
 * variables are appended; the list is written back only when it differs from the stored one.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.GVLObject
{
    /// <summary>
    /// Holds no data beyond the attach flag; all its work starts from the event subscriptions made
    /// in the constructor.
    /// </summary>
    [TypeGuid("{A705DDBA-9F16-4d2e-8907-4ECF88D5F72A}"), SystemInterface("PELTELOR.ElreVia.VarPersistentObject.AddTaskConfigListener")]
    public class AddTaskConfigListener
    {
        /// <summary>
        /// Set once the ObjectModified handler is attached. It keeps AttachToObjectMgr from
        /// subscribing twice and tells the constructor and OnSystemInstanceCreated whether the
        /// fallback subscription is still needed.
        /// </summary>
        private bool _bAttachedToObjectMgr = false;

        public AddTaskConfigListener()
        {
            // If the object manager already exists, the handler is attached here and the check
            // below skips the fallback subscription.
            bool bObjectMgrAvailable = ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IObjectManager).FullName);

            if (bObjectMgrAvailable)
            {
                AttachToObjectMgr();
            }

            // The object manager was not available yet, so the code waits for system instances to
            // be created; OnSystemInstanceCreated attaches later and then unsubscribes itself.
            if (!_bAttachedToObjectMgr)
            {
                ComponentManager.Singleton.InstanceFactory.SystemInstanceCreated += OnSystemInstanceCreated;
            }
        }

        /// <summary>Attaches to the <see cref="IObjectManager">ObjectManager</see> service, so we can watch for changes.</summary>
        private void AttachToObjectMgr()
        {
            // The flag makes repeated calls harmless, since both the constructor and every
            // SystemInstanceCreated event can reach here.
            if (!_bAttachedToObjectMgr)
            {
                SystemInstances.ObjectMgr.ObjectModified += OnObjectModified;
                _bAttachedToObjectMgr = true;
            }
        }

        /// <summary>Event handler which attaches to the <see cref="IObjectManager">ObjectManager</see> service, when
        /// this service becomes available and remove the connection to the <see cref="IInstanceFactory">InstanceFactory</see> </summary>
        private void OnSystemInstanceCreated(object sender, EventArgs e)
        {
            // Any system instance creation raises this event, so availability is checked each
            // time; instances other than the object manager leave the subscription in place.
            if (ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IObjectManager).FullName))
            {
                AttachToObjectMgr();
            }

            if (_bAttachedToObjectMgr)
            {
                // Unsubscribes only after a successful attach, so this handler keeps running until
                // the object manager appears.
                ComponentManager.Singleton.InstanceFactory.SystemInstanceCreated -= OnSystemInstanceCreated;
            }
        }

        /// <summary>Handle the <see cref="IObjectManager.ObjectModified"/> event. When a persistent variable list
        /// has changed, the internal order of its variables is updated.</summary>
        /// <param name="sender">The <see cref="IObjectManager"/> sending the event</param>
        /// <param name="e">The details of the event</param>
        private void OnObjectModified(object sender, ObjectModifiedEventArgs e)
        {
            // Only the stub is read first, so objects of other types are skipped without being
            // loaded.
            IMetaObjectStub Stb = SystemInstances.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
            if (typeof( IPersistentGVLObject).IsAssignableFrom(Stb.ObjectType))
            {
                IMetaObject TmpObj = SystemInstances.ObjectMgr.GetObjectToRead(e.ProjectHandle, e.ObjectGuid);
                VarPersistentObject varPersistentObject = TmpObj.Object as VarPersistentObject;
                // The declaration text is parsed again into a signature; its All list gives the
                // variables in declaration order, and everything below is built from it.
                string decl = ((ILanguageModelSnippetProvider)(varPersistentObject.Interface)).GetDeclarationSnippet();
                ISignature2 pouIntSignature = VarPersistentObject.ParseSignature(TmpObj.Name, decl);
                
                // Sizes and CRCs need a precompile context, which is taken from the first
                // IApplicationObject found in the primary project; without one, the handler
                // returns without changes.
                int iProHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                Guid[] Arr = SystemInstances.ObjectMgr.GetAllObjects(iProHandle);

                IMetaObjectStub StbPou = null;
                foreach (var objGuid in Arr)
                {
                    StbPou = SystemInstances.ObjectMgr.GetMetaObjectStub(iProHandle, objGuid);
                    if (typeof( IApplicationObject).IsAssignableFrom(StbPou.ObjectType))
                    {
                        break;
                    }
                    // Reset so that StbPou is null after the loop unless an application object
                    // caused the break.
                    StbPou = null;
                }
                if (StbPou == null)
                {
                    return;
                }

                int typeSize;
                uint typeCRC;
                PersVariable PersVar;
                bool equal;
                IMetaObject TmpObject;
                VarPersistentObject varPersistentObj;
                int typeSizeNEW;
                uint typeCRCNEW;
                PersVariable persVarTmp;
                bool equal1;
                PersVariable persVarOld, persVarNew;
                uint CRC;
                int typeSize2;
                string strOld;

                // Starts as a copy of the stored order; the extended branch reads the old entries
                // from it before refilling it.
                List<PersVariable> varsOrderInternallyTmp = new List<PersVariable>();
                List<PersVariable> varsOrderInternallyOld = new List<PersVariable>();
                varsOrderInternallyTmp.Clear();
                varsOrderInternallyTmp.AddRange(varPersistentObject.VarsOrderInternally.ToArray());
                IPreCompileContext4 PreContext = SystemInstances.LanguageModelMgr.GetPrecompileContext(StbPou.ObjectGuid) as IPreCompileContext4;
                // Without a precompile context no size can be computed, so nothing is changed.
                if (PreContext == null)
                {
                    return;
                }
                List<int> sizeArray = new List<int>();
                List<IVariable> variableListTmp = new List<IVariable>();
                List<ISignature> signaturListTmp = new List<ISignature>();
                // Without extended persistence, the stored order is discarded and rebuilt purely
                // in declaration order.
                if (varPersistentObject.ExtendedPersistent() == false)
                {
                    varsOrderInternallyTmp.Clear();

                    foreach (var variable in pouIntSignature.All)
                    {
                        typeSize = 0;
                        typeCRC = 0;
                        signaturListTmp.Add(pouIntSignature);
                        variableListTmp.Add(variable);
                        // Sizes are computed one variable at a time. Each list holds exactly one
                        // entry, so the size lands in sizeArray[0], and all three lists are
                        // cleared afterwards so the next call starts empty.
                        PreContext.CalculateVariableSizes(signaturListTmp, variableListTmp, ref sizeArray);
                        typeSize = sizeArray[0];
                        signaturListTmp.Clear();
                        variableListTmp.Clear();
                        sizeArray.Clear();

                        // calculate CRC
                        if (variable.Type.Class == TypeClass.Userdef || variable.Type.Class == TypeClass.Array)
                        {
                            // Only user-defined and array types get a CRC; for all other types
                            // typeCRC stays 0.
                            CRCCalculation.BuildCRC(variable.Type, PreContext, out typeCRC);
                        }

                        PersVar = new PersVariable();
                        // CopyVar sets every field except size and CRC, which are filled in here.
                        CopyVar(variable, out PersVar);
                        PersVar.TypeSize = typeSize;
                        PersVar.TypeCRC = typeCRC;
                        varsOrderInternallyTmp.Add(PersVar);
                    }

                    equal = false;

                    // CompareIntVarLists returns true when the lists differ; a different count is
                    // treated as a difference without comparing entries.
                    if (varsOrderInternallyTmp.Count == varPersistentObject.VarsOrderInternally.Count)
                    {
                        equal = CompareIntVarLists(varsOrderInternallyTmp, varPersistentObject.VarsOrderInternally);
                    }
                    else
                    {
                        equal = true;
                    }

                    if (equal)
                    {
                        // The object is fetched again for modification, its list is replaced
                        // wholesale, and it is saved through SetObject.
                        TmpObject = SystemInstances.ObjectMgr.GetObjectToModify(TmpObj.ProjectHandle, TmpObj.ObjectGuid);
                        varPersistentObj = TmpObject.Object as VarPersistentObject;
                        varPersistentObj.VarsOrderInternally.Clear();
                        varPersistentObj.VarsOrderInternally.AddRange(varsOrderInternallyTmp.ToArray());
                        SystemInstances.ObjectMgr.SetObject(TmpObject, true, null);
                    }

                    // Returning here means the merge below runs only for extended persistent
                    // lists.
                    return;
                }
                
                // An extended list with no stored order yet, while the declaration has variables,
                // is built from the declaration just like the plain case.
                if (varsOrderInternallyTmp.Count == 0 && pouIntSignature.All.Length!=0)
                {
                    varsOrderInternallyTmp.Clear();

                    foreach (var variable in pouIntSignature.All)
                    {
                        typeSizeNEW = 0;
                        typeCRCNEW = 0; 
                        signaturListTmp.Add(pouIntSignature);
                        variableListTmp.Add(variable);
                        PreContext.CalculateVariableSizes(signaturListTmp, variableListTmp, ref sizeArray);
                        typeSizeNEW = sizeArray[0];
                        signaturListTmp.Clear();
                        variableListTmp.Clear();
                        sizeArray.Clear();

                        // calculate CRC
                        if (variable.Type.Class == TypeClass.Userdef || variable.Type.Class == TypeClass.Array)
                        {
                            CRCCalculation.BuildCRC(variable.Type, PreContext, out typeCRCNEW);
                        }

                        persVarTmp = new PersVariable();
                        CopyVar(variable, out persVarTmp);
                        persVarTmp.TypeSize = typeSizeNEW;
                        persVarTmp.TypeCRC = typeCRCNEW;
                        varsOrderInternallyTmp.Add(persVarTmp);
                    }
                }
                else
                {
                    // Otherwise the stored order is merged with the declaration so that existing
                    // entries keep their positions.
                    varsOrderInternallyOld.Clear();
                    // Work on copies so the entries of the read object stay untouched.
                    foreach (var intVarStored in varsOrderInternallyTmp)
                    {
                        PersVariable intVarCopy;
                        CopyVar2(intVarStored, intVarStored.Name, out intVarCopy);
                        // CopyVar2 fills AttributesValue from Attributes, so the copy's list is
                        // cleared and refilled with the stored attribute values.
                        intVarCopy.AttributesValue.Clear();
                        foreach (var itemValue in intVarStored.AttributesValue)
                        {
                            intVarCopy.AttributesValue.Add(itemValue);
                        }
                        varsOrderInternallyOld.Add(intVarCopy);
                    }
                    // Refilled below in the old order, followed by any new variables.
                    varsOrderInternallyTmp.Clear();
                    equal1 = false;
                    persVarOld = null;
                    // For each stored entry, the inner loop looks for a declared variable with the
                    // same name and type string. equal1 ends true on a match and false otherwise,
                    // and in that case persVarOld holds this stored entry.
                    foreach (var intVarOld in varsOrderInternallyOld)
                    {
                        foreach (var variable in pouIntSignature.All)
                        {
                            if (intVarOld.Name == variable.OrgName &&
                                intVarOld.Type == Convert.ToString(variable.Type))
                            {
                                // A matched entry takes its initial value, attributes, attribute
                                // values and address from the declaration, but keeps its stored
                                // size, CRC and position.
                                if (variable.Initial != null)
                                {
                                    intVarOld.Initial = Convert.ToString(variable.Initial);
                                }
                                else
                                {
                                    intVarOld.Initial = string.Empty;
                                }
                                intVarOld.Attributes = variable.Attributes;
                                if (variable.Attributes.Length != 0)
                                {
                                    intVarOld.AttributesValue.Clear();
                                    // values of attribute
                                    foreach (var item in variable.Attributes)
                                    {
                                        intVarOld.AttributesValue.Add(variable.GetAttributeValue(item));
                                    }
                                }
                                else
                                {
                                    intVarOld.AttributesValue.Clear();
                                }
                                if (variable.Address != null)
                                {
                                    intVarOld.Address = Convert.ToString(variable.Address);
                                }
                                else
                                {
                                    intVarOld.Address = string.Empty;
                                }

                                if (intVarOld.Name.StartsWith("Dummy__"))
                                {
                                    PersVariable intVarOldDummy;
                                    intVarOldDummy = new PersVariable();
                                    intVarOldDummy = new PersVariable();
                                    // A stored placeholder whose name matches a declared variable
                                    // is added back with every "Dummy__" removed from its name;
                                    // for example, "Dummy__a" becomes "a".
                                    CopyVar2(intVarOld, intVarOld.Name.Replace("Dummy__", ""), out intVarOldDummy);
                                    varsOrderInternallyTmp.Add(intVarOldDummy);
                                }

                                else
                                {
                                    // All is equal
                                    varsOrderInternallyTmp.Add(intVarOld);
                                }



                                // At array we must check the size
                                TypeClass storedClass;
                                // TypeUserdef holds the type class name written by CopyVar, for
                                // example "Array". For such entries the stored size and CRC are
                                // checked against freshly computed ones.
                                if (Enum.TryParse(intVarOld.TypeUserdef, out storedClass) && (storedClass == TypeClass.Userdef || storedClass == TypeClass.Array))
                                {
                                    CRC = 0;
                                    CRCCalculation.BuildCRC(variable.Type, PreContext, out CRC);
                                    signaturListTmp.Add(pouIntSignature);
                                    variableListTmp.Add(variable);
                                    PreContext.CalculateVariableSizes(signaturListTmp, variableListTmp, ref sizeArray);
                                    typeSize2 = sizeArray[0];
                                    // A matching size and CRC mean the layout is unchanged, so the
                                    // entry stays as it was added above.
                                    if (typeSize2 == intVarOld.TypeSize && CRC == intVarOld.TypeCRC)
                                    {
                                        equal1 = true;
                                        signaturListTmp.Clear();
                                        variableListTmp.Clear();
                                        sizeArray.Clear();
                                        // All is equal
                                        break;
                                    }

                                    signaturListTmp.Clear();
                                    variableListTmp.Clear();
                                    sizeArray.Clear();
                                    equal1 = true;

                                    // Array have changed

                                    intVarOld.Name = "Dummy__" + intVarOld.Name + "__Changed";
                                    // Unless it was a placeholder, intVarOld is the same object
                                    // already added to varsOrderInternallyTmp. Renaming it turns
                                    // that entry into a byte-array placeholder of the stored size:
                                    // "arr" with size 8 becomes "Dummy__arr__Changed" of type
                                    // ARRAY [1..8] OF BYTE. The step that adds new variables then
                                    // appends "arr" again at the end.
                                    intVarOld.Type = "ARRAY [1.." + intVarOld.TypeSize + "] OF BYTE";
                                    break;
                                }
                                
                                // All is equal
                                equal1 = true;
                                break;
                            }
                            // Reached only for a declared variable that does not match; when no
                            // match breaks the loop, the last iteration leaves equal1 false.
                            equal1 = false;
                            persVarOld = intVarOld;
                        }

                        // Variablenname was changed
                        if (equal1 == false)
                        {
                            // A stored entry with no declared counterpart stays in its position as
                            // a placeholder named "Dummy__" plus its name, keeping its type, size
                            // and CRC.
                            strOld = string.Empty;
                            if (persVarOld != null)
                            {
                                // Change name of old variable
                                PersVariable persVarOldDummy;
                                persVarOldDummy = new PersVariable();
                                strOld = "Dummy__" + persVarOld.Name.Replace("Dummy__", "");

                                // Each entry already added whose name starts with the candidate
                                // name gets "_1" appended to it. For example, if "Dummy__a" is
                                // present, the placeholder becomes "Dummy__a_1".
                                foreach (var item in varsOrderInternallyTmp)
                                {
                                    if (item.Name.StartsWith(strOld))
                                    {
                                        strOld = item.Name + "_1";
                                       
                                    }
                                }
                                
                                CopyVar2(persVarOld, strOld, out persVarOldDummy);
                                varsOrderInternallyTmp.Add(persVarOldDummy);
                            }
                        }
                    }

                    // Add new variable
                    foreach (var variable in pouIntSignature.All)
                    {
                        // A declared variable counts as present only if a non-placeholder entry
                        // with the same name and type exists; otherwise it is appended at the end
                        // with its own size and CRC.
                        foreach (var intVarOld in varsOrderInternallyTmp)
                        {
                            if (Convert.ToString(variable.OrgName) == intVarOld.Name
                                && Convert.ToString(variable.Type) == intVarOld.Type
                                && !(intVarOld.Name.StartsWith("Dummy__")))
                            {
                                equal1 = true;
                                break;
                            }
                            equal1 = false;
                        }
                        if (equal1 == false)
                        {
                            persVarNew = new PersVariable();
                            CopyVar(variable, out persVarNew);
                            // The entry is added before its size and CRC are known; both are set
                            // afterwards through the same reference.
                            varsOrderInternallyTmp.Add(persVarNew);
                            typeSize2 = 0;
                            CRC = 0;
                            signaturListTmp.Add(pouIntSignature);
                            variableListTmp.Add(variable);
                            PreContext.CalculateVariableSizes(signaturListTmp, variableListTmp, ref sizeArray);
                            typeSize2 = sizeArray[0];
                            signaturListTmp.Clear();
                            variableListTmp.Clear();
                            sizeArray.Clear();

                            if (variable.Type.Class == TypeClass.Userdef || variable.Type.Class == TypeClass.Array)
                            {
                                CRCCalculation.BuildCRC(variable.Type, PreContext, out CRC);
                            }

                            persVarNew.TypeSize = typeSize2;
                            persVarNew.TypeCRC = CRC;
                            equal1 = false;
                        }
                    }

                }
                // Remove Dummy__ if variable was not added again
                int count1 = varsOrderInternallyTmp.Count;
                // Only the final entry is checked. A placeholder at the end is dropped, while
                // placeholders in front of other entries stay: [x, Dummy__y] becomes [x], but
                // [Dummy__y, x] is kept.
                if (count1 > 0 && varsOrderInternallyTmp[count1 - 1].Name.StartsWith("Dummy__"))
                {
                    varsOrderInternallyTmp.RemoveAt(count1 - 1);
                }

                equal = false;

                // Update GVL
                if (varsOrderInternallyTmp.Count == varPersistentObject.VarsOrderInternally.Count)
                {
                    // Same write-back rule as the plain case: the list is saved only when
                    // CompareIntVarLists reports a difference or the counts differ.
                    equal = CompareIntVarLists(varsOrderInternallyTmp, varPersistentObject.VarsOrderInternally);
                }
                else
                {
                    equal = true;
                }

                if (equal)
                {
                    TmpObject = SystemInstances.ObjectMgr.GetObjectToModify(TmpObj.ProjectHandle, TmpObj.ObjectGuid);
                    varPersistentObj = TmpObject.Object as VarPersistentObject;
                    varPersistentObj.VarsOrderInternally.Clear();
                    varPersistentObj.VarsOrderInternally.AddRange(varsOrderInternallyTmp.ToArray());
                    SystemInstances.ObjectMgr.SetObject(TmpObject, true, null);
                }
            }
        }

        /// <summary>
        /// Copy a variable from pou to persistent variable
        /// </summary>
        public static void CopyVar(IVariable persVarOld, out PersVariable persVarNew)
        {
            // Builds a PersVariable from a parsed declaration variable, leaving TypeSize and
            // TypeCRC to the caller. Name comes from OrgName, and TypeUserdef stores the type
            // class as text, which OnObjectModified later reads back with Enum.TryParse.
            persVarNew = new PersVariable();

            persVarNew.SourcePosition = Convert.ToString(persVarOld.SourcePosition.Position);
            persVarNew.Attributes = persVarOld.Attributes;
            foreach (var item in persVarOld.Attributes)
            {
            persVarNew.AttributesValue.Add(persVarOld.GetAttributeValue(item));
            }
            // Convert.ToString returns an empty string for null, so a variable without an initial
            // value or address gets empty strings here.
            persVarNew.Initial = Convert.ToString(persVarOld.Initial);
            persVarNew.Name = Convert.ToString(persVarOld.OrgName);
            persVarNew.Type = Convert.ToString(persVarOld.Type);
            persVarNew.Address = Convert.ToString(persVarOld.Address);
            persVarNew.Comment = persVarOld.Comment;
            persVarNew.TypeUserdef = Convert.ToString(persVarOld.Type.Class);
        }

        public static void CopyVar2(PersVariable persVarOld, string stPersVarNewName, out PersVariable persVarNew)
        {
            // Copies a stored entry under a new name, including its size and CRC. AttributesValue
            // is filled from Attributes, so the copy made at the start of the merge replaces that
            // list with the stored values.
            persVarNew = new PersVariable();

            persVarNew.SourcePosition = persVarOld.SourcePosition;
            persVarNew.Attributes = persVarOld.Attributes;
            foreach (var item in persVarOld.Attributes)
            {
                persVarNew.AttributesValue.Add(item);
            }
            persVarNew.Initial = persVarOld.Initial;
            persVarNew.Name = stPersVarNewName;
            persVarNew.Type = persVarOld.Type;
            persVarNew.Address = persVarOld.Address;
            persVarNew.Comment = persVarOld.Comment;
            persVarNew.TypeUserdef = persVarOld.TypeUserdef;
            persVarNew.TypeSize = persVarOld.TypeSize;
            persVarNew.TypeCRC = persVarOld.TypeCRC;
        }

        /// <summary>
        /// Compares the entries position by position. It returns true once any compared field
        /// differs and false when all of them match. Indexes run over the first list only, so the
        /// caller passes lists of equal length.
        /// </summary>
        private bool CompareIntVarLists(List<PersVariable> varsOrderInternallyTmp, List<PersVariable> _varsOrderInternally)
        {
            bool equal = false;

            for (int i = 0; i <= varsOrderInternallyTmp.Count - 1; i++)
            {
                if (varsOrderInternallyTmp[i].Name == _varsOrderInternally[i].Name &&
                    varsOrderInternallyTmp[i].Type == _varsOrderInternally[i].Type &&
                    varsOrderInternallyTmp[i].Initial == _varsOrderInternally[i].Initial &&
                    varsOrderInternallyTmp[i].Address == _varsOrderInternally[i].Address &&
                    varsOrderInternallyTmp[i].SourcePosition == _varsOrderInternally[i].SourcePosition &&
                    varsOrderInternallyTmp[i].Comment == _varsOrderInternally[i].Comment)
                {
                    // Attribute names are compared pairwise only when both arrays have the same
                    // length; a different length counts as a difference.
                    if (varsOrderInternallyTmp[i].Attributes.Length == _varsOrderInternally[i].Attributes.Length)
                    {
                        int h = 0;
                        while (h < varsOrderInternallyTmp[i].Attributes.Length)
                        {
                            if (varsOrderInternallyTmp[i].Attributes[h] != _varsOrderInternally[i].Attributes[h])
                            {
                                equal = true;
                                // This break leaves only the attribute loop; equal is never set
                                // back to false, so the result stays true.
                                break;
                            }
                            h++;
                        }
                    }
                    else
                    {
                        equal = true;
                        break;
                    }

                    // Attribute values follow the same rule as the attribute names above.
                    if (varsOrderInternallyTmp[i].AttributesValue.Count == _varsOrderInternally[i].AttributesValue.Count)
                    {
                        
                        int h = 0;
                        while (h < varsOrderInternallyTmp[i].AttributesValue.Count)
                        {
                            if (varsOrderInternallyTmp[i].AttributesValue[h] != _varsOrderInternally[i].AttributesValue[h])
                            {
                                equal = true;
                                break;
                            }
                            h++;
                        }
                        
                    }
                    else
                    {
                        equal = true;
                        break;
                    }
                }
                else
                {
                    equal = true;
                    break;
                }
            }

            // true means a difference was found; for example, two entries that differ only in
            // Comment give true.
            return equal;
        }
    }

       
}
