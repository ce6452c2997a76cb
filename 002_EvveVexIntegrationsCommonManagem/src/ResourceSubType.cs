namespace EvveVex.Integrations.Common.Management {

  /// <summary>
  /// Values for the <see cref="Virtualization.Resource.ResourceSubType"/> and <see cref="Services.VirtualSystem.ResourceType"/> properties.
  /// </summary>
  public class ResourceSubType {

    /// <summary>
    /// Every subtype below shares this prefix, so Processor is "Microsoft:Hyper-V:Processor".
    /// Matching against WMI values is by exact string, so spacing and case in each suffix must
    /// match what the server reports.
    /// </summary>
    private const string px = "Microsoft:Hyper-V:";

    /// <summary>
    /// Description : Identifies the resource as belonging to the processor class
    /// Version     : 1.0
    /// </summary>
    public const string Processor = px + "Processor";

    /// <summary>
    /// Description : Identifies the resource as belonging to the serial port class.
    /// Version     : 1.0
    /// </summary>
    public const string SerialController = px + "Serial Controller";

    /// <summary>
    /// Description : Identifies the resource as belonging to the GPU partition class.
    /// </summary>
    public const string GPUPartition = px + "GPU Partition";

    /// <summary>
    /// Description : Identifies the resource as belonging to the synthetic disk drive class.
    /// </summary>
    public const string SyntheticDiskDrive = px + "Synthetic Disk Drive";

    /// <summary>
    /// Description : Identifies the resource as a Fibre Channel connection.
    /// </summary>
    public const string FibreChannelConnection = px + "FibreChannel Connection";

    /// <summary>
    /// Description : Identifies the resource as a synthetic Fibre Channel port.
    /// </summary>
    public const string SyntheticFibreChannelPort = px + "Synthetic FibreChannel Port";

    /// <summary>
    /// Description : Identifies the resource as belonging to the physical disk drive class.
    /// </summary>
    public const string PhysicalDiskDrive = px + "Physical Disk Drive";

    /// <summary>
    /// Description : Identifies the resource as belonging to the memory class.
    /// Version     : 1.0
    /// </summary>
    public const string Memory = px + "Memory";

    /// <summary>
    /// Description : Identifies the resource as belonging to the emulated Ethernet port class.
    /// Version     : 1.0
    /// </summary>
    public const string EmulatedEthernetPort = px + "Emulated Ethernet Port";

    /// <summary>
    /// Description : Identifies the resource as belonging to the synthetic Ethernet port class.
    /// Version     : 1.0
    /// </summary>
    public const string SyntheticEthernetPort = px + "Synthetic Ethernet Port";

    /// <summary>
    /// Description : Identifies the resource as belonging to the virtual hard disk class.
    /// </summary>
    public const string VirtualHardDisk = px + "Virtual Hard Disk";

    /// <summary>
    /// Description : Identifies the resource as an Ethernet connection.
    /// </summary>
    public const string EthernetConnection = px + "Ethernet Connection";

    /// <summary>
    /// Description : Identifies the resource as belonging to the storage logical unit class.
    /// </summary>
    public const string StorageLogicalUnit = px + "Storage Logical Unit";

    /// <summary>
    /// Description : Identifies the resource as belonging to the synthetic DVD Drive class.
    /// </summary>
    public const string SyntheticDVDDrive = px + "Synthetic DVD Drive";

    /// <summary>
    /// Description : Identifies the resource as belonging to the synthetic SCSI controller class.
    /// </summary>
    public const string SyntheticSCSIController = px + "Synthetic SCSI Controller";

    /// <summary>
    /// Description : Identifies the resource as belonging to the synthetic Keyboard class.
    /// </summary>
    public const string SyntheticKeyboard = px + "Synthetic Keyboard";

    /// <summary>
    /// Description : Identifies the resource as belonging to the synthetic display controller class.
    /// </summary>
    public const string SyntheticDisplayController = px + "Synthetic Display Controller";

    /// <summary>
    /// Description : Identifies the resource as belonging to the virtual CD/DVD Disk class.
    /// Version     : 1.0
    /// </summary>
    public const string VirtualCD_DVDDisk = px + "Virtual CD/DVD Disk";

    /// <summary>
    /// Description : Identifies the resource as belonging to the virtual Floppy Disk class.
    /// Version     : 1.0
    /// </summary>
    public const string VirtualFloppyDisk = px + "Virtual Floppy Disk";

    /// <summary>
    /// Description : Identifies the resource as belonging to the virtual PCI Express port class.
    /// </summary>
    public const string VirtualPciExpressPort = px + "Virtual Pci Express Port";

    /// <summary>
    /// Description : Identifies the resource as belonging to the synthetic Mouse class.
    /// Version     : 1.0
    /// </summary>
    public const string SyntheticMouse = px + "Synthetic Mouse";
  }
}
