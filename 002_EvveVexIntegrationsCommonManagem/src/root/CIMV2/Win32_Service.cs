using System;
using System.Management;
using System.ServiceProcess;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    [ManagementType(Namespace = "root\\CIMV2")]
    public class Win32_Service : ManagementEntity
    {
        public Win32_Service()
        {
        }

        public Win32_Service(ManagementBaseObject managementObject) : base(managementObject)
        {
        }

        public string Name => (string)DataItem["Name"];

        public bool Started => (bool)DataItem["Started"];

        /// <summary>
        /// WMI reports "Auto" where ServiceStartMode names the value Automatic, so it is mapped
        /// first. Other values must match enum names exactly, because this Enum.Parse is
        /// case-sensitive.
        /// </summary>
        public ServiceStartMode StartMode
        {
            get
            {
                string value = (string)DataItem["StartMode"];
                if (value.Equals("Auto", StringComparison.OrdinalIgnoreCase))
                {
                    value = "Automatic";
                }
                return (ServiceStartMode)Enum.Parse(typeof(ServiceStartMode), value);
            }
        }

        /// <summary>
        /// WMI states contain spaces, such as "Stop Pending". They are parsed without spaces and
        /// case-insensitively. "Unknown" has no enum member and gives 0.
        /// </summary>
        public ServiceControllerStatus State
        {
            get
            {
                string value = (string)DataItem["State"];
                var status = (ServiceControllerStatus)0;
                if (!value.Equals("Unknown", StringComparison.OrdinalIgnoreCase))
                {
                    status = (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), value.Replace(" ", ""), true);
                }
                return status;
            }
        }

        /// <summary>
        /// Reads State, and so the WMI property, up to four times.
        /// </summary>
        public virtual bool InPendingSate =>
            State == ServiceControllerStatus.ContinuePending ||
            State == ServiceControllerStatus.PausePending ||
            State == ServiceControllerStatus.StartPending ||
            State == ServiceControllerStatus.StopPending;
    }
}
