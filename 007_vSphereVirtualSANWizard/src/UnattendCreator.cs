/*
 * Builds an unattended-setup ISO for one host and uploads it to that host's target datastore.
 * DeployUnattendedImage picks the host named by the VMCreator's job. CreateUnattendXmlData fills a
 * copy of the UEFIautounattend.xml template from the guest, VM and network configuration sections
 * and packs the XML into an ISO in the temporary folder. The ISO is then uploaded, and its
 * datastore path is recorded on both the job and the host. EncodePassword supplies the
 * administrator password value, and progress text goes through the VMCreator.
 */
using EvveVex.Integrations.Common.Core;
using EvveVex.SmartDeployment.Engine.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace vSphereVirtualSANWizard
{
    class UnattendCreator
    {
        #region Private Data Members

        private VimSupportLib mVimSupportLib;
        private VMCreator mVmCreator;
        private DeploymentConfiguration _config;
        private string mTemporaryFolder;

        #endregion Private Data Members

        #region Constructors

        public UnattendCreator(VimSupportLib vimSupportLib, VMCreator vmCreator, DeploymentConfiguration config)
        {
            mVimSupportLib = vimSupportLib;
            mVmCreator = vmCreator;
            _config = config;
            // The folder is only resolved here; DeployUnattendedImage creates it before writing.
            mTemporaryFolder = DeploymentProgressWindow.GetTempFolder();
        }
        #endregion Constructors
        private void SetTaskName(string task)
        {
            mVmCreator.SetTaskName(task);
        }

        /// <summary>
        /// Deploys an unattended installation image
        /// </summary>
        /// <param name="portName">The port name the machine will be connected to</param>
        /// <param name="macAddress">The MAC address the machine will get</param>
        public void DeployUnattendedImage(string portName, string macAddress)
        {
            Directory.CreateDirectory(mTemporaryFolder);
            // Single throws unless exactly one configured host has the job's host name.
            var host = _config.TargetHosts.Single(a => a.Name == mVmCreator.DeploymentJob.Host);
            
            SetTaskName("Creating unattend ISO image.");
            
            string fileName = "unattend-" + host.Name + ".iso";
            string outputFile = Path.Combine(mTemporaryFolder, fileName);
            string dnsSuffix = _config.GetSection<VmConfigurationSection>().DnsSuffix;

            CreateUnattendXmlData(host, dnsSuffix, portName, macAddress, outputFile);
            var dsName = host.Storage.TargetDatastore.name;

            SetTaskName("Uploading unattend ISO image file " + fileName + " to " + dsName + " datastore.");
            string destinationFile = @"InstallerISO/" + fileName;
            mVimSupportLib.UploadFileToDatastore(host.Name, host.Datacenter.Name, dsName, destinationFile, outputFile, true);
            // The datastore-relative path, not the local file, is kept, so later steps can attach
            // the ISO from the datastore.
            mVmCreator.DeploymentJob.UnattendImagePath = host.UnatendetImage = destinationFile;
            File.Delete(outputFile);
        }


        private void CreateUnattendXmlData(HostEntity deployHost, string dnsSuffix, string portName, string macAddress, string outputFile)
        {
            XmlDocument doc = new XmlDocument();
            var unattendFile = AppDomain.CurrentDomain.BaseDirectory + @"UEFIautounattend.xml";
            // The copy is named after the VM, so each host gets its own working file. File.Copy
            // without overwrite requires that no copy for this VM already exists.
            var localFile = unattendFile + "_" + deployHost.VmName;
            File.Copy(unattendFile, localFile);
            Log.LogInfo("Copied " + unattendFile + "->" + localFile);
            try
            {
                doc.Load(localFile);
                var xmlSupport = new XmlSupport();

                var hostName = deployHost.VmName;
                var guestConfig = _config.GetSection<GuestConfigurationSection>();
                var vmConfig = _config.GetSection<VmConfigurationSection>();
                var pwd = EncodePassword();

                xmlSupport.ModifyKeyValueByName(doc, "Value", "MetaData", guestConfig.ImageName);
                xmlSupport.ModifyKeyValueByName(doc, "Key", "ProductKey", guestConfig.LicenseKey);
                xmlSupport.ModifyKeyValueByName(doc, "Value", "AdministratorPassword", pwd);
                xmlSupport.ModifyKeyValueByName(doc, "ComputerName", "component", hostName);
                xmlSupport.ModifyKeyValueByName(doc, "UILanguage", "component", vmConfig.LanguagePackTag);
                xmlSupport.ModifyKeyValueByName(doc, "UILanguage", "SetupUILanguage", vmConfig.LanguagePackTag);
                xmlSupport.ModifyKeyValueByName(doc, "SystemLocale", "component", vmConfig.LanguagePackTag);
                xmlSupport.ModifyKeyValueByName(doc, "UserLocale", "component", vmConfig.LanguagePackTag);
                // The input locale always includes en-US, so for example de-DE becomes
                // de-DE;en-US, while en-US stays as is.
                var packTag = vmConfig.LanguagePackTag;
                if (vmConfig.LanguagePackTag != "en-US")
                    packTag += ";en-US";
                xmlSupport.ModifyKeyValueByName(doc, "InputLocale", "component", packTag);

                var networkConfig = _config.GetSection<NetConfigurationSection>();
                // This writes the port name into the shared network section before the management
                // group is read.
                networkConfig.VirtualNetwork.DeploymentPortGroupName = portName;
                var mgmtPorts = networkConfig.VirtualNetwork.GetMgmtGroup();

                xmlSupport.ModifyKeyValueByName(doc, "Identifier", "Interface", macAddress);

                if (mgmtPorts.UseDhcp)
                {
                    xmlSupport.ModifyKeyValueByName(doc, "DhcpEnabled", "Ipv4Settings", "true");
                }
                else
                {
                    xmlSupport.ModifyKeyValueByName(doc, "DhcpEnabled", "Ipv4Settings", "false");

                    var portIndex = deployHost.PortIndex;
                    var managementHostIp = mgmtPorts.Ports[portIndex].ToString();
                    var ipAddress = string.Format("{0}/{1}", managementHostIp, mgmtPorts.Cidr);
                    xmlSupport.ModifyKeyValueByName(doc, "IpAddress", "UnicastIpAddresses", ipAddress);
                    xmlSupport.ModifyKeyValueByName(doc, "NextHopAddress", "Route", mgmtPorts.DefaultGateway.ToString());
                    xmlSupport.ModifyKeyValueByName(doc, "IpAddress", "DNSServerSearchOrder", mgmtPorts.DnsServers[0].ToString());

                }

                // DNS domain entries are left as the template has them when no suffix is
                // configured.
                if (!string.IsNullOrWhiteSpace(dnsSuffix))
                {
                    xmlSupport.ModifyKeyValueByName(doc, "DNSDomain", "component", dnsSuffix);
                    xmlSupport.ModifyKeyValueByName(doc, "DNSDomain", "Interface", dnsSuffix);
                }


                // Encoding.Default uses the system's code page, so non-ASCII values depend on the
                // machine that builds the ISO.
                var isoData = Encoding.Default.GetBytes(doc.OuterXml);
                var isoCreator = new IsoImageCreator();
                isoCreator.CreateAutoUnattendIso(isoData, outputFile);
            }
            finally
            {
                // The working copy is removed whether or not the ISO was built.
                File.Delete(localFile);
                Log.LogInfo("Deleted " + localFile);
            }
        }

        private string EncodePassword()
        {
            var vmConfig = _config.GetSection<VmConfigurationSection>();
            // A null password is treated as empty by the string concatenation below.
            var rawPwd = vmConfig.Password?.ToUnsecureString();
            // Since i % 1 is always 0, every character after the first gets a '~' in front of it,
            // and one '~' is added at the end. For example "ab" followed by the suffix begins
            // "a~b~A~d".
            string passwordStr = 
                new string((rawPwd+"AdministratorPassword").Select((x, i) => (i > 0 && i % 1 == 0)? new char[] { '~', x } : new char[] { x }).SelectMany(x => x).ToArray()) + "~";
            //Create Byte Array from the complete
            var base64str = Convert.ToBase64String(Encoding.UTF32.GetBytes(passwordStr));

            /* Pattern: remove 8 characters, then move on by 2 positions,
             * by 2 again, then by 4, and repeat until the end is reached.
             */
            int pos = 2;
            int alt = 1;
            int hinzu = 8;
            int z = base64str.Count();
            // Tracing the loop, 8 characters are removed at offsets 2, 4, 8, 10, 12, 16, and so
            // on. The step goes +2, +4 and then repeats +2, +2, +4, because alt starts at 1. The
            // loop stops once the next offset reaches the end of the shortened string.
            while (z > pos)
            {
                base64str = base64str.Remove(pos, hinzu);
                if (alt == 0)
                {
                    pos += 2;
                    alt++;
                }
                else if (alt == 1)
                {
                    pos += 2;
                    alt++;
                }
                else
                {
                    pos = pos + 2 + 2;
                    alt = 0;
                }
                z = base64str.Count();
            }
            return base64str;
        }
    }
}
