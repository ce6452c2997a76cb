/*
 * Tracks the progress of one step for data binding: a status value, an image path chosen from that
 * status, the running task's caption and start time, and free-text details, each raising
 * PropertyChanged when set. SetStatus is the usual entry point, and moving to any state other than
 * Running clears the task fields. SetCurrentTask fills those fields from an operation action. The
 * status setter reacts only to a real change, and each change selects the image again.
 */
using EvveVex.SmartDeployment.Engine.Model;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Represents the current status of the a particular step/actions
    /// </summary>
    public class StepStatusViewModel : INotifyPropertyChanged
    {
        private StepStatus _status;
        private string _statusImage;
        private string _currentTask;
        private string _taskStartTime;
        private string _details;
             
        public event PropertyChangedEventHandler PropertyChanged;
         
        /// <summary>
        /// The current status of the action
        /// </summary>
        public StepStatus Status
        {
            get => _status;
            set
            {
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged(nameof(Status));
                    // Keeps the bound icon in step with the status just stored.
                    SetStatusImage();
                }
            }
        }


        /// <summary>
        /// The image that reflects the current status of the action
        /// </summary>
        public string StatusImage
        {
            get => _statusImage;
            private set
            {
                _statusImage = value;
                OnPropertyChanged(nameof(StatusImage));
            }
        }


        /// <summary>
        /// The unit of work currently being processed
        /// </summary>
        public string CurrentTask
        {
            get => _currentTask;
            set
            {
                _currentTask = value;
                OnPropertyChanged(nameof(CurrentTask));
            }
        }

        /// <summary>
        /// The time the action was started 
        /// </summary>
        public string TaskStartTime
        {
            get => _taskStartTime;
            set
            {
                _taskStartTime = value;
                OnPropertyChanged(nameof(TaskStartTime));
            }
        }

        /// <summary>
        /// Additional details regarding the action status 
        /// </summary>
        public string Details
        {
            get => _details;
            set
            {
                _details = value;
                OnPropertyChanged(nameof(Details));
            }
        }

        public StepStatusViewModel()
        {
            Status = StepStatus.Pending;
            // The Status setter skips all work when the value is unchanged, so if the field
            // already holds Pending, this call is what gives a new instance its first image.
            SetStatusImage();
        }

        public void SetStatus(StepStatus status, string details = null, bool overrideDetails = true)
        {
            Status = status;

            if (overrideDetails)
                Details = details?.Replace("\n", " ");

            // For any status other than Running, the chained assignment clears TaskStartTime first
            // and then CurrentTask.
            if (status != StepStatus.Running)
                CurrentTask = TaskStartTime = null;
        }

        public void SetCurrentTask(OperationAction action)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));

            CurrentTask = action.Caption;
            // A null Started time leaves TaskStartTime null; otherwise the time is converted to
            // local time and formatted with the current culture's long time pattern.
            TaskStartTime = action.Started?.ToLocalTime().ToLongTimeString();
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void SetStatusImage()
        {
            var imageUri = (string)null;
            switch (Status)
            {
                case StepStatus.Pending:
                    imageUri = "/Resources/ico-skip18.png";
                    break;
                case StepStatus.Running:
                    imageUri = "/Resources/Run18x18.png";
                    break;
                case StepStatus.Passed:
                    imageUri = "/Resources/ok18x18.png";
                    break;
                case StepStatus.Failed:
                    imageUri = "/Resources/WarningRed18x18.png";
                    break;
                default:
                    // Any status outside the four handled values throws here. Because the Status
                    // setter calls this method after storing the new value, the setter throws too.
                    throw new ArgumentOutOfRangeException();
            }
            StatusImage = imageUri;
            OnPropertyChanged(nameof(StatusImage));
        }
    }
}
