/*
 * Abstract base for stores that keep telemetry events at one location named by Path.
 */
namespace EvveVex.SmartDeployment.Telemetry.Common
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Default implementation that provides one single data store
    /// </summary>
    public abstract class TmyDataStoreBase : ITmyDataStore
    {
        /// <summary>
        /// TmyFileDataStore sets this in its constructors, and its Write may turn a bare file name
        /// into a full path.
        /// </summary>
        public string Path { get; set; }
        public abstract void Delete(TmyEventData data);
        public abstract IEnumerable<TmyEventData> Read();

        public abstract IEnumerable<TmyEventData> Read(DateTime lastRead);

        public abstract bool TryWrite(TmyEventData evnt);

        public abstract void Write(TmyEventData evnt);
    }
}
