using Microsoft.Win32;
using EvveVex.Executive.RuntimeSupport;

namespace EvveVex.Executive
{
    /// <summary>
    /// The host's log agent, linked through Logger.LinkLogAgent: it tells where to store the log
    /// stream and receives the stored messages and the logging status.
    /// </summary>
    public interface ILogAgent
    {
        /// <summary>
        /// The key that keeps the next available sequence number; null for none.
        /// </summary>
        RegistryKey GetRegistryKey();

        LogDataStoreConfiguration DataStoreConfiguration { get; }

        /// <summary>
        /// A store the agent already holds, or null to let Logger open one from DataStoreConfiguration.
        /// </summary>
        ILogDataStore DataStore { get; }

        string MachineId { get; }

        /// <summary>
        /// Receives stored messages; false when the sending was interrupted.
        /// </summary>
        bool SendLogMessages(LogMessage[] messages);

        void SendLogStatus(LogStatus[] statusHistory);
    }
}
