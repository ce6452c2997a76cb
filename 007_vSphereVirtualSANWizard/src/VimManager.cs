/*
 * Base for vSphere API helpers: holds the VIM client, a support library and an SMS client, and
 * caches the service content. Only the VIM client is required; the other two may be null.
 */
using System;
using Vim25Api;

namespace vSphereVirtualSANWizard
{
    public abstract class VimManager
    {
        protected readonly VimSupportLib VimSupportLib;

        protected VimManager(VimPortTypeClient vimService, VimSupportLib vimSupportLib, EvveVex.Sms.SmsPortTypeClient smsService)
        {
            VimSupportLib = vimSupportLib;
            if (vimService == null)
            {
                throw new ArgumentNullException(nameof(vimService));
            }
            VimService = vimService;
            SMSService = smsService;
        }

        public VimPortTypeClient VimService { get; }

        public EvveVex.Sms.SmsPortTypeClient SMSService { get; }

        private ServiceContent _serviceContent;
        /// <summary>
        /// Retrieved once from the well-known ServiceInstance object on first access, then reused.
        /// </summary>
        public ServiceContent ServiceContent
        {
            get
            {
                if (_serviceContent == null)
                {
                    _serviceContent = VimService.RetrieveServiceContent(new ManagedObjectReference
                    {
                        type = "ServiceInstance",
                        Value = "ServiceInstance"
                    });
                }
                return _serviceContent;
            }
        }
    }
}
