using System.ComponentModel;

namespace EvveVex.SmartDeployment.Actions.GuestOs
{
    /// <summary>
    /// Installation type of a Windows Server guest. The aliases are the other spellings callers use
    /// for the same two values.
    /// </summary>
    public enum OperatingSystemType
    {
        [Description("Desktop Experience")]
        DesktopExperience = 0,

        [Description("Core")]
        Core = 1,

        [Description("Desktop Experience")]
        FullGUI = DesktopExperience,

        [Description("Core")]
        ServerCore = Core,

        [Description("Core")]
        Server = Core
    }
}
