/*
 * Builds ISO images with DiscUtils' CDBuilder. The server installer image bundles installer
 * executables whose paths come from settings, two certificates, a fixed set of PowerShell scripts
 * from the application's scripts folder, and any matching custom scripts. It also includes the
 * VASA Provider installer when App.InstallVasaProvider is set. The second image holds only an
 * autounattend.xml built from bytes supplied by the caller. Every file is read fully into memory
 * through ConvertToByteArray before Build writes the image. A missing source file makes
 * File.OpenRead throw before Build runs, so no image is written.
 */
using System;
using System.IO;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using DiscUtils.Iso9660;
using DiscUtils;
using OblaVio;
using vSphereVirtualSANWizard.Properties;

namespace vSphereVirtualSANWizard
{
	public class IsoImageCreator
	{
		public void CreateServerInstallerIso(string isoFullFilename, string label)
		{
			CDBuilder builder = new CDBuilder();
			// Joliet extensions let names longer than plain ISO 9660 allows, such as the script
			// names below, keep their full form.
			builder.UseJoliet = true;
			// The label becomes the volume name shown when the image is mounted.
			builder.VolumeIdentifier = label;

			// Add VASA Provider installer; VASA Provider Installer is optional
			if (App.InstallVasaProvider)
				builder.AddFile("EvveVex.Vasa.Provider.PackageInstaller.exe", ConvertToByteArray(File.OpenRead(Path.GetFullPath(Settings.Default.VasaProviderInstallerPath))));
            
            //Add vCenter Plugin installer
            builder.AddFile("EvveVexRESTSupport-vCenterPlugin.exe", ConvertToByteArray(File.OpenRead(Path.GetFullPath(Settings.Default.VCenterPluginInstallerPath))));
            

            // Add certificate
            builder.AddFile("CertificateSHA1.cer", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"CertificateSHA1.cer")));
            // The names given to AddFile are the paths inside the image, so these files land at
            // its root regardless of where they are read from.
            builder.AddFile("CertificateSHA2.cer", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"CertificateSHA2.cer")));

            // Add powershell install script and network setup script
            builder.AddFile("RALNEZOInstallScript.ps1", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"scripts\RALNEZOInstallScript.ps1")));
            builder.AddFile("NetworkSetup.ps1", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"scripts\NetworkSetup.ps1")));
            builder.AddFile("Upgrade-DotNet.ps1", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"scripts\Upgrade-DotNet.ps1")));
            builder.AddFile("ConfigureWindowsUpdate.ps1", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"scripts\ConfigureWindowsUpdate.ps1")));
            builder.AddFile("DisableNetAdapterBinding.ps1", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"scripts\DisableNetAdapterBinding.ps1")));
            builder.AddFile("DisableNetAdapterPowerMgmt.ps1", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"scripts\DisableNetAdapterPowerMgmt.ps1")));
            builder.AddFile("DisableDNSRegistration.ps1", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"scripts\DisableDNSRegistration.ps1")));
            builder.AddFile("MgmtNetAdapterDnsSuffix.ps1", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"scripts\MgmtNetAdapterDnsSuffix.ps1")));
            builder.AddFile("DisableWINs.ps1", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"scripts\DisableWINs.ps1")));
			builder.AddFile("DisableDelayedACKsAndNAGLE.ps1", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"scripts\DisableDelayedACKsAndNAGLE.ps1")));
			builder.AddFile("DisableSRIOV.ps1", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"scripts\DisableSRIOV.ps1")));
			builder.AddFile("ConfigureHostsFile.ps1", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"scripts\ConfigureHostsFile.ps1")));
            builder.AddFile("VvolInstallScript.ps1", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"scripts\VvolInstallScript.ps1")));
            builder.AddFile("VpluginInstallScript.ps1", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"scripts\VpluginInstallScript.ps1")));
            builder.AddFile("Set-VcpFriendlyNameScript.ps1", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"scripts\Set-VcpFriendlyNameScript.ps1")));
            builder.AddFile("VVOLRegArray.ps1", ConvertToByteArray(File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + @"scripts\VVOLRegArray.ps1")));

            // Add Custom Scripts
            string cs = "CustomScripts";
            string path2 = "GuestOS";
            // For example, with a base directory of C:\app\ this gives
            // C:\app\CustomScripts\GuestOS.
            string path4 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cs, path2);

            // A missing custom script folder is only logged; the image is still built without it.
            if (Directory.Exists(path4))
            {
                // Only files directly in the folder that match the pattern from resources are
                // taken; subfolders are not searched.
                string[] fileList = Directory.GetFiles(path4, Properties.Resources.CustomScriptsPattern);

                foreach (string filepath in fileList)
                {
                    // Takes the last backslash-separated segment, so
                    // C:\app\CustomScripts\GuestOS\a.ps1 gives a.ps1, which is stored in the image
                    // as GuestOS\a.ps1.
                    string[] split = filepath.Split('\\');
                    string filename = split[split.Length - 1];

                    builder.AddFile(Path.Combine(path2, filename), ConvertToByteArray(File.OpenRead(filepath)));
                }
            }
            else
            {
                Log.LogInfo("'" + path4 + "' folder does not exist!");
            }

			// Build writes the finished image to the given path.
			builder.Build(isoFullFilename);

			Log.LogInfo("Created ISO " + isoFullFilename);
		}

		private byte[] ConvertToByteArray(Stream input)
		{
			// Copies in 16,384-byte chunks until Read returns 0. For example, a 40,000-byte file
			// is read as 16,384, 16,384 and 7,232 bytes, then 0 ends the loop. The input stream is
			// not closed here.
			byte[] buffer = new byte[16 * 1024];
			using(MemoryStream ms = new MemoryStream())
			{
				int read;
				while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
				{
					ms.Write(buffer, 0, read);
				}
				return ms.ToArray();
			}
		}

		public void CreateAutoUnattendIso(byte[] unattendXmlData, string isoFullFilename)
		{
			CDBuilder builder = new CDBuilder();
			builder.UseJoliet = true;

			// Windows Setup looks for a file with exactly this name at the root of attached media,
			// which is why it is added without a folder. No volume identifier is set for this
			// image.
			builder.AddFile("autounattend.xml",unattendXmlData);

			builder.Build(isoFullFilename);

			Log.LogInfo("Created ISO " + isoFullFilename);
		}
	}
}
