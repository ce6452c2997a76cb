/*
 * Reads a host's CPU hardware data and its resource pool runtime, and turns them into VM sizing
 * limits. The compute resource and resource pool references are looked up once and cached, with
 * the pool reached through the host's parent. CPU info is read fresh from the host on each call.
 * Results come back as cores, megabytes and MHz.
 */
using System;
using Vim25Api;

namespace vSphereVirtualSANWizard
{
    public class ResourceAllocation
    {
        public int CpuCount { get; set; }
        /// <summary>
        /// Megabytes, because GetAvailableResources divides the byte value by 1024 twice.
        /// </summary>
        public long RamSize { get; set; }
    }

    public class HostResourceManager : HostManager
    {
        public HostResourceManager(VimPortTypeClient vimService, VimSupportLib vimSupportLib, ManagedObjectReference host, EvveVex.Sms.SmsPortTypeClient smsService)
            : base(vimService, vimSupportLib, host, smsService)
        { }

        private ManagedObjectReference _computeResource;
        public ManagedObjectReference ComputeResource
        {
            get
            {
                if (_computeResource == null)
                {
                    // The host's parent is its compute resource, and the lookup runs only while
                    // the cache is null.
                    _computeResource = VimSupportLib.GetMoRefProp(Host, "parent");
                }
                return _computeResource;
            }
        }

        private ManagedObjectReference _resourcePool;
        public ManagedObjectReference ResourcePool
        {
            get
            {
                if (_resourcePool == null)
                {
                    _resourcePool = VimSupportLib.GetMoRefProp(ComputeResource, "resourcePool");
                }
                return _resourcePool;
            }
        }

        /// <summary>
        /// CPU count is the core count, doubled when hyperthreading is active. RAM is unreserved
        /// pool memory in MB, e.g. 8589934592 bytes gives 8192.
        /// </summary>
        public ResourceAllocation GetAvailableResources()
        {
            HostCpuInfo cpuInfo = GetCpuInfo();
            ResourcePoolRuntimeInfo runtimeInfo = GetRuntimeInfo();
            short cpuCount = MaxCpusForVm;
            long ramSize = runtimeInfo.memory.unreservedForVm / 1024 / 1024;
            return new ResourceAllocation
            {
                CpuCount = cpuCount,
                RamSize = ramSize
            };
        }

        /// <summary>
        /// Returns the MHz reservation for cpuCount CPUs, capped at half the thread count times the
        /// clock. Example: 2.4 GHz, 16 threads, cpuCount 10 gives 24000, capped to 19200.
        /// </summary>
        public long GetCpuReservation(int cpuCount)
        {
            if (cpuCount < 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            HostCpuInfo cpuInfo = GetCpuInfo();

            long cpuMhz = cpuInfo.hz / 1000 / 1000;
            long reservationMhz = cpuCount * cpuMhz;
            long reservationMhzMaxForVm = cpuInfo.numCpuThreads * cpuMhz / 2; // 2x threads == number virtual cores, divide by 2 to get physical cores

            if (reservationMhz > reservationMhzMaxForVm)
            {
                reservationMhz = reservationMhzMaxForVm;
            }

            return reservationMhz;
        }

        public HostCpuInfo GetCpuInfo()
        {
            return (HostCpuInfo)VimSupportLib.GetDynamicProperty(Host, "hardware.cpuInfo");
        }

        private ResourcePoolRuntimeInfo GetRuntimeInfo()
        {
            return (ResourcePoolRuntimeInfo)VimSupportLib.GetDynamicProperty(ResourcePool, "runtime");
        }

        public short MaxCpusForVm
        {
            get
            {
                // With 8 cores and hyperthreading active this returns 16.
                short ret = GetCpuInfo().numCpuCores;

                if (IsHyperThreadActive) ret = (short)(ret * 2);

                return ret;
            }
        }

        public bool IsHyperThreadActive
        {
            get
            {
                return (bool)VimSupportLib.GetDynamicProperty(Host, "config.hyperThread.active");
            }
        }
    }
}
