namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    /// <summary>
    /// Maps to CIM_VirtualSystemSettingData in the attribute, adding configuration, snapshot and swap
    /// file root paths to CIM_SettingData.
    /// </summary>
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_VirtualSystemSettingData")]
    public class CIM_VirtualSystemSettingData : CIM_SettingData
    {
        public string ConfigurationDataRoot
        {
            get => (string) DataItem["ConfigurationDataRoot"];
            set => DataItem["ConfigurationDataRoot"] = value;
        }

        public string SnapshotDataRoot
        {
            get => (string) DataItem["SnapshotDataRoot"];
            set => DataItem["SnapshotDataRoot"] = value;
        }

        public string SwapFileDataRoot
        {
            get => (string) DataItem["SwapFileDataRoot"];
            set => DataItem["SwapFileDataRoot"] = value;
        }
    }
}
