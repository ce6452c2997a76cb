/*
 * Keeps telemetry events as one JSON array in a file and orders access across processes with a
 * named global mutex. Write and Delete load the whole array and rewrite the whole file, while Read
 * only loads it. The mutex name comes from the assembly GUID, so every instance waits on the same
 * mutex whatever its Path. The parameterless constructor takes the folder from the registry and
 * falls back to a temporary file when the key is missing.
 */
namespace EvveVex.SmartDeployment.Telemetry.Common
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using System.Threading;
    using Microsoft.Win32;
    using Newtonsoft.Json;

    public class TmyFileDataStore : TmyDataStoreBase
    {
        /// <summary>
        /// This is the default tmy plugins folder
        /// </summary>
        public const string DEFAULT_PLUGIN_PATH = @"C:\Program Files\EvveVex\Extensions\TMY\Plugins\SmartDeployment";

        /// <summary>
        /// Default file name in which events are persisted
        /// </summary>
        public const string DEFAULT_FILE_NAME = "SmartDeploymentEvents.json";

        /// <summary>
        /// Path to the plugin key
        /// </summary>
        public const string PLUGIN_REGISTRY_KEY_FOLDER = @"SOFTWARE\EvveVex\Telemetry\Plugins";

        /// <summary>
        /// Name of the plugin used to looking up the plugin path
        /// </summary>
        public const string PLUGIN_REGISTRY_KEY_PLUGIN_NAME = "SmartDeployment";

        /// <summary>
        /// Name of the key that contains the install path
        /// </summary>
        public const string PLUGIN_REGISTRY_KEY_VALUE_INSTALL_PATH = "InstallPath";

        /// <summary>
        /// Name of the key that contains the build version
        /// </summary>
        public const string PLUGIN_REGISTRY_KEY_VALUE_PRODUCT_BUILD = "ProductBuild";

        private string _appGuid;

        private string _mutexId;

        private Mutex _mutex;
        /// <summary>
        /// Keeps ReleaseMutex from releasing an unowned mutex and makes a second AcquireMutex
        /// return at once.
        /// </summary>
        private bool _mutexAcquired;

        public TmyFileDataStore()
        {
            var pluginFolder = System.IO.Path.Combine(PLUGIN_REGISTRY_KEY_FOLDER, PLUGIN_REGISTRY_KEY_PLUGIN_NAME);
            var pluginList = Registry.LocalMachine.OpenSubKey(pluginFolder,
                RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.ExecuteKey);

            if (pluginList == null)
            {
                // GetTempFileName creates an empty file, which Write treats as an empty list and
                // Read returns as one.
                Path = System.IO.Path.GetTempFileName();
            }
            else
            {
                // A key without an InstallPath value gives null here, and Path.Combine throws
                // ArgumentNullException.
                Path = System.IO.Path.Combine(
                    (string)pluginList.GetValue(PLUGIN_REGISTRY_KEY_VALUE_INSTALL_PATH),
                    DEFAULT_FILE_NAME);
            }

            // Without a GuidAttribute on the assembly, GetValue(0) on the empty array throws
            // IndexOutOfRangeException.
            _appGuid =
                ((GuidAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute),
                    false).GetValue(0)).Value.ToString();
            _mutexId = $"Global\\{{{_appGuid}}}";
        }

        public TmyFileDataStore(string path)
        {
            Path = path;
            if (string.IsNullOrEmpty(Path))
            {
                Path = System.IO.Path.GetTempFileName();
            }

            _appGuid =
                ((GuidAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute),
                    false).GetValue(0)).Value.ToString();
            _mutexId = $"Global\\{{{_appGuid}}}";
        }

        public override void Write(TmyEventData unit)
        {
            // The read happens inside the lock, and a file that cannot be read or parsed makes the
            // write fail rather than replace the stored events.
            this.AcquireMutex();

            try
            {
                var eventList = (File.Exists(Path) ? JsonConvert.DeserializeObject<List<TmyEventData>>(File.ReadAllText(Path)) : null) ?? new List<TmyEventData>();

                eventList.Add(unit);
                var jsonEvents = JsonConvert.SerializeObject(eventList);

                if (!File.Exists(Path))
                {
                    var dir = System.IO.Path.GetDirectoryName(Path);
                    // A bare file name has no directory, so it is placed beside the executing
                    // assembly and Path keeps the full form; events.json becomes that folder's
                    // events.json.
                    if (string.IsNullOrEmpty(dir))
                    {
                        dir = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                        Path = System.IO.Path.Combine(dir, Path);
                    }

                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }

                    using (File.Create(Path)) { }
                }

                // A read-only flag would make WriteAllText throw UnauthorizedAccessException.
                if ((File.GetAttributes(Path) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(Path, File.GetAttributes(Path) & ~FileAttributes.ReadOnly);
                }

                File.WriteAllText(Path, jsonEvents);
            }
            finally
            {
                this.ReleaseMutex();
            }
        }

        /// <summary>
        /// Any failure, including a mutex timeout or an unparsable file, becomes false.
        /// </summary>
        public override bool TryWrite(TmyEventData evnt)
        {
            try
            {
                this.Write(evnt);
            }
            catch
            {
                return false;
            }

            return true;
        }

        public override IEnumerable<TmyEventData> Read()
        {
            this.AcquireMutex();
            try
            {
                // ToArray materializes inside the mutex; a missing, unreadable or unparsable file,
                // or one holding null, ends in the catch.
                return JsonConvert.DeserializeObject<IEnumerable<TmyEventData>>(File.ReadAllText(Path)).ToArray();
            }
            catch (Exception)
            {
                return new List<TmyEventData>();
            }
            finally
            {
                this.ReleaseMutex();
            }
        }

        public override IEnumerable<TmyEventData> Read(DateTime lastRead)
        {
            // lastRead is converted to UTC, with Unspecified kind taken as local time.
            return this.Read().ToList().Where(x => x.Event.Time >= lastRead.ToUniversalTime());
        }

        public override void Delete(TmyEventData data)
        {
            if (File.Exists(Path))
            {
                var dataList = this.Read().ToList();
                // The list was freshly deserialized, so the stored event is matched by its JSON form.
                var removed = dataList.Remove(dataList.FirstOrDefault(d => JsonConvert.SerializeObject(d) == JsonConvert.SerializeObject(data)));
                // Only the first match is removed; with none, Remove gets null, returns false and
                // the file is not rewritten.
                if (removed)
                {
                    this.AcquireMutex();
                    try
                    {
                        File.WriteAllText(Path, JsonConvert.SerializeObject(dataList));
                    }
                    finally
                    {
                        this.ReleaseMutex();
                    }
                }
            }
        }

        /// <summary>
        /// Grants everyone full control so processes under other accounts can open the mutex, then
        /// waits about five seconds before throwing TimeoutException.
        /// </summary>
        private void AcquireMutex()
        {
            if (_mutexAcquired)
            {
                Console.WriteLine("Mutex is already acquired." + Environment.NewLine + "Time: " + DateTime.UtcNow.ToLongTimeString());
                return;
            }
            bool mutexCreated;
            var mutexAccessRule =
                new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                    MutexRights.FullControl, AccessControlType.Allow);
            var mutexSecurity = new MutexSecurity();
            mutexSecurity.AddAccessRule(mutexAccessRule);

            this._mutex = new Mutex(false, _mutexId, out mutexCreated, mutexSecurity);

            this._mutexAcquired = false;
            try
            {
                int tries = 0;
                this._mutexAcquired = _mutex.WaitOne(1000, false);
                // One wait above plus up to four here, as tries runs 0 to 3: five one-second waits
                // in all.
                while (tries < 4 && !this._mutexAcquired)
                {
                    tries++;
                    this._mutexAcquired = _mutex.WaitOne(1000, false);
                }

                if (!this._mutexAcquired)
                    throw new TimeoutException("Timeout waiting for exclusive access");
            }
            catch (AbandonedMutexException)
            {
                // The owner exited without releasing; the wait still grants ownership.
                this._mutexAcquired = true;
            }
            
            this._mutexAcquired = true;
        }

        /// <summary>
        /// Mutex ownership is per thread, so this must run on the thread that called AcquireMutex,
        /// as in the synchronous Write, Read and Delete.
        /// </summary>
        private void ReleaseMutex()
        {
            if (this._mutexAcquired)
            {
                this._mutex.ReleaseMutex();
                this._mutexAcquired = false;
            }
        }
    }
}
