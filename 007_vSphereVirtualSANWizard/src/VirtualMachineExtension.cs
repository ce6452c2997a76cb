/*
 * Converts hardware-version and guest-OS enum values into the identifier strings the vSphere API
 * expects.
 */
using System;
using System.Linq;

namespace vSphereVirtualSANWizard
{
    public static class VirtualMachineExtension
    {
        public static string GetVimValue(this VmHardwareVersion e)
        {
            switch (e)
            {
                case VmHardwareVersion.Vmx18:
                    return "vmx-18";
                case VmHardwareVersion.Vmx19:
                    return "vmx-19";
                case VmHardwareVersion.Vmx20:
                    return "vmx-20";
                case VmHardwareVersion.Vmx21:
                    return "vmx-21";
                // Vmx17 and any unlisted value map to 'vmx-17'.
                default:
                    return "vmx-17";
            }
        }

        /// <summary>
        /// version takes a form like 'vmx-21', and only the Server 2025 case reads it.
        /// </summary>
        public static string GetVimValue(this VmGuestId e, string version)
        {
            switch (e)
            {
                case VmGuestId.WindowsServer2019:
                    return "windows2019srv_64Guest";
                case VmGuestId.WindowsServer2022:
                    return "windows2019srvNext_64Guest";
                case VmGuestId.WindowsServer2025:
                    // Takes the number after the last hyphen, and a parse failure leaves 0. So
                    // 'vmx-21' gives the 2022 identifier, while 'vmx-19' or unparsable text gives
                    // the 2019 one. A null version throws.
                    int.TryParse(version.Split('-').Last(), out int value);
                    if (value < 20)
                        return "windows2019srvNext_64Guest";
                    else
                        return "windows2022srvNext_64Guest";
                default:
                    // Any other guest value falls back to this identifier.
                    return "windows9Server64Guest";
            }
        }
    }
}
