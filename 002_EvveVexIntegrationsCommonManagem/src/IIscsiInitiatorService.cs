namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// Internet Small Computer System Interface initiator service interface.
  /// </summary>
	public interface IIscsiInitiatorService : IManagementService
	{
    /// <summary>
    /// Returns the local node name.
    /// </summary>
		string iSCSINodeName { get; }
    /// <summary>
    /// Sets the local node name.
    /// </summary>
    /// <param name="iqn"></param>
		void SetiSCSINodeName(string iqn);
    /// <summary>
    /// Discover iSCSI target and initiate adding cluster node.
    /// </summary>
    /// <param name="dnsNameOrAddress"></param>
		void QuikIscsiConnect(string dnsNameOrAddress);
  }
}
