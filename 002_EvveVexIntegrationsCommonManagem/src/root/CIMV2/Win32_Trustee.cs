using System.Management;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    /// <summary>
    /// Setters write into the wrapped WMI object, so changes travel with it.
    /// </summary>
    [ManagementType(Namespace = "root\\CIMV2")]
    public class Win32_Trustee : ManagementEntity
    {
        public Win32_Trustee()
        {
        }

        public Win32_Trustee(ManagementBaseObject managementObject) : base(managementObject)
        {
        }

        public ulong TimeCreated => (ulong)DataItem["TIME_CREATED"];

        public string Domain
        {
            get => (string)DataItem["Domain"];
            set => DataItem["Domain"] = value;
        }

        public string Name
        {
            get => (string)DataItem["Name"];
            set => DataItem["Name"] = value;
        }

        public byte[] SID
        {
            get => (byte[])DataItem["SID"];
            set => DataItem["SID"] = value;
        }

        /// <summary>
        /// Byte length of SID; keep it in step when setting SID.
        /// </summary>
        public uint SidLength
        {
            get => (uint)DataItem["SidLength"];
            set => DataItem["SidLength"] = value;
        }

        public string SIDString
        {
            get => (string)DataItem["SIDString"];
            set => DataItem["SIDString"] = value;
        }
    }
}
