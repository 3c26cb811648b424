/*
 * Builds an EDS file for the local EtherNet/IP adapter from the EDS file of its communication
 * module. Export parses that file twice: as editable text through EDSEditor and as a typed
 * CIPEDSFile in _eds. It merges the proxied assemblies of all modules into the adapter's
 * assemblies, prunes the connections, regenerates the File, Device, Params, Assembly and
 * Connection Manager sections and drops the Modular section. ExportEDSFile writes the result to a
 * path the user picks. InstallDevice exports to a temporary folder and installs the file in the
 * device repository; meanwhile it listens to repository events to ask once about overwriting and
 * to collect project devices that could be updated.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
using PELTELOR.ElreVia.DeviceEditorCIP.UpdateDevice;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.DeviceEditorCIP.Controls;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Commands;

namespace PELTELOR.ElreVia.DeviceEditorCIP.LocalAdapter
{
  /// <summary>
  /// Class EdsExport
  /// </summary>
  public class EdsExport
  {
    /// <summary>
    /// Creates the exporter and loads the data of the local adapter.
    /// </summary>
    /// <param name="adapterConnector">Connector of the local adapter.</param>
    /// <param name="device">The adapter device.</param>
    public EdsExport(IConnector adapterConnector, IDeviceObject device)
    {
      // When LoadData fails, _model stays null. Export then returns false with no further message,
      // and ExportEDSFile falls back to the default file name.
      _device = device;
      _model = new LocalAdapterModel();
      try
      {
        _model.LoadData(adapterConnector);
      }
      catch (Exception ex)
      {
        _model = null;
        APEnvironment.MessageService.Error(string.Format(Strings.ErrorExportEDS, ex.Message), "ErrorExportEDS", null);
      }
    }
    
    /// <summary>
    /// Updates the 'File' section of the EDSEditor.
    /// </summary>
    /// <param name="editor">EDSEditor</param>
    private void UpdateFileSection(EDSEditor editor)
    {
      // Every value goes through Section.SetEntry, which adds the closing ';'. Creation and
      // modification stamps take the same local time, written as month-day-year and 24-hour time.
      const string fileSectionName = "File";
      var dateTime = DateTime.Now;
      editor.SetSectionEntry(fileSectionName, "DescText", string.Format("\"{0} EtherNet/IP Adapter\"", Application.ProductName));
      editor.SetSectionEntry(fileSectionName, "CreateDate", dateTime.ToString("MM-dd-yyyy"));
      editor.SetSectionEntry(fileSectionName, "CreateTime", dateTime.ToString("HH:mm:ss"));
     
      editor.SetSectionEntry(fileSectionName, "ModDate", dateTime.ToString("MM-dd-yyyy"));
      editor.SetSectionEntry(fileSectionName, "ModTime", dateTime.ToString("HH:mm:ss"));
    }

    /// <summary>
    /// Updates the 'Device' section of the EdsEditor.
    /// </summary>
    /// <param name="editor">EDSEditor</param>
    private void UpdateDeviceSection(EDSEditor editor)
    {
      const string deviceSectionName = "Device";
      // Identity numbers are written as plain decimals, while vendor and product names are wrapped
      // in quotes.
      editor.SetSectionEntry(deviceSectionName, "VendCode", _model.VendorID.ToString());
      editor.SetSectionEntry(deviceSectionName, "VendName", string.Format("\"{0}\"", _model.VendorName));
      editor.SetSectionEntry(deviceSectionName, "ProdType", _model.DeviceType.ToString() );
      editor.SetSectionEntry(deviceSectionName, "ProdCode", _model.ProductCode.ToString());
      editor.SetSectionEntry(deviceSectionName, "MajRev", _model.MajorRevision.ToString());
      editor.SetSectionEntry(deviceSectionName, "MinRev", _model.MinorRevision.ToString());
      editor.SetSectionEntry(deviceSectionName, "ProdName", string.Format("\"{0}\"", _model.ProductName));
    }

    /// <summary>
    /// Updates the 'Params' section in the EdsEditor.
    /// </summary>
    /// <param name="editor">EDSEditor</param>
    private void UpdateParamSection(EDSEditor editor)
    {
      // ReplaceSection only swaps a section that already exists, so a source file without a Params
      // section gets none. The content comes from _eds after GenerateAssemblies has registered the
      // module parameters.
      const string paramsSectionName = "Params";
      var paramsSection = new Section { Name = paramsSectionName };
      paramsSection.AddContent(_eds.GetParameterSectionContent());
      editor.ReplaceSection(paramsSectionName, paramsSection);
    }

    /// <summary>
    /// Updates the 'Assembly' section in the EDSEditor.
    /// </summary>
    /// <param name="editor">EDSEditor</param>
    private void UpdateAssemblySection(EDSEditor editor)
    {
      // As with Params, nothing is added when the source file lacks this section. The content
      // reflects the assembly set left after GenerateAssemblies.
      const string assemblySectionName = "Assembly";
      var assemblySection = new Section { Name = assemblySectionName };
      assemblySection.AddContent(_eds.GetAssemblySectionContent());
      editor.ReplaceSection(assemblySectionName, assemblySection);
    }

    /// <summary>
    /// Updates the 'Connection Manager' section in the EDSEditor.
    /// </summary>
    /// <param name="editor">EDSEditor</param>
    private void UpdateConnectionManagerSection(EDSEditor editor)
    {
      // The content reflects the connections as pruned and reformatted by GenerateConnections.
      const string connectionManagerSectionName = "Connection Manager";
      var connectionManagerSection = new Section { Name = connectionManagerSectionName };
      connectionManagerSection.AddContent(_eds.ConnectionManager.GetSectionContent());
      editor.ReplaceSection(connectionManagerSectionName, connectionManagerSection);
    }

    /// <summary>
    /// 'Generates' the assemblies based on the initial data from the assembly sections.
    /// </summary>
    private void GenerateAssemblies()
    {
      //Setup Generic Adapter Connector
      var adapterAssemblies = new List<CIPAssembly>();      

      // Only ProxiedAssem entries of each module's EDS data are taken. Each one is cloned, and its
      // parameters are rebuilt through the AssemblyParameter copy constructor, so help texts are
      // set on the copies only.
      foreach (var module in _model.GetModules())
      {
        var moduleProxiedConfigs = from item in module.EDSFile.Assemblies where item.Value.Type == AssemblyType.ProxiedAssem select item.Value;
        var moduleAssems = new List<CIPAssembly>();

        foreach (var assem in moduleProxiedConfigs)
        {
          var newAssem = assem.Clone() as CIPAssembly;
          var newParameters = new List<AssemblyParameter>();

          var resAssem = _eds.ResolveModuleAssembly(assem);
          // The channel type of the resolved adapter assembly decides which host parameter key
          // range is searched for help texts.
          var channelType = _eds.GetAssemblyChannelType(resAssem);

          foreach (var param in assem.AssemblyParameters)
          {
            var newParam = new AssemblyParameter(param);

            if (string.IsNullOrEmpty(newParam.stHelpString))
            {
              // A parameter without help text takes the description of the matching host
              // parameter. Input channels use 10000 plus the parameter's position and output
              // channels use 20000 plus it, so the third parameter of an input assembly looks up
              // key 10002. Any other channel type keeps key 0. If there is no description, the
              // module's device name is used.
              long paramKey = 0;
              if (channelType == ChannelType.Input)
              {
                paramKey = 10000 + assem.AssemblyParameters.IndexOf(param);
              }
              else if (channelType == ChannelType.Output)
              {
                paramKey = 20000 + assem.AssemblyParameters.IndexOf(param);
              }
              var epPara = module.Connector.HostParameterSet.GetParameter(paramKey);
              if (epPara != null && !string.IsNullOrWhiteSpace(epPara.Description))
              {
                newParam.stHelpString = epPara.Description;
              }
              else
              {
                newParam.stHelpString = module.DeviceName;
              }
            }
            newParameters.Add(newParam);
          }
          newAssem.AssemblyParameters = newParameters;
          moduleAssems.Add(newAssem);
        }
        adapterAssemblies.AddRange(moduleAssems);
      }

      //Use one assembly per instance number
      foreach (var group in adapterAssemblies.GroupBy(assem => assem.AssemblyInstance))
      {
        // Module assemblies sharing an AssemblyInstance are merged into one adapter assembly. The
        // parameters of all of them are concatenated in module order.
        if (group.Key != null)//if group.key == null - no assembly instance given -> ignore
        {
          CIPAssembly resAssem = null;
          var newParameters = new List<AssemblyParameter>();
          foreach (var assem in group)
          {
            if (resAssem == null)
            {
              // The adapter assembly is resolved from the first assembly of the group only.
              resAssem = _eds.ResolveModuleAssembly(assem);
            }
            newParameters.AddRange(assem.AssemblyParameters);
          }

          //Add the parameters
          foreach (var newParam in newParameters)
          {
            // Generic parameters are not registered. Every other parameter gets the next free
            // parameter instance number and is stored under its lower-case key.
            if (!newParam.IsGenericParameter)
            {
              newParam.ParameterInstance = _eds.GetNextFreeParamInstanceNumber();
              _eds.Parameters.Add(newParam.ParamKey.ToLowerInvariant(), newParam);
            }
          }
          // If no adapter assembly resolves, the parameters stay registered in _eds.Parameters but
          // no assembly carries them.
          if (resAssem != null)
            resAssem.SetAssemblyParameters(newParameters);
        }
      }

      //Remove unused assemblies
      _eds.Assemblies = _eds.Assemblies.Where(assem => 
        assem.Value.Type == AssemblyType.Assem && assem.Value.Size > 0).ToDictionary(item => item.Key, item => item.Value);


      //Update connections with new assembly data
      _eds.ConnectionManager.Connections.ForEach(connection => connection.UpdateDataFromEds());
    }

    /// <summary>
    /// The function that is called when exporting the EDS file for the local CIP adapter.
    /// </summary>
    internal void ExportEDSFile()
    {
      using (var dialog = new SaveFileDialog())
      {
        dialog.DefaultExt = ".eds";
        dialog.Filter = "EtherNet/IP eds files (*.eds)|*.eds";
        // Used when the model failed to load or has no product name.
        dialog.FileName = "EnipAdapter";
        if (!string.IsNullOrEmpty(_model?.ProductName))
        {
          // Each character not allowed in a file name becomes '_', so "Adapter:X" is proposed as
          // "Adapter_X".
          dialog.FileName = string.Join("_", _model.ProductName.Split(Path.GetInvalidFileNameChars()));
        }

        if (dialog.ShowDialog(APEnvironment.FrameForm) == DialogResult.OK)
        {
          var lo = APEnvironment.Engine.StartLengthyOperation();
          try
          {
            lo.NextTask(Strings.ExportEDSLengthyOperationName, -1, string.Empty);
            // Export shows its own error messages and returns false on failure; this catch covers
            // exceptions raised outside it.
            Export(dialog.FileName);
          }
          catch (Exception ex)
          {
            APEnvironment.MessageService.Error(string.Format(Strings.ErrorExportEDS, ex.Message), "ErrorExportEDS", null);
          }
          finally
          {
            lo.Finish();
          }
        }
      }
    }

    /// <summary>
    /// The function that is called when installing the EDS file for the local CIP adapter.
    /// </summary>
    internal void InstallDevice()
    {
      // Resetting the flags makes OnDeviceDescriptionUpdating ask once per install, and the fresh
      // list collects update candidates for this install only.
      _bOverwritePromptShown = false;
      _bCancel = false;
      string ex = string.Empty, path = string.Empty;
      _updateInfos = new LList<UpdateInformation>();
      try
      {
        // The handlers are attached before installing so that events raised during
        // DeviceRepositoryHelper.InstallDevice reach them. The finally block detaches them again.
        APEnvironment.DeviceRepository.DescriptionUpdating += OnDeviceDescriptionUpdating;
        ((IDeviceRepository3)APEnvironment.DeviceRepository).DescriptionInstalled += OnDeviceDescriptionInstalledOrUpdated;
        ((IDeviceRepository3)APEnvironment.DeviceRepository).DescriptionUpdated += OnDeviceDescriptionInstalledOrUpdated;

        var edsFileName = _model.ProductName;
        if (!string.IsNullOrEmpty(edsFileName))
        {
          edsFileName = string.Join("_", edsFileName.Split(Path.GetInvalidFileNameChars()));
        }

        // ex holds the path of a temporary folder keyed by the device's object guid. The finally
        // block deletes it recursively.
        ex = APEnvironment.Engine.TemporaryFileService.GetTempFolder(_device.MetaObject.ObjectGuid.ToString());
        path = Path.Combine(ex, edsFileName + ".eds");

        // The file is installed only if the export succeeded. A cancelled overwrite still lets the
        // code reach the update dialog, with whatever candidates were collected.
        if (Export(path))
        {
          DeviceRepositoryHelper.InstallDevice(path);
        }
        // Candidates come from OnDeviceDescriptionInstalledOrUpdated. The form lets the user pick
        // which ones to update.
        if (_updateInfos.Count > 0)
        {
          using (var form = new UpdateDeviceForm())
          {
            form.UpdateInfo = _updateInfos;
            form.StartPosition = FormStartPosition.CenterParent;
            if (form.ShowDialog(APEnvironment.FrameForm) == DialogResult.OK && form.UpdateInfo.Count > 0)
            {
              IProgressCallback lo = null;
              try
              {
                lo = APEnvironment.Engine.StartLengthyOperation();
                foreach (var item in form.UpdateInfo)
                {
                  if (item.UpdateDevice)
                  {
                    // Items without UpdateDevice are skipped, and so is every item when no replace
                    // command can be created. Arguments are project handle, target type, id,
                    // version and object guid. A failing replacement is ignored and the loop goes
                    // on.
                    var command = APEnvironment.TryCreateReplaceDeviceCmd();
                    if (command != null)
                    {
                      try
                      {
                        string[] args =
                        {
                            item.DeviceStub.ProjectHandle.ToString(), item.DestinationDevDesc.Type.ToString(), item.DestinationDevDesc.Id,
                            item.DestinationDevDesc.Version, item.DeviceStub.ObjectGuid.ToString()
                        };
                        command.ExecuteBatch(args);
                      }
                      catch { }
                    }
                  }
                }
              }
              finally
              {
                if (lo != null)
                {
                  lo.Finish();
                }
              }
            }
          }
        }


        return;
      }
      catch { return; }
      finally
      {
        // Detaching runs on every exit path, including the bare catch that ends the install
        // silently on any exception.
        APEnvironment.DeviceRepository.DescriptionUpdating -= OnDeviceDescriptionUpdating;
        ((IDeviceRepository3)APEnvironment.DeviceRepository).DescriptionInstalled -= OnDeviceDescriptionInstalledOrUpdated;
        ((IDeviceRepository3)APEnvironment.DeviceRepository).DescriptionUpdated -= OnDeviceDescriptionInstalledOrUpdated;
        if (!string.IsNullOrEmpty(ex) && Directory.Exists(ex))
        {
          Directory.Delete(ex, true);
        }
      }
    }

    /// <summary>
    /// Clean-ups and groups up the connections from the eds file.
    /// </summary>
    private void GenerateConnections()
    {
      // Owner connections need data from originator to target, and listen-only or input-only
      // connections need target-to-originator data. A connection without that assembly, or with an
      // assembly of size 0, is removed. Other application types are kept.
      _eds.ConnectionManager.Connections.RemoveAll(con =>
      {
        switch (con.EDSConnectionApplicationType)
        {
        case ApplicationType.EXCLUSIVEOWNER:
        case ApplicationType.REDUNDANTOWNER:
          return con.ConsumingAssembly == null || con.ConsumingAssembly.Size == 0;
        case ApplicationType.LISTENONLY:
        case ApplicationType.INPUTONLY:
          return con.ProducingAssembly == null || con.ProducingAssembly.Size == 0;
        }
        return false;
      });

      foreach (var connection in _eds.ConnectionManager.Connections)
      {
        // The format refers to the consuming assembly only when its key still resolves in _eds, so
        // assemblies pruned by GenerateAssemblies leave an empty format.
        if (connection.ConsumingAssembly != null && connection.ConsumingAssembly.AssemblyKey != null &&
            _eds.GetAssembly(connection.ConsumingAssembly.AssemblyKey) != null && connection.ConsumingAssembly.Size > 0)
        {
          connection.stOTFormat = connection.ConsumingAssembly?.AssemblyKey ?? string.Empty;
        }
        else
        {
          connection.stOTFormat = string.Empty;
        }
        if (!string.IsNullOrEmpty(connection.stOTFormat))
        {
          // With a format key, the explicit size is marked not valid and set to 0. Without one, a
          // valid size of 0 is declared instead.
          connection.bOTSizeValid = false;
          connection.uiOTSize = 0;
        }
        else
        {
          connection.bOTSizeValid = true;
          connection.uiOTSize = 0;
        }

        if (connection.ProducingAssembly != null && connection.ProducingAssembly.AssemblyKey != null &&
            _eds.GetAssembly(connection.ProducingAssembly.AssemblyKey) != null && connection.ProducingAssembly.Size > 0)
        {
          connection.stTOFormat = connection.ProducingAssembly?.AssemblyKey ?? string.Empty;
        }
        else
        {
          connection.stTOFormat = string.Empty;
        }

        if (!string.IsNullOrEmpty(connection.stTOFormat))
        {
          connection.bTOSizeValid = false;
          connection.uiTOSize = 0;
        }
        else
        {
          connection.bTOSizeValid = true;
          connection.uiTOSize = 0;
        }

        // Config assemblies of size 0 are dropped together with their size fields.
        if (connection.targetConfigAssembly != null && connection.targetConfigAssembly.Size == 0)
        {
          connection.targetConfigAssembly = null;
          connection.uiTargetConfigSize = 0;
        }

        if (connection.proxyConfigAssembly != null && connection.proxyConfigAssembly.Size == 0)
        {
          connection.proxyConfigAssembly = null;
          connection.uiProxyConfigSize = 0;
        }

        // A connection that fails the size check aborts the whole export. Export catches the
        // exception and shows the message, and no file is written.
        if (!connection.CheckConnectionSizes())
        {
          int otsize = connection.ConsumingAssembly != null ? connection.ConsumingAssembly.Size : (int)connection.uiOTSize;
          int tosize = connection.ProducingAssembly != null ? connection.ProducingAssembly.Size : (int)connection.uiTOSize;
          var msg = string.Format(Strings.ErrorMaximalIOSizeExceeded, connection.stConnectionName,
            tosize, 509, otsize, 505);

          throw new Exception(msg);
        }
      }
    }

    /// <summary>
    /// The function that does the actual export according to the settings made by the user.
    /// </summary>
    /// <param name="FileName">Path and name of the export file.</param>
    /// <returns>Returns true if the file was created successfully, else false.</returns>
    public bool Export(string FileName)
    {
      // Both the editor and _eds read the same source file. The editor keeps the text of sections
      // that are not regenerated, and _eds supplies the typed data used to regenerate the rest.
      var retVal = false;
      if (_model != null)
      {
        _model.GetModules();
        if (_model.CommunicationModule?.EDSFile?.HasEDSFile == true)
        {
          try
          {
            var editor = new EDSEditor(_model.CommunicationModule.EDSFile.FilePath);
            _eds = new CIPEDSFile(_model.CommunicationModule.EDSFile.FilePath);
            // Order matters: assemblies are generated before connections are checked against them,
            // and sections are rendered only after both steps.
            GenerateAssemblies();
            GenerateConnections();

            UpdateFileSection(editor);
            UpdateDeviceSection(editor);
            UpdateParamSection(editor);
            UpdateAssemblySection(editor);
            UpdateConnectionManagerSection(editor);

            // No Modular section is written, even when the source file has one.
            editor.RemoveSection("Modular");

            // Write reports failure through its return value, which becomes the result of the
            // export.
            retVal = editor.Write(FileName);
          }
          catch (Exception ex)
          {
            // Any parsing, generation or size-check failure ends here, leaving retVal false.
            APEnvironment.MessageService.Error(string.Format(Strings.ErrorExportEDS, ex.Message), "ErrorExportEDS", null);
          }
        }
        else
        {
          // The model loaded, but the communication module has no EDS file to start from.
          APEnvironment.MessageService.Error(Strings.ExportEDSDevdescMissing, "ExportEDSDevdescMissing", null);
        }
      }
      return retVal;
    }

    /// <summary>
    /// OnDeviceDescriptionInstalledOrUpdated
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">DeviceRepositoryEventArgs</param>
    private void OnDeviceDescriptionInstalledOrUpdated(object sender, DeviceRepositoryEventArgs e)
    {
      // Looks for project devices, among the remote adapter buffer's guids, whose description
      // matches the one just installed or updated, and records them as update candidates.
      foreach (var guid in APEnvironment.ENIPAdapterNotification.ENIPRemoteAdapterBuffer.DeviceGuids)
      {
        int handle = 0;
        if (_device != null)
        {
          // Without a device, project handle 0 is used for the lookup.
          handle = _device.MetaObject.ProjectHandle;
        }

        var stub = APEnvironment.ObjectMgr.GetMetaObjectStub(handle, guid);
        if (stub != null)
        {
          var property = stub.Properties.First(prop => prop is IDeviceProperty) as IDeviceProperty;
          // Only type and id are compared, not version, so a device with any version of this
          // description becomes a candidate.
          if (property != null &&
              property.DeviceIdentification.Type == e.DeviceIdentification.Type &&
              property.DeviceIdentification.Id == e.DeviceIdentification.Id)
          {
            _updateInfos?.Add(new UpdateInformation(stub, property.DeviceIdentification, e.DeviceIdentification));
          }
        }
      }
    }

    /// <summary>
    /// Called when a device description is about to be updated.
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">DeviceRepositoryCancelEventArgs</param>
    private void OnDeviceDescriptionUpdating(object sender, DeviceRepositoryCancelEventArgs e)
    {
      // The message identifies the description by vendor, product code and revision of the loaded
      // model.
      var message = string.Format(Strings.EdsOverwriteError, _model.VendorID, _model.ProductCode, 
        _model.MajorRevision, _model.MinorRevision);
      
      // The prompt appears only for the first updating event of an install. A "No" sets _bCancel,
      // which cancels every later updating event of the same install as well.
      if (!_bOverwritePromptShown)
      {
        var result = APEnvironment.MessageService.Prompt(message, PromptChoice.YesNo, PromptResult.No, Strings.EdsOverwriteError);
        if (result == PromptResult.No)
        {
          _bCancel = true;
        }
        _bOverwritePromptShown = true;
      }

      if (_bCancel)
      {
        e.Cancel(new Exception());
      }
    }

    #region Private variables
    private bool _bCancel;
    /// <summary>
    /// Starts as true so that no prompt appears until InstallDevice resets it.
    /// </summary>
    private bool _bOverwritePromptShown = true;
    private LocalAdapterModel _model;
    private CIPEDSFile _eds;
    private IDeviceObject _device;
    /// <summary>
    /// Stays null until InstallDevice creates it; the event handler tolerates null.
    /// </summary>
    private LList<UpdateInformation> _updateInfos;
    #endregion
  }
}
