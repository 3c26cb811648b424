/*
 * Hides and prunes parts of the host application's dialogs. It polls the active form on WinForms
 * timers and reaches into the form's private fields and named child controls. The constructor maps
 * a command guid to a tick handler and defers its hooks until all system instances exist. Command
 * executing and executed events then start and stop the shared timer around the customize command.
 * Active view changes run a second timer only while a compound visual editor is in front. On the
 * customization dialog the tick handler hides icon controls, prunes categories, hooks command
 * pruning to selection changes and then swaps itself for the add-command handler. The editor timer
 * trims frame selection trees and input configuration actions, with lookups wrapped in empty catch
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Controls.Collections;
using PELTELOR.ElreVia.VisualEditor;
using Lorvolin.GMProgrammer.GMCommon;
using Lorvolin.GMProgrammer.GMCommon.Properties;

namespace Lorvolin.GMProgrammer.GMCustomizationDialog
{
    [TypeGuid("{41118FE8-02DB-45AF-9706-985449A4F56F}")]
    [SystemInterface("GMCustomizationDialog")]
    public class GMCustomizationDialog
    {
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handlers can read
        /// Form.ActiveForm and change controls. Which handler is attached to Tick changes while the
        /// customization dialog is handled.
        /// </summary>
        private Timer timer = new Timer();
        /// <summary>
        /// Started and stopped only by Frame_ActiveViewChanged, independent of the command timer.
        /// </summary>
        private Timer visuTimer = new Timer();
        private Dictionary<Guid, EventHandler> customCmdDialog = new Dictionary<Guid, EventHandler>();

        public GMCustomizationDialog()
        {
            // Replaces the field's initial empty dictionary. Only keys in this map make
            // OnCommandExecuting and OnCommandExecuted act, so adding an entry adds polling for
            // another command.
            customCmdDialog = new Dictionary<Guid, EventHandler>
            {
                { GMProgrammerGuidDefine.CUSTOMIZECOMMAND, GetCustomizationDialogForm }
            };
            // Hooks into the command manager and engine UI are made when this event fires, not in
            // the constructor.
            ComponentManager.Singleton.AllSystemInstancesCreated += ComponentManager_AllSystemInstancesCreated;
        }

        private void ComponentManager_AllSystemInstancesCreated(object sender, EventArgs e)
        {
            // If the command manager is not an ICommandManager3, no executing or executed events
            // are hooked, and the customization dialog is never modified.
            if (SystemInstances.Engine.CommandManager is ICommandManager3 comMgr)
            {
                comMgr.CommandExecuting += new EventHandler<CommandExecutingEventArgs>(OnCommandExecuting);
                comMgr.CommandExecuted += new EventHandler<CommandExecutedEventArgs>(OnCommandExecuted);
            }

            // OnUIReady removes itself on its first call, so the frame hook is added once.
            SystemInstances.Engine.UIReady += OnUIReady;
        }

        private void OnCommandExecuting(object sender, CommandExecutingEventArgs e)
        {
            if (customCmdDialog.ContainsKey(e.CommandGuid))
            {
                // Polling every 250 ms lets the handler find the dialog after it appears, because
                // Tick keeps firing while a modal dialog pumps messages.
                timer.Interval = 250;
                timer.Tick += customCmdDialog[e.CommandGuid];
                timer.Enabled = true;
            } 
        }

        private void OnCommandExecuted(object sender, CommandExecutedEventArgs e)
        {
            // Stops the timer and detaches the mapped handler once the command has finished.
            if (customCmdDialog.ContainsKey(e.CommandGuid))
            {
                timer.Enabled = false;
                timer.Tick -= customCmdDialog[e.CommandGuid];
                timer.Stop();
            }
        }

        private void OnUIReady()
        {
            SystemInstances.Engine.UIReady -= OnUIReady;
            if (SystemInstances.Engine.Frame is IFrame18 frame)
            {
                frame.ActiveViewChanged += Frame_ActiveViewChanged;
            }
        }

        private void Frame_ActiveViewChanged(object sender, EventArgs e)
        {
            if (SystemInstances.Engine.Frame.EditorViewInFront is ICompoundVisualEditor)
            {
                // The Enabled check prevents subscribing GetFormInVisualEditor twice, which would
                // run it twice per tick.
                if (!visuTimer.Enabled)
                {
                    visuTimer.Interval = 250;
                    visuTimer.Tick += GetFormInVisualEditor;
                    visuTimer.Enabled = true;
                }
            }
            else
            {
                // Removing a handler that is not attached does nothing, so this branch is harmless
                // when the timer was never started.
                visuTimer.Enabled = false;
                visuTimer.Tick -= GetFormInVisualEditor;
                visuTimer.Stop();
            }
        }


        private void GetCustomizationDialogForm(object sender, EventArgs e)
        {
            Form form = Form.ActiveForm;
            // The match is a substring test on the form's full type name, so any type name
            // containing this text qualifies.
            if (form != null && form.GetType().ToString().Contains("PELTELOR.ElreVia.Frame.CustomizationDialog2"))
            {
                try
                {
                    System.Type type = form.GetType();
                    // Every private instance field of the dialog is scanned and matched by name.
                    FieldInfo[] infos = type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);                   
                    foreach (FieldInfo fi in infos)
                    {
                        // The keyboard panel and the command icon panel both go through
                        // CustomizeCommandPanel. The continue skips the hide and relabel checks
                        // for them.
                        if (fi.Name.Equals("_keyboardCommandPanel") || fi.Name.Equals("_cmdIconCommandPanel2"))
                        {
                            object commandPanel = fi.GetValue(form);
                            CustomizeCommandPanel(commandPanel);
                            continue;
                        }
                        if (fi.Name.Equals("_cmdIconLargeIconAssignButton") || fi.Name.Equals("_cmdIconLargeIconRemoveButton") || fi.Name.Equals("_cmdIconLargeIconLabel") || fi.Name.Equals("label5"))
                        {
                            object obj = fi.GetValue(form);
                            Control control = obj as Control;
                            // A null or non-Control value throws here, and the catch ends the scan
                            // of the remaining fields.
                            control.Visible = false;
                        }
                        if (fi.Name.Equals("label4"))
                        {
                            object obj = fi.GetValue(form);
                            Label label = obj as Label;
                            label.Text = Resources.CmdIconSmallIconLabel;
                        }
                    }
                }
                catch { }
                finally
                {
                    // The finally runs whenever the dialog matched, even after an exception, so
                    // this handler runs once. Later ticks poll for the add-command dialog instead.
                    timer.Tick -= GetCustomizationDialogForm;
                    timer.Tick += GetAddCommandDialog;
                }
            }
        }

        private void GetFormInVisualEditor(object sender, EventArgs e)
        {
            Form form = Form.ActiveForm;
            // The frame selection editor needs an exact type name, while the input configuration
            // editor below matches by prefix.
            if (form != null && form.GetType().ToString().Equals("PELTELOR.ElreVia.VisualEditor.Frameselection.FrameSelectionEditor"))
            {
                try
                {
                    // The Controls indexer returns null for a missing name. A broken path in the
                    // chained lookups throws, and the outer catch swallows it, leaving the form
                    // unchanged.
                    if (form.Controls["_splitContainer"] is SplitContainer container
                        && container.Panel1.Controls["_available"].Controls["_tab"] is TabControl tabControl)
                    {
                        // These filter controls are hidden again on every tick while the editor is
                        // active.
                        tabControl.Controls["_tabVisu"].Controls["_byVisu"].Controls["_filter"].Visible = false;
                        tabControl.Controls["_tabVisu"].Controls["_byVisu"].Controls["_deleteFilter"].Visible = false;
                        tabControl.Controls["_tabInstOrType"].Controls["_byTypeInstance"].Controls["_filterPanel"].Visible = false;
                        tabControl.Controls["_tabInstOrType"].Controls["_byTypeInstance"].Controls["_deleteFilter"].Visible = false;

                        // Tab index 0 selects the visualization tree, and any other index falls
                        // through to the type/instance tree. Only the VisuNavigatorControl lookup
                        // is null-guarded.
                        if (tabControl.SelectedIndex == 0
                            && tabControl.Controls["_tabVisu"].Controls["_byVisu"].Controls["_availablePanel"].Controls["VisuNavigatorControl"]?.Controls["_ttv"] is TreeTableView visuTree)
                        {
                            RemoveVisuTtvNode(visuTree);
                        }
                        else if (tabControl.Controls["_tabInstOrType"].Controls["_byTypeInstance"].Controls["_availablePanel"].Controls["VisuNavigatorControl"]?.Controls["_ttv"] is TreeTableView typeTree)
                        {
                            RemoveVisuTtvNode(typeTree);
                        }
                    }
                }
                catch { }
            }
            else if (form != null && form.GetType().ToString().StartsWith("PELTELOR.ElreVia.VisualElem.InputConfigurationEditor"))
            {
                try
                {
                    // Actions are matched by localized label text from Resources, so the
                    // comparison follows the current resource strings.
                    if (form.Controls["_ttvAvailableActions"] is TreeTableView tree)
                    {
                        try
                        {
                            // Matching nodes are collected first and removed afterwards, so the
                            // Nodes collection is not changed while it is enumerated.
                            List<TreeTableViewNode> nodes = new List<TreeTableViewNode>();                   
                            foreach (TreeTableViewNode item in tree.Nodes)
                            {
                                foreach (object cellValue in item.CellValues)
                                {
                                    if (cellValue != null && cellValue is IconLabelTreeTableViewCellData cell 
                                        && (cell.Label.ToString().Equals(Resources.VisualInputConfig_ExeCmd) 
                                        || cell.Label.ToString().Equals(Resources.VisualInputConfig_SWFrame)
                                        || cell.Label.ToString().Equals(Resources.VisualInputConfig_ExeSTCode) 
                                        || cell.Label.ToString().Equals(Resources.VisualInputConfig_FileTrans)))
                                    {
                                        nodes.Add(item);
                                    }
                                }
                            }
                            // BeginUpdate defers redrawing during the removals. The finally always
                            // calls EndUpdate.
                            tree.BeginUpdate();
                            foreach (TreeTableViewNode node in nodes)
                            {                               
                                node.Remove();  
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            tree.EndUpdate();
                        }
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Runs only after GetCustomizationDialogForm has swapped it onto the timer. It looks up a
        /// single private field by name.
        /// </summary>
        private void GetAddCommandDialog(object sender, EventArgs e)
        {
            Form form = Form.ActiveForm;
            if (form != null && form.GetType().ToString().Contains("PELTELOR.ElreVia.Frame.AddCommandDialog"))
            {
                try
                {
                    System.Type type = form.GetType();
                    FieldInfo infos = type.GetField("_commandPanel", BindingFlags.NonPublic | BindingFlags.Instance);
                    if(infos != null)
                    {
                        object commandPanel = infos.GetValue(form);
                        CustomizeCommandPanel(commandPanel);
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Finds the panel's private category tree through reflection and reads its Nodes property
        /// the same way. It then removes categories named in RemoveCategoryList.
        /// </summary>
        private void CustomizeCommandPanel(object commandPanel)
        {
            try
            {
                if (commandPanel != null)
                {
                    Type panelType = commandPanel.GetType();
                    FieldInfo categoryInfo = panelType.GetField("_categoriesTreeTableView", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (categoryInfo != null)
                    {
                        List<TreeTableViewNode> removeNodes = new List<TreeTableViewNode>();
                        object category = categoryInfo.GetValue(commandPanel);
                        Type cateTtvType = category.GetType();
                        PropertyInfo nodesProperty = cateTtvType.GetProperty("Nodes");
                        object nodes = nodesProperty.GetValue(category);
                        // Each cell value is treated as a string. A cell of another type throws,
                        // and the outer catch abandons both the pruning and the event hook.
                        foreach (TreeTableViewNode item in (TreeTableViewNodeCollection)nodes)
                        {
                            foreach (string cellValue in item.CellValues)
                            {
                                if (GMCustomizationCommon.RemoveCategoryList.Contains(cellValue))
                                {
                                    // On the command icon panel, categories that have a key in
                                    // CommandIconSupported are kept.
                                    if (((Control)commandPanel).Name.Equals("_cmdIconCommandPanel2") 
                                        && GMCustomizationCommon.CommandIconSupported.ContainsKey(cellValue))
                                    {
                                        // The continue skips only this cell, so another matching
                                        // cell in the same node can still add it.
                                        continue;
                                    }
                                    removeNodes.Add(item);
                                }
                            }
                        }
                        foreach (var remove in removeNodes)
                        {
                            remove.Remove();
                        }
                    }
                    // The hook is attempted even when the category field was not found. A panel
                    // with no SelectionChanged event makes GetEvent return null, and the call
                    // throws into the catch.
                    EventInfo selectionChangedEv = panelType.GetEvent("SelectionChanged");
                    selectionChangedEv.AddEventHandler(commandPanel, new EventHandler(CommandPanelSelectionChanged));
                }
            }
            catch { }
        }
        /// <summary>
        /// Prunes the command list for the selected category. The category tree is found through
        /// the panel's child control named _categoriesTreeTableView rather than through reflection.
        /// </summary>
        private void CommandPanelSelectionChanged(object sender, EventArgs e)
        {
            TreeTableView category = null;
            Control control = sender as Control;
            if (control != null)
            {                
                category = control.Controls["_categoriesTreeTableView"] as TreeTableView;
            }
            // With a null category, the null-conditional count is null and the comparison is
            // false, so nothing happens.
            if (category?.SelectedNodes.Count > 0)
            {
                // Only the first selected node is inspected. Any of its cells naming a key in
                // RemoveCommandList selects the command labels to remove.
                foreach (string cellValue in category.SelectedNodes[0].CellValues)
                {
                    if (GMCustomizationCommon.RemoveCommandList.ContainsKey(cellValue))
                    {
                        if (control.Controls["_commandsTreeTableView"] is TreeTableView commands)
                        {
                            List<TreeTableViewNode> removeNodes = new List<TreeTableViewNode>();
                            try
                            {
                                foreach (TreeTableViewNode node in commands.Nodes)
                                {
                                    // Each cell is cast to IconLabelTreeTableViewCellData. A cell
                                    // of another type throws, and the catch skips the removal.
                                    foreach (IconLabelTreeTableViewCellData nodeValue in node.CellValues)
                                    {
                                        if (GMCustomizationCommon.RemoveCommandList[cellValue].Contains(nodeValue.Label.ToString()))
                                        {
                                            removeNodes.Add(node);
                                        }
                                    }
                                }
                                foreach (var remove in removeNodes)
                                {
                                    remove.Remove();
                                }
                                // Stops after the first matching category cell, so one selection
                                // triggers one pass of removals.
                                break;
                            }
                            catch { }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only top-level nodes whose VisuNodeData label equals the primary project's file
        /// name without extension. For example, a project path ending in Line1.project keeps nodes
        /// labeled Line1 and removes the rest.
        /// </summary>
        private void RemoveVisuTtvNode(TreeTableView tree)
        {
            try
            {
                List<TreeTableViewNode> removeNodes = new List<TreeTableViewNode>();
                foreach (TreeTableViewNode node in tree.Nodes)
                {
                    foreach (object cellValue in node.CellValues)
                    { 
                        // Cells are recognised by the exact runtime type name, and the label is
                        // read from the private field _text.
                        if (cellValue != null && cellValue.GetType().ToString().Equals("PELTELOR.ElreVia.VisualEditor.VisuNavigator.VisuNodeData"))
                        {
                            Type type = cellValue.GetType();
                            FieldInfo labelInfo = type.GetField("_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            if(labelInfo != null)
                            {
                                object label = labelInfo.GetValue(cellValue);
                                if(label != null && label is string str)
                                {
                                    // The project name is recomputed for each matching cell. If no
                                    // primary project is available, the exception is caught and no
                                    // nodes are removed.
                                    string prjName = System.IO.Path.GetFileNameWithoutExtension(SystemInstances.Engine.Projects.PrimaryProject.Path);
                                    if (!str.Equals(prjName))
                                    {
                                        removeNodes.Add(node);
                                    }
                                }
                            }
                        }
                    }
                }
                // As with the action tree, removal happens after enumeration inside BeginUpdate,
                // and EndUpdate runs in the finally.
                tree.BeginUpdate();
                foreach (var remove in removeNodes)
                {
                    remove.Remove();
                }
            }
            catch { }
            finally
            {
                tree.EndUpdate();
            }
        }
    }
}
