namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// What a port group of the storage VMs carries. Unknown is None: a network layout needs one group of each other
    /// type (VirtualNetwork.Validate), and the layout editor offers all but None.
    /// </summary>
    public enum PortGroupType
    {
        None,
        Management,
        Mirror,
        Target,
        Unknown = None
    }
}
