/*
 * Defines a standard command that starts an external tool. It reports a fixed category, name,
 * description and 16×16 icon from shared resources, is always enabled, and appears only outside
 * context menus. Batch execution ignores its arguments and launches GM.exe from the framework's
 * common folder with a fixed profile argument.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using Lorvolin.GMProgrammer.GMCommon;
using Properties = Lorvolin.GMProgrammer.GMCommon.Properties.Resources;

namespace Lorvolin.GMProgrammer.GMUserInterface
{
    [TypeGuid("{32E758FF-A5EE-4B48-A4DC-598F3FD04314}")]
    public class PanatermCommand : IStandardCommand
    {
        #region カスタム関連定義

        /// <summary>
        /// カテゴリを取得します。
        /// </summary>
        public Guid Category
        {
            get { return GMProgrammerGuidDefine.GMCATEGORY; }
        }

        #endregion

        public string Name
        {
            get { return Properties.LBL_STD_COMMAND_PANATERM; }
        }
        public string Description
        {
            get { return Properties.PANATERM_COMMAND_DESCRIPTION; }
        }
        public string ToolTipText
        {
            get { return Name; }
        }
        public Icon SmallIcon
        {
            // A new Icon is created on every access, and LargeIcon returns the same 16×16 size.
            get { return new Icon(Properties.Ico_Panaterm, new Size(16, 16)); }
        }
        public Icon LargeIcon
        {
            get { return SmallIcon; }
        }
        public bool Enabled
        {
            get { return true; }
        }
        public string[] BatchCommand
        {
            get { return GMProgrammerDefine.COMMANDPANATERM; }
        }

        public void AddedToUI()
        {
        }

        public string[] CreateBatchArguments()
        {
            return new string[0];
        }

        public void ExecuteBatch(string[] arguments)
        {
            // Process.Start returns without waiting for the tool to exit; the profile name is
            // quoted because it contains spaces.
            Process.Start(ComponentManager.Singleton.CommonFolder + "/GM.exe",
                          string.Format(" --profile=\"{0}\"", "PANATERM Lite for GM V1.6.2.0"));
        }

        public bool IsVisible(bool bContextMenu)
        {
            // Hidden in context menus and visible in every other placement.
            return bContextMenu ? false : true;
        }

        public void RemovedFromUI()
        {
        }
    }
}
