/*
 * Lists the four Windows Server releases as values 0 to 3, and gives 2019, 2022 and 2025 extra
 * names that share their values, so a version given in any of these spellings compares equal to
 * its Server name. Every name carries a Description with the release's display text.
 */
using System.ComponentModel;

namespace EvveVex.SmartDeployment.Actions.GuestOs
{
    /// <summary>
    /// Windows Server releases a guest can be installed with. The aliases are the other spellings
    /// callers use for the same values.
    /// </summary>
    public enum KnownWindowsVersion
    {
        [Description("Windows Server 2016")]
        Server2016 = 0,

        [Description("Windows Server 2019")]
        Server2019 = 1,

        [Description("Windows Server 2022")]
        Server2022 = 2,

        [Description("Windows Server 2025")]
        Server2025 = 3,

        /// <summary>
        /// This alias has the same value as Server2019, so turning the value back into a name may
        /// give either spelling. The matching Description keeps the display text the same whichever
        /// one comes back.
        /// </summary>
        [Description("Windows Server 2019")]
        Win2019 = Server2019,

        [Description("Windows Server 2022")]
        Win2022 = Server2022,

        [Description("Windows Server 2025")]
        Win2025 = Server2025,

        [Description("Windows Server 2019")]
        Windows2019 = Server2019,

        [Description("Windows Server 2022")]
        Windows2022 = Server2022,

        [Description("Windows Server 2025")]
        Windows2025 = Server2025,

        [Description("Windows Server 2019")]
        WindowsServer2019 = Server2019,

        [Description("Windows Server 2022")]
        WindowsServer2022 = Server2022,

        [Description("Windows Server 2025")]
        WindowsServer2025 = Server2025
    }
}
