using System.Linq;
using System.Management;
using System.Security.AccessControl;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    [ManagementType(Namespace = "root\\CIMV2")]
    public class Win32_SecurityDescriptor : ManagementEntity
    {
        public Win32_SecurityDescriptor()
        {
        }

        public Win32_SecurityDescriptor(ManagementBaseObject managementObject) : base(managementObject)
        {
        }

        public ulong TimeCreated => (ulong)DataItem["TIME_CREATED"];

        public ControlFlags ControlFlags
        {
            get => (ControlFlags)(uint)DataItem["ControlFlags"];
            set => DataItem["ControlFlags"] = (uint)value;
        }

        /// <summary>
        /// The setter stores the wrappers' objects back, so the array order is the ACE order
        /// written.
        /// </summary>
        public Win32_ACE[] DACL
        {
            get
            {
                return ((ManagementBaseObject[])DataItem["DACL"])
                    .Select(ace => new Win32_ACE(ace)).ToArray();
            }
            set
            {
                DataItem["DACL"] = value.Select(ace => ace.DataItem).ToArray();
            }
        }

        /// <summary>
        /// Group and Owner build a new wrapper on every read.
        /// </summary>
        public Win32_Trustee Group => new Win32_Trustee((ManagementBaseObject)DataItem["Group"]);

        public Win32_Trustee Owner => new Win32_Trustee((ManagementBaseObject)DataItem["Owner"]);

        /// <summary>
        /// SACL can be read but not set here.
        /// </summary>
        public Win32_ACE[] SACL
        {
            get
            {
                return ((ManagementBaseObject[])DataItem["SACL"])
                    .Select(ace => new Win32_ACE(ace)).ToArray();
            }
        }
    }
}
