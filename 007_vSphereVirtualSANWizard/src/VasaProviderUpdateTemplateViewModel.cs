/*
 * Drives a screen that connects to a management node and then updates VASA providers through a
 * VasaProviderUpdateTemplateController. Both commands go through Connect, which stores connection
 * data in the controller configuration, awaits the controller's connect step and builds one server
 * row per VASA node. Update then copies the installer path and VASA password into the
 * configuration and awaits PreUpdate followed by Update. Engine action events from the same
 * controller refresh the overall status and the matching server row, but only while a command is
 * running. Changing any connection input clears the connected flag, so the next Update reconnects
 * first.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Input;
using EvveVex.Integrations.Common.Core;
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Extensions.Controllers;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.VasaProvider;
using vSphereVirtualSANWizard.ViewModel;
using Action = EvveVex.SmartDeployment.Engine.Model.Action;

namespace vSphereVirtualSANWizard
{
  public class VasaProviderUpdateTemplateViewModel : INotifyPropertyChanged
  {
    private readonly VasaProviderUpdateTemplateController _controller;
    private readonly TemplateProgressController _progressController;
    /// <summary>
    /// Rows built from the configuration's VASA nodes after a successful connect; set to null at
    /// the start of each connect attempt.
    /// </summary>
    private VasaServerViewModel[] _servers;
    private bool _commandRunning;
    /// <summary>
    /// Becomes true only after Connect succeeds; every connection-input setter resets it, so Update
    /// cannot reuse a connection made with different inputs.
    /// </summary>
    private bool _connected;
    private bool _testConnectionEnabled = true;
    private double _progressValue;
    private string _server;
    private string _userName;
    private SecureString _password;
    private bool _useDefaultCredentials;

    /// <summary>
    /// Invoked when the update operation stopped.
    /// </summary>
    public event EventHandler OnUpdateStop = (a, b) => {}; 

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Subscribes to engine and progress events, then seeds the inputs from any stored node
    /// connection; those setters leave the view model unconnected.
    /// </summary>
    public VasaProviderUpdateTemplateViewModel(VasaProviderUpdateTemplateController controller)
    {
      if (controller == null)
      {
        throw new ArgumentNullException(nameof(controller));
      }

      TestConnectionCommand = new RelayCommand(TestConnection, CanTestConnection);
      UpdateCommand = new RelayAsyncCommand(Update, CanUpdate);

      UpdateStatus = new StepStatusViewModel();

      _controller = controller;
      // These events fire for every engine action, so the handlers themselves ignore anything
      // raised while no command of this view model is running.
      _controller.EngineController.ActionCompleted += EngineController_ActionCompleted;
      _controller.EngineController.ActionStarting += EngineController_ActionStarting;

      _progressController = new TemplateProgressController(_controller);
      // The maximum is fixed at 100, and ProgressValue is taken unchanged from the progress
      // controller.
      ProgressMax = 100;
      _progressController.ProgressChanged += _progressController_ProgressChanged;

      // default values
      Server = _controller.Configuration.NodeConnection?.Host;
      // The null-conditional covers both a missing connection and a missing credential; either
      // case selects default credentials.
      if (_controller.Configuration.NodeConnection?.Credential == null)
      {
        UseDefaultCredentials = true;
      }
      else
      {
        UserName = _controller.Configuration.NodeConnection.Credential.UserName;
        Password = _controller.Configuration.NodeConnection.Credential.SecurePassword;
      }
    }

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// The connection-input setters raise no PropertyChanged; they only mark the view model as
    /// disconnected.
    /// </summary>
    public string Server
    {
      get { return _server; }
      set { _server = value; _connected = false; }
    }

    public string UserName
    {
      get { return _userName; }
      set { _userName = value; _connected = false; }
    }

    public SecureString Password
    {
      get { return _password; }
      set { _password = value; _connected = false; }
    }

    /// <summary>
    /// Must be non-empty for CanUpdate; Update converts it to a plain string for the configuration.
    /// </summary>
    public SecureString RalnezoVasaPassword { get; set; }

    public bool UseDefaultCredentials
    {
      get { return _useDefaultCredentials; }
      set { _useDefaultCredentials = value; _connected = false; }
    }

    public string InstallerPath { get; set; }

    public string[] PotentialServers { get; set; }

    public VasaServerViewModel[] Servers
    {
      get { return _servers; }
      private set
      {
        // Notifies only when a different array reference is assigned.
        if (_servers != value)
        {
          _servers = value;
          OnPropertyChanged();
        }
        
      }
    }

    /// <summary>
    /// Test Connection button enabled.
    /// </summary>
    public bool TestConnectionEnabled
    {
      get { return _testConnectionEnabled; }
      set
      {
        _testConnectionEnabled = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Command to test connection to management service.
    /// </summary>
    public ICommand TestConnectionCommand { get; private set; }

    /// <summary>
    /// Command to update VASA.
    /// </summary>
    public IAsyncCommand UpdateCommand { get; private set; }

    /// <summary>
    /// Indicates whether or not an operation is in progress.
    /// </summary>
    public bool CommandRunning
    {
      get { return _commandRunning; }
      private set
      {
        _commandRunning = value;
        OnPropertyChanged();
      }
    }

    public IDialogService DialogService { get; set; }

    public IMessageBoxService MessageBoxService { get; set; }

    public StepStatusViewModel UpdateStatus { get; }

    public double ProgressMax { get; private set; }

    public double ProgressValue
    {
      get { return _progressValue; }
      set
      {
        _progressValue = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Returns quietly when the inputs are invalid and leaves the state untouched; on a faulted
    /// connect step it throws with the combined failure text, which the calling command catches.
    /// </summary>
    private async Task Connect()
    {
      if (!CanConnect())
      {
        return;
      }

      _connected = false;
      Servers = null;

      StorableConnectionData connectionData = new StorableConnectionData
      {
        Host = this.Server
      };

      // With default credentials no Credential is set, so a later constructor run sees null and
      // selects default credentials again.
      if (!UseDefaultCredentials)
      {
        connectionData.Credential = new System.Net.NetworkCredential(UserName, Password);
      }

      _controller.Configuration.NodeConnection = connectionData;

      // Connect

      StepRunResult result = await _controller.Connect();

      if (result.IsFaulted)
      {
        Exception ex = new Exception(ConstructMessage(result));
        throw ex;
      }

      _connected = true;
      // Rows are ordered by ActiveStatus ascending; each row's host name is what the event
      // handlers match case-insensitively against an action's provider.
      Servers = _controller.Configuration.VasaNodes.OrderBy(n => n.ActiveStatus).Select(n => new VasaServerViewModel(n.Host)).ToArray();
    }

    /// <summary>
    /// Needs a server and either default credentials or a user name plus a password of length above
    /// zero; a null Password makes the lifted comparison false.
    /// </summary>
    private bool CanConnect()
    {
      // validate input
      return !string.IsNullOrEmpty(Server) && (UseDefaultCredentials || (!string.IsNullOrEmpty(UserName) && Password?.Length > 0));
    }

    /// <summary>
    /// Declared async void to fit RelayCommand; every exception is caught here, logged, shown in a
    /// box and reflected in UpdateStatus.
    /// </summary>
    private async void TestConnection()
    {
      if (!CanTestConnection()) return;

      BeginCommand();
      try
      {
        Log.LogInfo($"Connecting [Server={Server} UserName={UserName}]");

        UpdateStatus.SetStatus(StepStatus.Running, null, true);

        _progressController.Reset();
        // One command for progress purposes, the single connect step.
        _progressController.CommandCount = 1;
        await Connect();

        UpdateStatus.SetStatus(StepStatus.Passed, null, true);

        Log.LogInfo("Connected successfully");

      }
      catch (Exception ex)
      {
        Log.LogError($"Connection failed. {ex}");
        UpdateStatus.SetStatus(StepStatus.Failed, ex.Message, true);
        ShowError(ex.Message, Properties.Resources.TestConnection);
      }
      finally
      {
        EndCommand();
      }
    }

    private bool CanTestConnection()
    {
      return CanConnect() && !CommandRunning;
    }

    /// <summary>
    /// An update that cannot run still raises OnUpdateStop, so listeners learn the attempt ended
    /// either way.
    /// </summary>
    private async Task Update()
    {
      if (!CanUpdate())
      {
        OnUpdateStop(this, null);
        return;
      }

      BeginCommand();
      try
      {
        Log.LogInfo($"Updating [VASA Nodes={(_controller.Configuration.VasaNodes == null ? "" : string.Join(", ", _controller.Configuration.VasaNodes.Select(item => item.Host)))}]");

        UpdateStatus.SetStatus(StepStatus.Running, null, true);

        if (!_connected)
        {
          _progressController.Reset();
          _progressController.CommandCount = 1;
          await Connect();
        }

        // Update Configuration

        _controller.Configuration.InstallerPath = InstallerPath;
        // CanUpdate at the top already guaranteed this password is non-null and non-empty.
        _controller.Configuration.RalnezoVasaPassword = RalnezoVasaPassword.ToUnsecureString();

        // 1. Pre-Update

        _progressController.Reset();
        // Two commands for progress: PreUpdate and Update. Progress is reset here even if a
        // connect just used it.
        _progressController.CommandCount = 2;

        StepRunResult result = await _controller.PreUpdate();
        if (result.IsFaulted)
        {
          Exception ex = new Exception(ConstructMessage(result));
          throw ex;
        }

        // 2. Update

        result = await _controller.Update();
        if (result.IsFaulted)
        {
          Exception ex = new Exception(ConstructMessage(result));

          // Finds the failed action, locates its tree node in the template's step map by reference
          // equality on Data, and resolves that node's provider so only the matching server row is
          // marked failed.
          OperationAction action = result.Actions.First(a => a.Result == OperationActionResult.Failed);
          var stepAction = _controller.EngineController.Template.StepActionMap.Where(t => t.Item2.Data is OperationAction).First(a => a.Item2.Data == action);
          string provider = GetActionProvider(stepAction.Item2);
          if (!string.IsNullOrEmpty(provider))
          {
            VasaServerViewModel server = Servers.FirstOrDefault(s => string.Equals(s.HostName, provider, StringComparison.OrdinalIgnoreCase));
            server?.SetStatus(StepStatus.Failed, ex.Message, true);
          }

          throw ex;
        }

        // Update Step Status

        UpdateStatus.SetStatus(StepStatus.Passed, null, false);

        Log.LogInfo("VASA Updated successfully");

      }
      catch (Exception ex)
      {
        Log.LogError($"VASA Update failed. {ex}");
        UpdateStatus.SetStatus(StepStatus.Failed, ex.Message, true);

        // Outside wizard mode a failure is only logged and shown through UpdateStatus, with no
        // message box.
        if(OblaVio.App.IsWizardMode)
        {
          ShowError(ex.Message, Properties.Resources.Update);
        }
      }
      finally
      {
        EndCommand();
        // Raised in finally, so it fires after success and after failure alike.
        OnUpdateStop(this, null);
      }
    }

    /// <summary>
    /// Besides valid inputs and no running command, the template must not be completed yet and the
    /// VASA password must be set.
    /// </summary>
    private bool CanUpdate()
    {
      return CanConnect() && !CommandRunning && !_controller.TemplateCompleted && RalnezoVasaPassword?.Length > 0;
    }

    private void BeginCommand()
    {
      CommandRunning = true;
    }

    private void EndCommand()
    {
      CommandRunning = false;
      // Makes WPF re-query CanExecute so buttons disabled by the running command are re-enabled.
      System.Windows.Input.CommandManager.InvalidateRequerySuggested();
    }

    /// <summary>
    /// Joins one line per failed action after a fixed header. Example: caption "Install" with text
    /// details "Timed out." gives "Install: Timed out."; without text details it gives "Install:
    /// Failed." from the enum name. Trailing periods are trimmed before one is appended, so no line
    /// ends with two.
    /// </summary>
    private string ConstructMessage(StepRunResult result)
    {
      var errors = from a in result.Actions where a.Result == OperationActionResult.Failed 
                   select a.Caption + ": " + ((!string.IsNullOrEmpty(a.Details?.Text) && a.Details.Type == ActionDetailsType.Text) ? 
                    a.Details.Text : a.Result.ToString()).TrimEnd('.') + ".";

      string message = "Step execution failure.\n" + string.Join("\n", errors);

      return message;
    }

    private System.Windows.MessageBoxResult ShowMessage(string message, string caption, System.Windows.MessageBoxButton button = System.Windows.MessageBoxButton.OK)
    {
      return MessageBoxService.Show(message, caption, button, System.Windows.MessageBoxImage.Information);
    }

    private System.Windows.MessageBoxResult ShowError(string message, string caption)
    {
      return MessageBoxService.Show(message, caption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
    }

    /// <summary>
    /// Marks the operation as the current task of the overall status and, when its provider matches
    /// a server row, of that row, which is also set to Running.
    /// </summary>
    private void EngineController_ActionStarting(NTree<Action> action)
    {
      if (!CommandRunning)
      {
        return;
      }

      if (!(action.Data is OperationAction opAction))
      {
        return;
      }

      UpdateStatus.SetCurrentTask(opAction);

      string provider = GetActionProvider(action);
      if (!string.IsNullOrEmpty(provider))
      {
        VasaServerViewModel server = Servers.FirstOrDefault(s => string.Equals(s.HostName, provider, StringComparison.OrdinalIgnoreCase));
        if (server != null)
        {
          server.SetCurrentTask(opAction);
          server.SetStatus(StepStatus.Running, null, false);
        }
      }
    }

    /// <summary>
    /// Clears the overall current task, then records Passed or Failed with the action's details on
    /// the provider's row; an action without a provider or matching row changes no row.
    /// </summary>
    private void EngineController_ActionCompleted(NTree<Action> action, OperationActionResult result)
    {
      if (!CommandRunning)
      {
        return;
      }

      if (!(action.Data is OperationAction opAction))
      {
        return;
      }

      UpdateStatus.CurrentTask = null;

      string provider = GetActionProvider(action);
      if (!string.IsNullOrEmpty(provider))
      {
        VasaServerViewModel server = Servers.FirstOrDefault(s => string.Equals(s.HostName, provider, StringComparison.OrdinalIgnoreCase));
        if (server == null)
        {
          return;
        }

        ActionDetails details = (action.Data as OperationAction)?.Details;
        server.SetStatus(result == OperationActionResult.Failed ? StepStatus.Failed : StepStatus.Passed, details, result != OperationActionResult.Failed);
      }
    }

    /// <summary>
    /// The provider is identified by the parent node's Tag, compared exactly with each VASA node
    /// Id; returns that node's host, or null when there is no tag, no node list or no match.
    /// </summary>
    private string GetActionProvider(NTree<Action> action)
    {
      string id = action.Parent?.Data?.Tag;

      return !string.IsNullOrEmpty(id) ? _controller.Configuration.VasaNodes?.FirstOrDefault(t => t.Id.Equals(id))?.Host : null;
    }

    /// <summary>
    /// Copies each progress report into the bound value, which raises PropertyChanged.
    /// </summary>
    private void _progressController_ProgressChanged(double commandProgress)
    {
      ProgressValue = commandProgress;
    }

  }
}
