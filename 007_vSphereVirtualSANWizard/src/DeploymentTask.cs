/*
 * Represents one row of deployment progress for data binding, with the job settings attached
 * through DeploymentJob. The index and string properties raise PropertyChanged on every set, even
 * when the value is unchanged. Completed and Valid are plain flags that notify nobody.
 */
namespace vSphereVirtualSANWizard
{
    using System;
    using System.Windows;
    using System.ComponentModel;

    public class DeploymentTask : INotifyPropertyChanged
    {
        private int mIndex;
        private String mHostname;
        private String mServer;
        private String mTask;
        private String mTime;
        private String mStatus;
        private Boolean mCompleted;
        private Boolean mValid;

        public DeploymentJob DeploymentJob { get; set; }

        public int Index
        {
            get { return mIndex; }
            set
            {
                mIndex = value;
                OnPropertyChanged("Index");
            }
        }

        public String Hostname
        {
            get { return mHostname; }
            set
            {
                mHostname = value;
                OnPropertyChanged("Hostname");
            }
        }

        public String Server
        {
            get { return mServer; }
            set
            {
                mServer = value;
                OnPropertyChanged("Server");
            }
        }

        public String Task
        {
            get { return mTask; }
            set
            {
                mTask = value;
                OnPropertyChanged("Task");
            }
        }

        public String Time
        {
            get { return mTime; }
            set
            {
                mTime = value;
                OnPropertyChanged("Time");
            }
        }

        public String Status
        {
            get { return mStatus; }
            set
            {
                mStatus = value;
                OnPropertyChanged("Status");
            }
        }

        /// <summary>
        /// Setting this raises no notification, so a bound view will not refresh when only this
        /// flag changes.
        /// </summary>
        public Boolean Completed
        {
            get { return mCompleted; }
            set { mCompleted = value; }
        }

        public Boolean Valid
        {
            get { return mValid; }
            set { mValid = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local first, so a subscriber removed on another thread between
        /// the null check and the call cannot cause a null invocation.
        /// </summary>
        protected void OnPropertyChanged(String name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Returns the same fixed text for every task, whatever its values.
        /// </summary>
        public override string ToString()
        {
            return string.Format("My ToString implementation of AnotherClass");
        }
    }
}
