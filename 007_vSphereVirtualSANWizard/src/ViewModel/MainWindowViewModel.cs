/*
 * Holds the main window's bindable state for enabling controls during a deployment. UiEnabled,
 * LoadSaveEnabled and DeployEnabled are computed from their own stored flag together with
 * DeployInProgress and the app's IsWizardMode. Setting DeployInProgress therefore raises change
 * notifications for all three.
 */
using EvveVex.SmartDeployment.Clients.Common.WpfHelper;
using DiscUtils;
using System.Management.Automation;
using System.Windows;
using System.Xml.Serialization;

namespace vSphereVirtualSANWizard.ViewModel
{
    public class MainWindowViewModel : BindableBase
    {
        private bool _uiEnabled = true;

        public bool UiEnabled
        {
            get
            {
                // Outside wizard mode this is false whatever the stored flag says. Through it,
                // LoadSaveEnabled and DeployEnabled are false too.
                return _uiEnabled && !_deployInProgress && OblaVio.App.IsWizardMode;
            }
            set
            {
                _uiEnabled = value;
                RaisePropertyChanged("UiEnabled");
            }
        }

        private bool _loadSaveEnabled = true;

        public bool LoadSaveEnabled
        {
            get
            {
                // True only when the stored flag is set, UiEnabled holds and no deployment is
                // running.
                return _loadSaveEnabled && !_deployInProgress && UiEnabled;
            }
            set
            {
                _loadSaveEnabled = value;
                RaisePropertyChanged("LoadSaveEnabled");
            }
        }

        /// <summary>
        /// Starts with the text from the resource file; the setter can replace it.
        /// </summary>
        private string _deployButtonContent = Properties.Resources.DeployElementContent;

        public string DeployButtonContent
        {
            get
            {
                return _deployButtonContent;
            }
            set
            {
                _deployButtonContent = value;
                RaisePropertyChanged("DeployButtonContent");
            }
        }

        private bool isDeployFinished = false;

        public bool DeployFinished
        {
            get
            {
                return isDeployFinished;
            }
            set
            {
                isDeployFinished = value;
                RaisePropertyChanged("DeployFinished");
            }
        }

        private bool _deployEnabled = true;

        public bool DeployEnabled
        {
            get
            {
                return _deployEnabled && !_deployInProgress && UiEnabled;
            }
            set
            {
                _deployEnabled = value;
                RaisePropertyChanged("DeployEnabled");
            }
        }

        private bool _deployInProgress = false;

        public bool DeployInProgress
        {
            get
            {
                return _deployInProgress;
            }
            // The three computed properties depend on this flag, so they are re-raised here for
            // bindings to read them again. Any new property computed from this flag needs its own
            // notification here too.
            set
            {
                _deployInProgress = value;
                RaisePropertyChanged("DeployInProgress");
                RaisePropertyChanged("DeployEnabled");
                RaisePropertyChanged("LoadSaveEnabled");
                RaisePropertyChanged("UiEnabled");
            }
        }

        private bool _downloadInProgress = false;

        public bool DownloadInProgress
        {
            get
            {
                return _downloadInProgress;
            }
            set
            {
                _downloadInProgress = value;
                RaisePropertyChanged("DownloadInProgress");
            }
        }
    }
}
