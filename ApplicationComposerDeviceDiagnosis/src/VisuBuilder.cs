/*
 * Generates a diagnosis page for a device tree. It copies a template page and puts a frame for the
 * root device at the top left. Each bus or stack subtree then gets frames laid out row by row to
 * the right of the root's column, wrapping when a row would pass the page width, with connector
 * segments between successive frames. VisuBuilder keeps the layout cursor and the last connector
 * point in fields shared by the recursive placement methods, so CreateVisu must place the root
 * frame before any subtree and size the background last. VisuTemplates loads one template page per
 * device kind and chooses among them by the flag bits that DDH also tests.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.GVLObject;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.VarDeclObject;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ApplicationComposerDeviceDiagnosis
{
    public class VisuBuilder
    {
        IGeneratorArgs m_Args;
        DDGArgs m_ddgArgs;
        IGenSettings m_Settings;
        IDiagDeviceHolder m_Root;
        /// <summary>
        /// Number of elements already on the copied page before any frame is added;
        /// RevertVisuElemOrder leaves everything below this index in place.
        /// </summary>
        int m_VEStartIndex;

        int m_nProj;
        Guid m_gdApp;

        /// <summary>
        /// Layout state: m_CurX/m_CurY is where the next frame's top left goes,
        /// m_OldLineX/m_OldLineY is where the next connector starts, m_PLCX is the root frame's
        /// right edge and the left margin of wrapped rows, and m_MaxLineXPre is the right-most x
        /// the next backward connector must route around.
        /// </summary>
        int m_MinHeight;
        int m_CurY;
        int m_OldLineY;
        int m_CurX;
        int m_OldLineX;
        int m_PLCX;
        int m_MaxLineXPre;

        public VisuBuilder(IGeneratorArgs args, DDGArgs ddgArgs, IDiagDeviceHolder root, Guid gdApp)
        {
            m_Args = args;
            m_ddgArgs = ddgArgs;
            // The cast throws InvalidCastException if the settings object does not implement
            // IGenSettings.
            m_Settings = (IGenSettings)args.Settings;
            m_nProj = args.ProjectHandle;
            m_gdApp = gdApp;
            m_Root = root;
        }

        /// <summary>
        /// Returns the new page's guid, or Guid.Empty when any frame cannot be bound; the page has
        /// already been added to the application by then.
        /// </summary>
        public Guid CreateVisu()
        {
            Guid gd = CreateToplevelPage();
            // Reset here so that CreatePLCFrame and later Math.Max calls can only raise it.
            m_MinHeight = m_Settings.HeightVisu;
            m_CurY = 0;
            VisuTemplates vt = new VisuTemplates(m_ddgArgs, m_nProj, m_gdApp, m_Settings);
            IVisualObject vo = GH.Resolve<IVisualObject>(m_nProj, gd);

            // Every change to the page happens inside this wrapper, and the early returns inside
            // the using block still dispose it.
            using (ModifyObjectWrapper<IVisualObject> mvo = new ModifyObjectWrapper<IVisualObject>(vo))
            {
                m_VEStartIndex = vo.VisualElemList.Count;

                if (!CreatePLCFrame(mvo.Obj, vt))
                    return Guid.Empty;

                // Taken right after the root frame is placed, so it equals the root template's
                // width.
                m_PLCX = m_CurX;
                int CurXPre = m_CurX;
                int lastHeight;

                // Only holders get frames here; plain devices directly under the root are skipped.
                foreach (var subdev in m_Root.SubDevices)
                {
                    if (subdev is IDiagDeviceHolder)
                    {
                        lastHeight = 0;
                        if (!CreateBusStackAndChildFrames(mvo.Obj, vt, subdev as IDiagDeviceHolder, ref lastHeight))
                            return Guid.Empty;
                        // Each subtree starts a new band below the previous one, e.g. with Spacing
                        // 20, a band that ends at y 300 with lastHeight 100 puts the next band at
                        // y 420.
                        m_CurY += lastHeight + m_Settings.Spacing;
                        m_CurX = CurXPre;
                    }
                }

                // The page is at least the configured height and at least as tall as the root
                // template.
                SizeVisuBackground(mvo.Obj, m_Settings.WidthVisu, Math.Max(m_MinHeight, m_CurY));

                RevertVisuElemOrder(mvo.Obj);
            }

            return gd;
        }

        /// <summary>
        /// Reverses, in place, the elements added during generation by swapping pairs from both
        /// ends toward the middle of [m_VEStartIndex, cnt). E.g. start 2 and count 7 run i over 2
        /// and 3, swapping 2 with 6 and 3 with 5, while 4 stays put.
        /// </summary>
        public void RevertVisuElemOrder(IVisualObject vo)
        {
            IVisualElemList vel = vo.VisualElemList;
            int cnt = vel.Count;
            for (int i = m_VEStartIndex; i < (vel.Count + m_VEStartIndex) / 2; i++)
            {
                // A pair is swapped only if both elements are IVisualElem15; otherwise both stay
                // where they are.
                if (vel[cnt + m_VEStartIndex - i - 1] is IVisualElem15 && vel[i] is IVisualElem15)
                {
                    IVisualElem15 v1 = vel[cnt + m_VEStartIndex - i - 1] as IVisualElem15;
                    IVisualElem15 v2 = vel[i] as IVisualElem15;
                    // The higher-index element is removed first, so index i still points at v2's
                    // slot when v1 is inserted. Removing v2 then restores the shift, and v2 lands
                    // at the mirrored index.
                    vel.Remove(v1);
                    vel.Insert(i, v1);
                    vel.Remove(v2);
                    vel.Insert(cnt + m_VEStartIndex - i - 1, v2);
                }
            }
        }

        /// <summary>
        /// Copies the page template named by DDGVisuTemp into the application and returns the new
        /// object's guid.
        /// </summary>
        public Guid CreateToplevelPage()
        {
            IVisualObject vo = VH.FindVisuInAppOrPool(m_ddgArgs, m_nProj, m_gdApp, m_Settings.DDGVisuTemp);
            IVisualObject voNew = VH.CopyVisuObj(vo);

            // The name is the root device's name plus "_Diagnosis", passed through
            // GH.MakeNameUnique with the project and application.
            Guid gdNew = GH.OM.AddObject(m_nProj, m_gdApp, Guid.NewGuid(), voNew, GH.MakeNameUnique(m_nProj, m_gdApp, m_Root.Device.MetaObject.Name + "_Diagnosis"), -1);
            voNew = GH.Resolve<IVisualObject>(m_nProj, gdNew);
            voNew = CH.AddAutoGenProperty(voNew);
            return gdNew;
        }

        /// <summary>
        /// Looks up the background box and the separator line on the page by their names.
        /// </summary>
        public void SizeVisuBackground(IVisualObject vo, int width, int height)
        {
            IVisualElem15 background = VH.FindElemByName(vo, VH.ELEM_VISUBOX);
            background.SetRect(0, 0, width, height);

            IVisualElem15 line = VH.FindElemByName(vo, VH.ELEM_VISULINE);
            // The line gets endpoints (m_PLCX, 0) and (m_PLCX, height), a vertical at the root
            // frame's right edge spanning the whole page.
            VH.PlaceLine(line, m_PLCX, 0, m_PLCX, height);
        }

        public bool CreatePLCFrame(IVisualObject vo, VisuTemplates vt)
        {
            IVisualObject voTemp = vt.GetTemp(DiagFBType.IDevice, false, true);

            m_MinHeight = Math.Max(voTemp.Size.Height, m_MinHeight);
            // Subtree frames start right of the root frame.
            m_CurX = voTemp.Size.Width;

            return CreateDeviceDiagFrame(vo, voTemp, vt.DetailsTemp, m_Root, new Rectangle(0, 0, voTemp.Size.Width, voTemp.Size.Height));
        }

        /// <summary>
        /// Places a bus or stack frame at the cursor, then its children on the next row. maxHeight
        /// accumulates the tallest frame seen and is never reset, so row advances use the tallest
        /// frame so far.
        /// </summary>
        public bool CreateBusStackAndChildFrames(IVisualObject vo, VisuTemplates vt, IDiagDeviceHolder ddh, ref int maxHeight)
        {
            IVisualObject voTemp = vt.GetTemp(ddh.FBType, false, false);

            if (!CreateDeviceDiagFrame(vo, voTemp, vt.DetailsTemp, ddh, new Rectangle(m_CurX, m_CurY, voTemp.Size.Width, voTemp.Size.Height)))
                return false;
            maxHeight = Math.Max(maxHeight, voTemp.Size.Height);

            //Put single device next to bus/stack
            if (ddh.SubDevices.Count == 1)
            {
                // A lone child that is itself a bus or stack is chained to the right on the same
                // row, and none of the row setup below runs.
                IDiagDevice dev = ddh.SubDevices[0];
                if (dev is IDiagDeviceHolder)
                {
                    if (DDH.IsBus(dev) || DDH.IsStack(dev))
                    {
                        m_CurX += voTemp.Size.Width;
                        if (!CreateBusStackAndChildFrames(vo, vt, dev as IDiagDeviceHolder, ref maxHeight))
                            return false;
                        return true;
                    }
                }
            }

            bool bLocalLineBreaks = false;
            // Default right limit for the first child's connector: three quarters of a spacing
            // left of the page edge.
            m_MaxLineXPre = m_Settings.WidthVisu - m_Settings.Spacing * 3 / 4;
            // The first connector starts at the horizontal centre of the bus frame. m_CurX is
            // still that frame's left edge here, so children start one spacing right of it.
            m_OldLineX = m_CurX + voTemp.Size.Width / 2;
            m_CurX += m_Settings.Spacing;
            m_CurY += maxHeight + m_Settings.Spacing;
            // The connector's start y is the bottom of the row above, one spacing above the child
            // row.
            m_OldLineY = m_CurY - m_Settings.Spacing;

            foreach (var subdev in ddh.SubDevices)
            {
                // fatherX is the right edge of this child's own frame, where wrapped descendants
                // restart. The spacing added after each call separates sibling groups.
                if (!CreateDeviceAndChildFrames(vo, vt, subdev, m_CurX + vt.GetTemp(subdev.FBType, false, false).Size.Width, false, true, ref maxHeight, ref bLocalLineBreaks))
                    return false;
                m_CurX += m_Settings.Spacing;
            }

            return true;
        }

        /// <summary>
        /// With bChild false, places a top-level child and, if bRecursive, all of its descendants
        /// after it using the child template. With bChild true, places one descendant, wrapping it
        /// under fatherX when it would pass the right limit.
        /// </summary>
        public bool CreateDeviceAndChildFrames(IVisualObject vo, VisuTemplates vt, IDiagDevice dd, int fatherX, bool bChild, bool bRecursive, ref int maxHeight, ref bool bLocalLineBreaks)
        {
            IVisualObject voTemp = vt.GetTemp(dd.FBType, bChild, false);
            int newX;

            if (!bChild)
            {
                // Estimates the group's full width: the frame itself plus every descendant at
                // child-template width.
                newX = m_CurX + voTemp.Size.Width;
                if (dd is IDiagDeviceHolder)
                {
                    foreach (IDiagDevice device in this.AllAncestorSubdevices(dd as IDiagDeviceHolder))
                    {
                        IVisualObject voSubTemp = vt.GetTemp(device.FBType, true, false);
                        newX += voSubTemp.Size.Width;
                    }
                }
                // Wraps to a new row only if the cursor is past the root column plus one spacing,
                // the group would pass the right limit, and the cursor is in the right half of the
                // page. E.g. width 1000, Spacing 20, m_PLCX 200, m_CurX 600, frame 150 and three
                // 100-wide descendants give newX 1050 > 980, so the cursor moves to x 220.
                if (m_CurX > m_PLCX + m_Settings.Spacing && newX > m_Settings.WidthVisu - m_Settings.Spacing && m_CurX > m_Settings.WidthVisu / 2)
                {
                    m_CurX = m_PLCX + m_Settings.Spacing;
                    m_CurY += maxHeight + m_Settings.Spacing;
                    fatherX = m_CurX + voTemp.Size.Width;
                }

                // Recomputed after a possible wrap, counting only the descendants that still fit.
                // This becomes the right-most x the next backward connector routes around.
                newX = m_CurX + voTemp.Size.Width;
                if (dd is IDiagDeviceHolder)
                {
                    foreach (IDiagDevice device in this.AllAncestorSubdevices(dd as IDiagDeviceHolder))
                    {
                        IVisualObject voSubTemp = vt.GetTemp(device.FBType, true, false);
                        if (newX + voSubTemp.Size.Width <= m_Settings.WidthVisu - m_Settings.Spacing)
                            newX += voSubTemp.Size.Width;
                    }
                }
                // Connects the previous point to this frame's top centre, routing no further right
                // than the smaller of the previous group's extent and the default limit.
                DrawConnection(vt, vo, m_OldLineX, m_OldLineY, m_CurX + voTemp.Size.Width / 2, m_CurY, Math.Min(m_MaxLineXPre, m_Settings.WidthVisu - m_Settings.Spacing * 3 / 4));
                m_OldLineX = m_CurX + voTemp.Size.Width / 2;
                m_OldLineY = m_CurY;
                m_MaxLineXPre = newX;
            }
            else
            {
                if (m_CurX + voTemp.Size.Width > m_Settings.WidthVisu - m_Settings.Spacing)
                {
                    // This reduces to 2 × height > maxHeight, and then maxHeight is set to the
                    // single child height.
                    if (m_CurY + 2 * voTemp.Size.Height > m_CurY + maxHeight)
                        maxHeight = voTemp.Size.Height;
                    m_CurX = fatherX;
                    // A wrapped descendant drops by one child height and restarts at fatherX. The
                    // flag makes the parent move the cursor to a fresh row afterwards.
                    m_CurY += voTemp.Size.Height;
                    bLocalLineBreaks = true;
                }
            }

            if (!CreateDeviceDiagFrame(vo, voTemp, vt.DetailsTemp, dd, new Rectangle(m_CurX, m_CurY, voTemp.Size.Width, voTemp.Size.Height)))
                return false;
            m_CurX += voTemp.Size.Width;
            maxHeight = Math.Max(maxHeight, voTemp.Size.Height);

            if (bRecursive && dd is IDiagDeviceHolder)
            {
                // Descendants arrive already flattened, so the nested calls pass bRecursive false
                // and each level is still placed.
                foreach (IDiagDevice device in this.AllAncestorSubdevices(dd as IDiagDeviceHolder))
                {
                    if (!CreateDeviceAndChildFrames(vo, vt, device, fatherX, true, false, ref maxHeight, ref bLocalLineBreaks))
                        return false;
                }
            }

            if (!bChild)
            {
                if (bLocalLineBreaks)
                {
                    // m_CurX is set to m_PLCX, and the caller's loop adds one spacing after this
                    // returns.
                    m_CurX = m_PLCX;
                    m_CurY += maxHeight + m_Settings.Spacing;
                    bLocalLineBreaks = false;
                }
            }

            return true;
        }

        /// <summary>
        /// Collects every descendant breadth first, using the growing list as its own queue. E.g. A
        /// with children B (holding D) and C gives B, C, D.
        /// </summary>
        IEnumerable<IDiagDevice> AllAncestorSubdevices(IDiagDeviceHolder ddh)
        {
            List<IDiagDevice> lstAncestors = new List<IDiagDevice>(ddh.SubDevices);

            for (int i = 0; i < lstAncestors.Count; i++)
            {
                if (lstAncestors[i] is IDiagDeviceHolder)
                    lstAncestors.AddRange((lstAncestors[i] as IDiagDeviceHolder).SubDevices);
            }

            return lstAncestors;
        }

        /// <summary>
        /// Passes connector segments to VH.CreateLine. With Spacing 20, s4 is 5 and s34 is 15.
        /// Nothing is passed when the end lies above the start.
        /// </summary>
        void DrawConnection(VisuTemplates vt, IVisualObject vo, int xs, int ys, int xe, int ye, int maxX)
        {
            int sp = m_Settings.Spacing;
            int s4 = sp / 4;
            int s34 = 3 * sp / 4;
            if (ys < ye)
            {
                // The target is on a lower row and not to the right of the start. The route goes
                // up s4, right past maxX, down to s34 above the target row, left to m_PLCX + s34,
                // down to s4 above the target, across to xe, and down into it.
                if (xs >= xe)
                {
                    VH.CreateLine(vt, vo, xs, ys, xs, ys - s4);
                    VH.CreateLine(vt, vo, xs, ys - s4, maxX + s4, ys - s4);
                    VH.CreateLine(vt, vo, maxX + s4, ys - s4, maxX + s4, ye - s34);
                    VH.CreateLine(vt, vo, maxX + s4, ye - s34, m_PLCX + s34, ye - s34);
                    VH.CreateLine(vt, vo, m_PLCX + s34, ye - s34, m_PLCX + s34, ye - s4);
                    VH.CreateLine(vt, vo, m_PLCX + s34, ye - s4, xe, ye - s4);
                    VH.CreateLine(vt, vo, xe, ye - s4, xe, ye);
                }
                else
                {
                    // The target is lower and to the right, so the route goes down to s4 above it,
                    // across, and down.
                    VH.CreateLine(vt, vo, xs, ys, xs, ye - s4);
                    VH.CreateLine(vt, vo, xs, ye - s4, xe, ye - s4);
                    VH.CreateLine(vt, vo, xe, ye - s4, xe, ye);
                }
            }
            else if (ys == ye)
            {
                // On the same row the route is a small arch s4 above both points.
                VH.CreateLine(vt, vo, xs, ys, xs, ys - s4);
                VH.CreateLine(vt, vo, xs, ys - s4, xe, ye - s4);
                VH.CreateLine(vt, vo, xe, ye - s4, xe, ye);
            }
        }

        /// <summary>
        /// Adds an optional details frame inset by one spacing, then the main frame over rect, both
        /// bound to the global array element for the device, e.g. FBArrayNumber 3 gives
        /// STR_GLOBAL_ARRAY + "[3]". The result reflects only the main frame; if the details
        /// binding fails, that is ignored.
        /// </summary>
        bool CreateDeviceDiagFrame(IVisualObject vo, IVisualObject voTemp, IVisualObject voDetailsTemp, IDiagDevice ddev, Rectangle rect)
        {
            IFrameCreator2 fcDetails;
            IVisualElem15 veDetails;

            if (voDetailsTemp != null)
            {
                fcDetails = VH.CreateFrameCreator(m_ddgArgs, new Rectangle(rect.X + m_Settings.Spacing, rect.Y + m_Settings.Spacing, voDetailsTemp.Size.Width, voDetailsTemp.Size.Height));
                if (VH.SetFrameContainedVisu(m_ddgArgs, fcDetails, voDetailsTemp, VH.VISUINTERFACE_DDI, Generator.STR_GLOBAL_ARRAY + "[" + ddev.FBArrayNumber.ToString() + "]"))
                {
                    veDetails = fcDetails.CreateVisualElement(VH.MakeVisuElementNameUnique(ddev.Device.MetaObject.Name + "_Details", vo)) as IVisualElem15;
                    // Each element gets the page's guid as owner, a fresh identification and an id
                    // from VH.GetVisualElemId before it is added.
                    veDetails.OwningObjectGuid = vo.MetaObject.ObjectGuid;
                    veDetails.Identification = Guid.NewGuid();
                    (veDetails as IVisualElem6).Id = VH.GetVisualElemId(vo);
                    vo.VisualElemList.Add(veDetails);
                }
            }

            IFrameCreator2 fc = VH.CreateFrameCreator(m_ddgArgs, rect);
            if (VH.SetFrameContainedVisu(m_ddgArgs, fc, voTemp, VH.VISUINTERFACE_DDI, Generator.STR_GLOBAL_ARRAY + "[" + ddev.FBArrayNumber.ToString() + "]"))
            {
                IVisualElem15 ve = fc.CreateVisualElement(VH.MakeVisuElementNameUnique(ddev.Device.MetaObject.Name, vo)) as IVisualElem15;
                ve.OwningObjectGuid = vo.MetaObject.ObjectGuid;
                ve.Identification = Guid.NewGuid();
                (ve as IVisualElem6).Id = VH.GetVisualElemId(vo);
                vo.VisualElemList.Add(ve);
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Holds the template pages, loaded once by name from the settings, plus a line element
    /// creator.
    /// </summary>
    public class VisuTemplates
    {
        IVisualObject m_PlcTemp;
        IVisualObject m_BusTemp;
        IVisualObject m_StackTemp;
        IVisualObject m_ParentDevTemp;
        IVisualObject m_ChildDevTemp;
        IVisualObject m_DetailsTemp;
        IVisualElemCreator2 m_LineCreator;

        public VisuTemplates(DDGArgs args, int nProj, Guid gdApp, IGenSettings settings)
        {
            m_PlcTemp = VH.FindVisuInAppOrPool(args, nProj, gdApp, settings.PLCTemp);
            m_BusTemp = VH.FindVisuInAppOrPool(args, nProj, gdApp, settings.BusTemp);
            m_StackTemp = VH.FindVisuInAppOrPool(args, nProj, gdApp, settings.StackTemp);
            m_ParentDevTemp = VH.FindVisuInAppOrPool(args, nProj, gdApp, settings.ParentDeviceTemp);
            m_ChildDevTemp = VH.FindVisuInAppOrPool(args, nProj, gdApp, settings.ChildDeviceTemp);
            m_DetailsTemp = VH.FindVisuInAppOrPool(args, nProj, gdApp, settings.DetailsTemp);

            IVisualObject voDDGTemp = VH.FindVisuInAppOrPool(args, nProj, gdApp, settings.DDGVisuTemp);
            // The creator is built from the line element found on the DDG page template.
            m_LineCreator = args.VisuFactory.CreateInstance(VH.FindElemByName(voDDGTemp, VH.ELEM_VISULINE)) as IVisualElemCreator2;
        }

        public IVisualElem15 CreateLine(string stInstName)
        {
            return m_LineCreator.CreateVisualElement(stInstName) as IVisualElem15;
        }

        public IVisualObject DetailsTemp
        {
            get { return m_DetailsTemp; }
        }

        /// <summary>
        /// Priority is PLC, then child, then bus, stack and device bits, falling back to the child
        /// template. E.g. a type with both IBus and IDevice set gets the bus template.
        /// </summary>
        public IVisualObject GetTemp(DiagFBType type, bool bChild, bool bPLC)
        {
            if (bPLC)
                return m_PlcTemp;
            if (bChild)
                return m_ChildDevTemp;
            if ((type & DiagFBType.IBus) != 0)
                return m_BusTemp;
            if ((type & DiagFBType.IStack) != 0)
                return m_StackTemp;
            if ((type & DiagFBType.IDevice) != 0)
                return m_ParentDevTemp;
            return m_ChildDevTemp;
        }
    }

    public static class DDH
    {
        public static string CONFIG_GLOBALS = "IoConfig_Globals";
        /// <summary>
        /// NotSupported needs an exact match; the others test a single flag bit.
        /// </summary>
        public static bool IsNotSupported(IDiagDevice dev) { return dev.FBType == DiagFBType.NotSupported; }
        public static bool IsDevice(IDiagDevice dev) { return ((dev.FBType & DiagFBType.IDevice) > 0); }
        public static bool IsBus(IDiagDevice dev) { return ((dev.FBType & DiagFBType.IBus) > 0); }
        public static bool IsStack(IDiagDevice dev) { return ((dev.FBType & DiagFBType.IStack) > 0); }
    }

    public static class LMH
    {
        /// <summary>
        /// Because of the as cast, this is null if the manager does not implement
        /// ILanguageModelManager17.
        /// </summary>
        public static ILanguageModelManager17 LMM { get { return SystemInstances.LanguageModelMgr as ILanguageModelManager17; } }
    }
}
