using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.NonEventingServiceAgent;
using System;
using System.Net;

namespace vSphereVirtualSANWizard
{
    class EvveVexServiceConnector
    {
        public static void ConnectWithRetry(NonEventingServiceAgent ssvConnection, string netAddress, NetworkCredential credential, bool disconnectRalnezoIfSuccessful)
        {
            Log.LogInfo("ConnectWithRetry()");
            // With AbortIfRalnezoInstallFails set, the total number of attempts equals
            // RalnezoConnectRetryCount (for example 3 gives one try plus 2 retries); otherwise retries
            // are effectively unlimited.
            int retryCount = Properties.Settings.Default.AbortIfRalnezoInstallFails ? Properties.Settings.Default.RalnezoConnectRetryCount-1 : int.MaxValue;
            bool connected = false;
            // Each failed attempt throws into the catch below, which either sleeps and loops again
            // or rethrows once retries are used up.
            while (!connected)
            {
                try
                {
                    Log.LogInfo("Connecting to EvveVex server " + netAddress);
                    ssvConnection.ConnectToServer(netAddress, credential);
                    //call service to check it is really working, 
                    //the GUI connecting to the server and requesting basic stuff, even silently, may be required
                    //to get the service fully working and accepting request properly.
                    ssvConnection.Service.GetVirtualDisks();
                    if (ssvConnection.Connected)
                        connected = true;
                    // The disconnect runs after success has been recorded, so callers that pass
                    // true get a verified service without keeping a session open.
                    if (disconnectRalnezoIfSuccessful)
                        ssvConnection.Disconnect();
                }
                catch (Exception e)
                {
                    Log.LogWarning("Problem connecting to EvveVex server " + netAddress);
                    Log.LogWarning("Exception:\r\n" + e.Message);
                    if (retryCount > 0)
                    {
                        retryCount--;
                        System.Threading.Thread.Sleep(TimeSpan.FromSeconds(Properties.Settings.Default.RalnezoConnectIntervalBetweenRetriesSeconds));
                        //don't know how to test if the problems are communication ones and keep retrying here 
                        //or if other "not fixable by retrying communication" and don't resume retry.
                        //Instead of that we just "retry" until configured retry count.
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Escalates through three steps: plain retries, then a guest reboot followed by retries,
        /// then starting the dcsx service followed by a final retry run whose exception reaches the
        /// caller.
        /// </summary>
        public static void ConnectWithRecoveryActions(NonEventingServiceAgent ssvConnection, string netAddress, NetworkCredential credential,
                GuestOps guestOps, bool connectToGuestOs, bool disconnectRalnezoIfSuccessful)
        {
            //experimental with issue regarding com between .net and dcsx unless a reboot or dcsx re-start is done in guest
            try
            {
                Log.LogInfo("ConnectWithRecoveryActions " + netAddress);
                EvveVexServiceConnector.ConnectWithRetry(ssvConnection, netAddress, credential, disconnectRalnezoIfSuccessful);
                Log.LogInfo("ConnectWithRecoveryActions " + netAddress + " ConnectWithRetry Done");
                return;
            }
            catch
            {
                //not done
            }

            Log.LogInfo("ConnectWithRecoveryActions " + netAddress + " Reboot block");
            // The 10 second delay lets the guest command return before the reboot starts.
            guestOps.RunCommand("shutdown /r /t 10");

            // The fixed wait gives the guest time to go down and come back before ConnectWithRetry
            // starts its own retry interval.
            System.Threading.Thread.Sleep(TimeSpan.FromMinutes(3)); //let it reboot 
            Log.LogInfo("ConnectWithRecoveryActions " + netAddress + " Reboot block Done");
            try
            {
                EvveVexServiceConnector.ConnectWithRetry(ssvConnection, netAddress, credential, disconnectRalnezoIfSuccessful);
                Log.LogInfo("ConnectWithRecoveryActions " + netAddress + " ConnectWithRetry after reboot Done");
                return;
            }
            catch
            {
                //not done
            }
            // Only reached when the retries after the reboot also failed.
            guestOps.RunCommand("net start dcsx"); //restart ralnezo executive client
            EvveVexServiceConnector.ConnectWithRetry(ssvConnection, netAddress, credential, disconnectRalnezoIfSuccessful);
        }
    }
}
