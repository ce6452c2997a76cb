/*
 * Hands out one shared file-backed telemetry store, created on the first GetStore call from Path.
 * Path must be non-blank before that call, and changing it later does not replace the store.
 */
using System;
using EvveVex.SmartDeployment.Telemetry.Common;

namespace vSphereVirtualSANWizard.Telemetry
{
    public class TelemetryStore
    {
        #region Properties

        private static ITmyDataStore _store = null;

        public static string Path { get; set; }

        #endregion

        #region Public Methods and Operators

        public static ITmyDataStore GetStore()
        {
            if (string.IsNullOrWhiteSpace(Path))
            {
                throw new InvalidOperationException();
            }

            return (_store = (_store ?? new TmyFileDataStore(Path)));
        }

        #endregion
    }
}
