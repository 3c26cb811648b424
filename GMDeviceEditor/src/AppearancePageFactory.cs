/*
 * Decides, for each editor page the host offers for a device object, whether that page is shown,
 * and changes some pages in place by hiding or disabling child controls, swapping a toolbar button
 * or reordering the page list. ShowEditor reads the device's type number and upper-cased ID string
 * from the connector and checks them against fixed type/ID pairs. When a rule hides the current
 * page, it sets the out flag to false and returns at once. Other paths go on to HideBusCycle,
 * HideEtherCATGeneralComponent and HideEtherCATPositionLag, which find controls in the page's
 * control tree by index or by name. SortPages moves named pages to fixed positions, and both
 * public methods return S_OK (200) on success and -1 on failure.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using Lorvolin.GMProgrammer.GMCommon;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Lorvolin.GMProgrammer.GMDeviceEditor
{
    /// <summary>
    /// AppearancePageFactory
    /// </summary>
    [TypeGuid("{870598DD-D638-4BBB-BFBF-5C0360539662}")]
    public class AppearancePageFactory : IAppearancePageFactory2
    {
        /// <summary>
        /// Success return value
        /// </summary>
        private const int S_OK = 200;

        /// <summary>
        /// Product Name
        /// </summary>
        public string AssemblyProduct
        {
            get
            {
                // Reads the product name from the AssemblyProductAttribute of the executing
                // assembly, which is the assembly that holds this class.
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // With no such attribute the property returns an empty string, never null.
                if (customAttributes.Length == 0)
                {
                    return string.Empty;
                }
                else
                {
                    return ((AssemblyProductAttribute)customAttributes[0]).Product;
                }
            }
        }

        #region Show/Hide UI

        /// <summary>
        /// Show/Hide UI
        /// </summary>
        /// <param name="nProjectHandle">Project Handle</param>
        /// <param name="objectGuid">Object Guid</param>
        /// <param name="connector">Connector</param>
        /// <param name="page">Page</param>
        /// <param name="bShowEditor">Show Editor</param>
        /// <returns>return value</returns>
        public int ShowEditor(int nProjectHandle, Guid objectGuid, IConnector connector, IEditorPage page, out bool bShowEditor)
        {
            // The flag starts as true, so every path that does not hide the page leaves it shown.
            // This includes the -1 error returns below.
            bShowEditor = true;
            if (page == null)
            {
                return -1;
            }
            // The device being edited comes from the connector. Without one the call ends with -1
            // and the page stays shown.
            IDeviceObject parentDeviceObject = connector.GetDeviceObject();
            if (parentDeviceObject == null)
            {
                return -1;
            }

            // Only appearance pages are filtered. Any other page skips every rule and returns S_OK
            // with the page shown.
            if (page is IEditorPageAppearance)
            {
                IEditorPageAppearance appearancePage = page as IEditorPageAppearance;

                if (appearancePage == null)
                {
                    return -1;
                }

                int type = connector.GetDeviceObject().DeviceIdentification.Type;
                // The ID is upper-cased once here, so the later case-sensitive Equals checks still
                // match IDs stored in lower case. For example, "16a9 5000" becomes "16A9 5000".
                string deviceID = connector.GetDeviceObject().DeviceIdentification.Id.ToUpper();

                // The (type, ID) pair is the key used for the slot-device dictionary lookup
                // further down.
                Tuple<int, string> deviceTypeValueTuple = Tuple.Create(type, deviceID);
                // First rule: for these type/ID pairs, and for every type-101 device whatever its
                // ID, the LoggerPage is hidden. Other pages of these devices go on through the
                // remaining rules.
                if (((type == 110) && "0000 0002".Equals(deviceID, StringComparison.OrdinalIgnoreCase))
                    || ((type == 120) && ("0000 1016".Equals(deviceID, StringComparison.OrdinalIgnoreCase) || "16A9 1016".Equals(deviceID, StringComparison.OrdinalIgnoreCase)))
                    || ((type == 100) && ("0000 100B".Equals(deviceID, StringComparison.OrdinalIgnoreCase) || "16A9 100B".Equals(deviceID, StringComparison.OrdinalIgnoreCase)))
                    || (type == 101))
                {
                    if (appearancePage.PageIdentifier.Equals("LoggerPage"))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }
                }

                // don't show parameter, commissioning and I/O mapping pages
                if (type == 1029 && (deviceID.Equals("16A9 5020", StringComparison.OrdinalIgnoreCase) || deviceID.Equals("16A9 5021", StringComparison.OrdinalIgnoreCase)))
                {
                    if (appearancePage.PageIdentifier.Equals("SM_Commissioning"))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }

                    // Here the I/O mapping page is found by its control's Name, while the
                    // parameter page is found by its PageIdentifier.
                    if (page.Control.Name.Equals("IoMappingEditorPage") || appearancePage.PageIdentifier.Equals("ParameterEditor"))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }
                }
                else if (type == 110 && "0000 0002".Equals(deviceID, StringComparison.OrdinalIgnoreCase))
                {
                    // hide the Ethernet page and the Ethernet system config page
                    if (appearancePage.PageIdentifier.Equals("EthernetPage") || appearancePage.PageIdentifier.Equals("EthernetSystemConfigPage"))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }
                    // This type/ID pair also matched the logger rule above. For this device the
                    // logger page, both Ethernet pages and the parameter editor are therefore all
                    // hidden.
                    if (appearancePage.PageIdentifier.Equals("ParameterEditor"))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }
                }
                else if (GMObjectsHelper.CheckDeviceIdentification(connector.GetDeviceObject().MetaObject, DeviceIdentifire.PackageSlim_4MotionItv))
                {
                    // Here the device is found through the helper's PackageSlim_4MotionItv
                    // identification check rather than a type/ID pair, and only the parameter
                    // editor is hidden. Because this is an else-if chain, a device matched by an
                    // earlier branch never reaches this test.
                    if (appearancePage.PageIdentifier.Equals("ParameterEditor"))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }
                }
                else if ((type == 40000 && "16A9 0100".Equals(deviceID, StringComparison.OrdinalIgnoreCase))
                    || (type == 40000 && "16A9 0120".Equals(deviceID, StringComparison.OrdinalIgnoreCase))
                    || (type == 40000 && "16A9 0110".Equals(deviceID, StringComparison.OrdinalIgnoreCase))
                    || (type == 40000 && "16A9 0200".Equals(deviceID, StringComparison.OrdinalIgnoreCase))
                    || (type == 40000 && "16A9 0206".Equals(deviceID, StringComparison.OrdinalIgnoreCase))
                    || (type == 40000 && "16A9 0202".Equals(deviceID, StringComparison.OrdinalIgnoreCase)))
                {
                    // For these IDs only the IEC objects page is hidden. It is an IOMappingEditor
                    // page whose name equals the IEC-object resource string or whose control is
                    // named IECObjectsPage. All other I/O mapping pages stay, and the call goes on
                    // to the rules below.
                    if (appearancePage.PageIdentifier.Equals("IOMappingEditor") && (page.PageName.Equals(GMCommon.Properties.Resources.PAGE_NAME_UINT_IEC_OBJECT) || page.Control.Name.Equals("IECObjectsPage")))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }
                }

                // This list holds the pages hidden for the three device pairs tested next. It is
                // built anew on each call, so removing an entry never affects a later call.
                List<string> pageIdentifierList = new List<string>() { "BackupAndRestorePage", "UpDownloadPage", "SymbolAuthorizationPage", "PLCOptionsPage", "PLCShellPage" };
                if (GMCommonUtil.CheckDeviceVersion(new Version(1, 5, 1, 0)))
                {
                    pageIdentifierList.Remove("SymbolAuthorizationPage");
                }

                // not show home-made upload.download page 
                if (((type == 4102 && "16A9 0001".Equals(deviceID, StringComparison.OrdinalIgnoreCase)) || (type == 4102 && "16A9 0002".Equals(deviceID, StringComparison.OrdinalIgnoreCase)) || (type == 4097 && "0000 0002".Equals(deviceID, StringComparison.OrdinalIgnoreCase))))
                {
                    // Any page in the list is hidden for these three type/ID pairs.
                    if (pageIdentifierList.Contains(appearancePage.PageIdentifier))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }

                    // If the parameter editor is not hidden by the version test, control leaves
                    // this whole if/else chain and goes on to the general rules, starting with the
                    // HideBusCycle call below.
                    if (appearancePage.PageIdentifier.Equals("ParameterEditor"))
                    {
                        if (Version.TryParse(((IDeviceObject5)parentDeviceObject).DeviceIdentificationNoSimulation.Version, out Version deviceVersion))
                        {
                            if (deviceVersion >= new Version(1, 3, 1, 0))
                            {
                                bShowEditor = false;
                                return S_OK;
                            }
                        }
                    }
                    else
                    {
                        // Every other page of these devices is shown after HideBusCycle adjusts
                        // its controls, and the return skips all the rules below.
                        HideBusCycle(page, type, deviceID);
                        return S_OK;
                    }
                }
                else if (((type == 40000 && "16A9 0100".Equals(deviceID, StringComparison.OrdinalIgnoreCase))
                    || (type == 40000 && "16A9 0120".Equals(deviceID, StringComparison.OrdinalIgnoreCase))
                    || (type == 40000 && "16A9 0200".Equals(deviceID, StringComparison.OrdinalIgnoreCase))
                    || (type == 40000 && "16A9 0206".Equals(deviceID, StringComparison.OrdinalIgnoreCase))
                    || (type == 40000 && "16A9 0207".Equals(deviceID, StringComparison.OrdinalIgnoreCase))))
                {
                    // This ID list overlaps the IEC-objects list above: it adds 0207 and leaves
                    // out 0110 and 0202. The parameter editor is hidden, and every other page is
                    // shown after HideBusCycle, with no later rule applied.
                    if (appearancePage.PageIdentifier.Equals("ParameterEditor"))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }

                    HideBusCycle(page, type, deviceID);
                    return S_OK;
                }
                else if (deviceTypeValueTuple != null && GMProgrammerDefine.SLOTDEVICEPARAMETERIDDICTIONARY.ContainsKey(deviceTypeValueTuple))
                {
                    // Any device whose (type, ID) key is in the slot-device parameter dictionary
                    // loses its parameter editor.
                    if (appearancePage.PageIdentifier.Equals("ParameterEditor"))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }

                    if (page.Control.Name.Equals("IoMappingEditorPage"))
                    {
                        // For these five IDs the I/O mapping page is hidden entirely. For any
                        // other dictionary device it stays shown after HideBusCycle.
                        if ((type == 40000 && "16A9 0601".Equals(deviceID, StringComparison.OrdinalIgnoreCase))
                            || (type == 40000 && "16A9 0600".Equals(deviceID, StringComparison.OrdinalIgnoreCase))
                            || (type == 40000 && "16A9 0801".Equals(deviceID, StringComparison.OrdinalIgnoreCase))
                            || (type == 40000 && "16A9 0804".Equals(deviceID, StringComparison.OrdinalIgnoreCase))
                            || (type == 40000 && "16A9 0805".Equals(deviceID, StringComparison.OrdinalIgnoreCase)))
                        {
                            bShowEditor = false;
                            return S_OK;
                        }

                        HideBusCycle(page, type, deviceID);
                        return S_OK;
                    }

                    // Pages other than the I/O mapping page are also shown after HideBusCycle. All
                    // exits of this branch return S_OK and skip the rules below.
                    HideBusCycle(page, type, deviceID);
                    return S_OK;
                }
                // This line is reached by every device the three branches above did not catch, and
                // by the parameter-editor case that the version test kept. HideBusCycle acts only
                // for its own ID lists, so for any other device it changes nothing.
                HideBusCycle(page, type, deviceID);

                // These pairs compare IDs case-sensitively, which still matches because deviceID
                // was upper-cased. Each of the five pairs in this chain hides only the parameter
                // editor.
                if ((type == 92) && (deviceID.Equals("0000 0001")))
                {
                    if (appearancePage.PageIdentifier.Equals("ParameterEditor"))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }
                }
                else if ((type == 90 && deviceID.Equals("0000 0002")))
                {
                    if (appearancePage.PageIdentifier.Equals("ParameterEditor"))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }
                }
                else if ((type == 91 && deviceID.Equals("0000 0001")))
                {
                    if (appearancePage.PageIdentifier.Equals("ParameterEditor"))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }
                }
                else if ((type == 94 && deviceID.Equals("0000 0001")))
                {
                    if (appearancePage.PageIdentifier.Equals("ParameterEditor"))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }
                }
                else if ((type == 88 && deviceID.Equals("0000 0003")))
                {
                    if (appearancePage.PageIdentifier.Equals("ParameterEditor"))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }
                }

                // The nested if has no braces, so only the single inner if belongs to this
                // condition. For this pair the I/O mapping page and the parameter editor are
                // hidden.
                if (type == 8000 && "16A9 5000".Equals(deviceID, StringComparison.OrdinalIgnoreCase))
                    if (page.Control.Name.Equals("IoMappingEditorPage") || appearancePage.PageIdentifier.Equals("ParameterEditor"))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }
                if ((type == 64) && (deviceID.Equals("0000 1002", StringComparison.OrdinalIgnoreCase)))
                {
                    // The control changes run before the hide check, so the EtherCAT master editor
                    // page, which stays shown, receives them. The method repeats this type/ID test
                    // itself.
                    HideEtherCATGeneralComponent(page, type, deviceID);
                    if (appearancePage.PageIdentifier.Equals("ParameterEditor") || appearancePage.PageIdentifier.Equals("LoggerPage") || page.Control.Name.Equals("IoMappingEditorPage"))
                    {
                        bShowEditor = false;
                        return S_OK;
                    }
                }

                // For any device, the parameter editor is hidden when the edited object's direct
                // parent is either a type-64 device with ID "0000 1002" or any type-65 device.
                // Only one level up is checked, whereas HideEtherCATPositionLag walks all the way
                // to the root.
                if (appearancePage.PageIdentifier.Equals("ParameterEditor"))
                {
                    IMetaObject metaObject = GMObjectsHelper.GetMetaObject(nProjectHandle, objectGuid);
                    if (metaObject != null)
                    {
                        // This fetch uses the parent GUID, so metaObject now holds the parent
                        // rather than the edited object.
                        metaObject = GMObjectsHelper.GetMetaObject(nProjectHandle, metaObject.ParentObjectGuid);
                        // The parent's Object must be a device. A parent of any other kind leaves
                        // the page shown.
                        if (metaObject != null && metaObject.Object is IDeviceObject parentDevice)
                        {
                            // Id is compared as stored, without upper-casing, so a lower-case
                            // stored ID would not match here.
                            if (((parentDevice.DeviceIdentification.Type == 64) && parentDevice.DeviceIdentification.Id.Equals("0000 1002")) || (parentDevice.DeviceIdentification.Type == 65))
                            {
                                bShowEditor = false;
                                return S_OK;
                            }
                        }
                    }
                }

                // This runs last for every appearance page that no earlier rule hid or returned
                // on. It changes only the SM_Basic page.
                HideEtherCATPositionLag(page, nProjectHandle, objectGuid);
            }
            return S_OK;
        }

        /// <summary>
        /// Sort Pages
        /// </summary>
        /// <param name="nProjectHandle">Project Handle</param>
        /// <param name="objectGuid">Object GUID</param>
        /// <param name="pages">IEditorPage List</param>
        /// <param name="sortedPages">Sorted Pages</param>
        /// <returns>Success or not (int)</returns>
        public int SortPages(int nProjectHandle, Guid objectGuid, List<IEditorPage> pages, out List<IEditorPage> sortedPages)
        {
            // The result starts as a copy of the input order. Named pages are then moved out and
            // put back at fixed indices, so unnamed pages keep their relative order.
            sortedPages = new List<IEditorPage>();
            IEditorPage lastPage = null;
            IEditorPage diagnosisPage = null;
            try
            {
                for (int i = 0; i < pages.Count; i++)
                {
                    sortedPages.Add(pages[i]);
                }
                // The loop walks the original list while editing the copy, so removals do not
                // disturb it. Each insert index applies to the list as it is at that moment, so a
                // later move can shift a page moved earlier. For example, input [A, Commissioning,
                // LAN] ends as [LAN, A, Commissioning].
                foreach (IEditorPage page in pages)
                {
                    // When the title page is found, it moves to index 1 and the loop stops, so
                    // named pages after it in the input are not moved.
                    if (GMCommon.Properties.Resources.TTIM_TITLE_PAGE_NAME.Equals(page.PageName))
                    {
                        sortedPages.Remove(page);
                        // Math.Min keeps the index valid on short lists. With one other page, the
                        // title page goes to index 1 after it. On its own, it goes to index 0.
                        sortedPages.Insert(Math.Min(1, sortedPages.Count), page);
                        break;
                    }
                    else
                    {
                        if (page.PageName.Equals(GMCommon.Properties.Resources.LANPortPageName))
                        {
                            sortedPages.Remove(page);
                            sortedPages.Insert(0, page);
                        }
                        else if (page.PageName.Equals(GMCommon.Properties.Resources.CommissioningPageName))
                        {
                            sortedPages.Remove(page);
                            sortedPages.Insert(Math.Min(2, sortedPages.Count), page);
                        }
                        else if (page.PageName.Equals(GMCommon.Properties.Resources.HomingEditorPageName))
                        {
                            sortedPages.Remove(page);
                            sortedPages.Insert(Math.Min(3, sortedPages.Count), page);
                        }
                        else if (page.PageName.Equals(GMCommon.Properties.Resources.PAGE_NAME_PLC_SHELL))
                        {
                            sortedPages.Remove(page);
                            // The PLC shell page goes to index 6, or to the end of the list when
                            // fewer than six other pages are present.
                            sortedPages.Insert(Math.Min(6, sortedPages.Count), page);
                        }
                    }
                }
                if (lastPage != null)
                {
                    sortedPages.Insert(0, lastPage);
                }
                if (diagnosisPage != null)
                {
                    sortedPages.Insert(1, diagnosisPage);
                }
                return S_OK;
            }
            catch
            {
                // Any exception, such as a null pages list or a page with a null PageName, gives
                // -1. sortedPages then holds whatever was built before the failure.
                return -1;
            }
        }

        /// <summary>
        /// Hide Bus Cycle
        /// </summary>
        /// <param name="page">Device Object's Page</param>
        /// <param name="deviceType">Device type</param>
        /// <param name="deviceId">Device ID</param>
        private static void HideBusCycle(IEditorPage page, int deviceType, string deviceId)
        {
            // This test covers ten type-40000 IDs, and the second block below covers three more
            // pairs. For any other device the method changes nothing. IDs are compared
            // case-insensitively.
            if (((deviceType == 40000) && ("16A9 0100".Equals(deviceId, StringComparison.OrdinalIgnoreCase)))
                || ((deviceType == 40000) && ("16A9 0120".Equals(deviceId, StringComparison.OrdinalIgnoreCase)))
                || ((deviceType == 40000) && ("16A9 0110".Equals(deviceId, StringComparison.OrdinalIgnoreCase)))
                || ((deviceType == 40000) && ("16A9 0200".Equals(deviceId, StringComparison.OrdinalIgnoreCase)))
                || (((deviceType == 40000) && ("16A9 0206".Equals(deviceId, StringComparison.OrdinalIgnoreCase))))
                || (((deviceType == 40000) && ("16A9 0207".Equals(deviceId, StringComparison.OrdinalIgnoreCase))))
                || ((deviceType == 40000) && ("16A9 0202".Equals(deviceId, StringComparison.OrdinalIgnoreCase)))
                || ((deviceType == 40000) && ("16A9 0203".Equals(deviceId, StringComparison.OrdinalIgnoreCase)))
                || ((deviceType == 40000) && ("16A9 0400".Equals(deviceId, StringComparison.OrdinalIgnoreCase)))
                || ((deviceType == 40000) && ("16A9 0500".Equals(deviceId, StringComparison.OrdinalIgnoreCase))))
            {
                // Only I/O mapping pages are changed, recognised by a name that ends with the
                // common I/O-mapping resource string.
                if (page.PageName.EndsWith(GMCommon.Properties.Resources.COMMON_IO_MAPPING))
                {
                    // hide Upload Variables Symbol to Target group box and TASK group box.
                    if (typeof(Label).IsAssignableFrom(page.Control.Controls[0].Controls[0].Controls[1].GetType()))
                    {
                        // Each control is found by a fixed child-index path and is hidden only if
                        // both its type and its Name match. An index beyond a collection's count
                        // throws instead of being skipped.
                        if (((Label)page.Control.Controls[0].Controls[0].Controls[1]).Name.Equals("label5"))
                        {
                            ((Label)page.Control.Controls[0].Controls[0].Controls[1]).Visible = false;
                        }
                    }
                    // The update-variables combo box is expected at index 2 of the same container
                    // as the label above.
                    if (typeof(ComboBox).IsAssignableFrom(page.Control.Controls[0].Controls[0].Controls[2].GetType()))
                    {
                        if (((ComboBox)page.Control.Controls[0].Controls[0].Controls[2]).Name.Equals("_comboUpdateVariables"))
                        {
                            ((ComboBox)page.Control.Controls[0].Controls[0].Controls[2]).Visible = false;
                        }
                    }
                    // The task group box is expected under the fourth child of the first
                    // container.
                    if (typeof(GroupBox).IsAssignableFrom(page.Control.Controls[0].Controls[3].Controls[0].GetType()))
                    {
                        if (((GroupBox)page.Control.Controls[0].Controls[3].Controls[0]).Name.Equals("_grpBoxTask"))
                        {
                            ((GroupBox)page.Control.Controls[0].Controls[3].Controls[0]).Visible = false;
                        }
                    }
                }
            }

            // This block does not depend on the first one. It applies to the same three pairs for
            // which ShowEditor hides the upload/download page list.
            if (((deviceType == 4102) && ("16A9 0001".Equals(deviceId, StringComparison.OrdinalIgnoreCase)))
                || ((deviceType == 4102) && ("16A9 0002".Equals(deviceId, StringComparison.OrdinalIgnoreCase)))
                || (((deviceType == 4097) && ("0000 0002".Equals(deviceId, StringComparison.OrdinalIgnoreCase)))))
            {
                // Only the page identified as CommunicationPage is changed.
                if ((page is IEditorPageAppearance) && ((IEditorPageAppearance)page).PageIdentifier.Equals("CommunicationPage"))
                {
                    // hide Communication Setting page's LearnMore LinkLabel.
                    if (typeof(LinkLabel).IsAssignableFrom(page.Control.Controls[0].GetType()))
                    {
                        if (((LinkLabel)page.Control.Controls[0]).Name.Equals("_lbLearnMore"))
                        {
                            ((LinkLabel)page.Control.Controls[0]).Visible = false;
                        }
                    }

                    // replace Communication setting page's ScanNetwork button
                    if (typeof(ToolStrip).IsAssignableFrom(page.Control.Controls[6].GetType()))
                    {
                        // The toolbar must be the seventh child control and must be named
                        // _toolStrip.
                        if (((ToolStrip)page.Control.Controls[6]).Name.Equals("_toolStrip"))
                        {
                            ToolStrip toolStrip_Port = (ToolStrip)page.Control.Controls[6];

                            // A new text-only button replaces the toolbar's first item. Its click
                            // runs the scan-network command through ScanNetworkClick instead of
                            // the removed item's action.
                            ToolStripButton newNetworkScan = new ToolStripButton();
                            newNetworkScan.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            newNetworkScan.Text = GMCommon.Properties.Resources.ToolStripBtnScanNetwork;
                            newNetworkScan.Name = "btnScanNetwork";
                            newNetworkScan.Click += (s, e) => ScanNetworkClick(s, e);

                            // RemoveAt(0) followed by Insert(0) puts the new button in the first
                            // position. If this runs again on the same page, the earlier inserted
                            // button is the one replaced. An empty toolbar would make RemoveAt
                            // throw.
                            toolStrip_Port.Items.RemoveAt(0);
                            toolStrip_Port.Items.Insert(0, newNetworkScan);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hide EtherCAT General
        /// </summary>
        /// <param name="page">the hiding page</param>
        /// <param name="deviceType">current device type</param>
        /// <param name="deviceId">current device id</param>
        private static void HideEtherCATGeneralComponent(IEditorPage page, int deviceType, string deviceId)
        {
            // The method acts only for a type-64 device with ID "0000 1002", compared
            // case-insensitively, and only on the EthercatMasterEditorPage.
            if ((deviceType == 64) && (deviceId.Equals("0000 1002", StringComparison.OrdinalIgnoreCase)))
            {
                // All nine controls must be found by name under fixed containers and have the
                // expected types before any of them is changed. If any check fails, nothing
                // changes. A missing Control or container makes the ?. chain null, and
                // IsAssignableFrom treats null as no match.
                if ((page is IEditorPageAppearance) && ((IEditorPageAppearance)page).PageIdentifier.Equals("EthercatMasterEditorPage"))
                {
                    // disable ethecat master's enable redundancy checkbox 
                    // hide ethecat's source path label
                    // hide ethecat's browse path button
                    // hide ethecat's manully set textbox
                    // hide ethecat's home-made label
                    // hide ethecat's master network
                    // hide ethecat's select by mac radio button
                    // hide ethecat's select by name radio button
                    // disable ethecat's IP adress numeric one
                    if (typeof(CheckBox).IsAssignableFrom(page.Control?.Controls[0]?.Controls["_panelMacAddress"]?.Controls["groupBox1"]?.Controls["_ckbEnableRedundancy"].GetType())
                        && typeof(Button).IsAssignableFrom(page.Control?.Controls[0]?.Controls["_panelMacAddress"]?.Controls["groupBox1"]?.Controls["_btnBrowse"].GetType())
                        && typeof(Label).IsAssignableFrom(page.Control?.Controls[0]?.Controls["_panelMacAddress"]?.Controls["groupBox1"]?.Controls["label3"].GetType())
                        && typeof(TextBox).IsAssignableFrom(page.Control?.Controls[0]?.Controls["_panelMacAddress"]?.Controls["groupBox1"]?.Controls["_DeviceSource"].GetType())
                        && typeof(Label).IsAssignableFrom(page.Control?.Controls[0]?.Controls["_panelMacAddress"]?.Controls["groupBox1"]?.Controls["label1"].GetType())
                        && typeof(TextBox).IsAssignableFrom(page.Control?.Controls[0]?.Controls["_panelMacAddress"]?.Controls["groupBox1"]?.Controls["_tbNetworkName"].GetType())
                        && typeof(RadioButton).IsAssignableFrom(page.Control?.Controls[0]?.Controls["_panelMacAddress"]?.Controls["groupBox1"]?.Controls["_rbSelectByMac"].GetType())
                        && typeof(RadioButton).IsAssignableFrom(page.Control?.Controls[0]?.Controls["_panelMacAddress"]?.Controls["groupBox1"]?.Controls["_rbSelectByName"].GetType())
                        && typeof(NumericUpDown).IsAssignableFrom(page.Control?.Controls[0]?.Controls["panel7"]?.Controls["groupBox3"]?.Controls["numericUpDown1"].GetType()))
                    {
                        ((CheckBox)page.Control?.Controls[0]?.Controls["_panelMacAddress"]?.Controls["groupBox1"]?.Controls["_ckbEnableRedundancy"]).Enabled = false;
                        ((Button)page.Control?.Controls[0]?.Controls["_panelMacAddress"]?.Controls["groupBox1"]?.Controls["_btnBrowse"]).Visible = false;
                        ((Label)page.Control?.Controls[0]?.Controls["_panelMacAddress"]?.Controls["groupBox1"]?.Controls["label3"]).Visible = false;
                        ((TextBox)page.Control?.Controls[0]?.Controls["_panelMacAddress"]?.Controls["groupBox1"]?.Controls["_DeviceSource"]).Visible = false;
                        ((Label)page.Control?.Controls[0]?.Controls["_panelMacAddress"]?.Controls["groupBox1"]?.Controls["label1"]).Visible = false;
                        ((TextBox)page.Control?.Controls[0]?.Controls["_panelMacAddress"]?.Controls["groupBox1"]?.Controls["_tbNetworkName"]).Visible = false;
                        ((RadioButton)page.Control?.Controls[0]?.Controls["_panelMacAddress"]?.Controls["groupBox1"]?.Controls["_rbSelectByMac"]).Visible = false;
                        ((RadioButton)page.Control?.Controls[0]?.Controls["_panelMacAddress"]?.Controls["groupBox1"]?.Controls["_rbSelectByName"]).Visible = false;
                        ((NumericUpDown)page.Control?.Controls[0]?.Controls["panel7"]?.Controls["groupBox3"]?.Controls["numericUpDown1"]).Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// hide Position Lag
        /// </summary>
        /// <param name="page">page whose name is ParameterEditor</param>
        /// <param name="nProjectHandle">Project Handle</param>
        /// <param name="objectGuid">Object Guid</param>
        private static void HideEtherCATPositionLag(IEditorPage page, int nProjectHandle, Guid objectGuid)
        {
            GroupBox positionLagGroupBox;
            if (GMCommonUtil.CheckDeviceVersion(new Version("1.3.4.0")))
            {
                return;
            }

            // The walk climbs the project tree one parent at a time until it reaches an empty
            // parent GUID or a missing object. The edited object itself is never tested, only its
            // ancestors.
            IMetaObject metaObject = GMObjectsHelper.GetMetaObject(nProjectHandle, objectGuid);
            while (metaObject != null && metaObject.ParentObjectGuid != Guid.Empty)
            {
                metaObject = GMObjectsHelper.GetMetaObject(metaObject.ProjectHandle, metaObject.ParentObjectGuid);
                // The first ancestor that matches either of the two EtherCAT drive identifications
                // ends the walk, whether or not the page is changed.
                if (metaObject != null && (GMObjectsHelper.CheckDeviceIdentification(metaObject, DeviceIdentifire.SLIM_EtherCAT_1CH_Servo) || GMObjectsHelper.CheckDeviceIdentification(metaObject, DeviceIdentifire.GX_SERIES_ECAT_STEPING_MOTOR)))
                {
                    // Only the SM_Basic page is changed, and only if it has a direct child named
                    // gbPositionLag that is a GroupBox.
                    if (page is IEditorPageAppearance editorPageAppearance && editorPageAppearance.PageIdentifier.Equals("SM_Basic") && page.Control.Controls["gbPositionLag"] is GroupBox)
                    {
                        positionLagGroupBox = (GroupBox)page.Control.Controls["gbPositionLag"];
                        positionLagGroupBox.Visible = false;
                        // The handler is subscribed after Visible is set to false, so this first
                        // hide does not raise it. From then on it hides the group box again
                        // whenever the group box becomes visible.
                        positionLagGroupBox.VisibleChanged += PositionLagVisibleChanged;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// position Lag groupbox's VisibleChanged event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">VisibleChangedArgs</param>
        private static void PositionLagVisibleChanged(object sender, EventArgs e)
        {
            GroupBox groupBox;
            // Setting Visible to false inside the handler raises VisibleChanged again. Visible is
            // then false, so the condition fails and the re-entry stops after one step.
            if (!GMCommonUtil.CheckDeviceVersion(new Version("1.3.4.0")) && sender is GroupBox && (groupBox = sender as GroupBox).Visible)
            {
                groupBox.Visible = false;
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// Execute the "ScanNetworkClick" command
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private static void ScanNetworkClick(object sender, EventArgs e)
        {
            // Looks up the scan-network command by its GUID in the engine's command manager. It
            // runs the command with the arguments from the command's own CreateBatchArguments. The
            // cast requires the command to implement IStandardCommand.
            IStandardCommand commandScanNetwork = (IStandardCommand)SystemInstances.Engine.CommandManager.GetCommand(GMProgrammerGuidDefine.GUIDSCANNETWORKCOMMAND);
            commandScanNetwork.ExecuteBatch(commandScanNetwork.CreateBatchArguments());
        }

        #endregion
    }
}
