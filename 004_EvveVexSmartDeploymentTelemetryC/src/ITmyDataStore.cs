namespace EvveVex.SmartDeployment.Telemetry.Common
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Storage for telemetry events; Write throws on failure while TryWrite reports it as false.
    /// </summary>
    public interface ITmyDataStore
    {
        /// <summary>
        /// Writes the data to data store, throws exception upon failure
        /// </summary>
        void Write(TmyEventData evnt);

        /// <summary>
        /// Writes the data return success status
        /// </summary>
        /// <returns>true if success else false</returns>
        bool TryWrite(TmyEventData evnt);

        /// <summary>
        ///  Deletes the data from the data store
        /// </summary>
        void Delete(TmyEventData data);

        /// <summary>
        /// Reads all the messages from the data store
        /// </summary>
        IEnumerable<TmyEventData> Read();
        /// <summary>
        /// Returns only events whose time is at or after lastRead.
        /// </summary>
        IEnumerable<TmyEventData> Read(DateTime lastRead);
    }
}
