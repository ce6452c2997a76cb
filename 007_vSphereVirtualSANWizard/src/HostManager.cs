/*
 * Binds one host reference to the VimManager services and lazily reads the host's product info and
 * name, caching each after its first property fetch.
 */
using System;
using Vim25Api;

namespace vSphereVirtualSANWizard
{
	public abstract class HostManager : VimManager
	{
		private AboutInfo _product;
		private string _name;

		protected HostManager(
			VimPortTypeClient vimService,
			VimSupportLib vimSupportLib,
			ManagedObjectReference host,
			EvveVex.Sms.SmsPortTypeClient smsService) : base(vimService, vimSupportLib, smsService)
		{
			// A null host is rejected here so every lazy getter below can query it.
			if (host == null)
				throw new ArgumentNullException(nameof(host));

			Host = host;
		}

		public ManagedObjectReference Host { get; }

		public AboutInfo Product
		{
			get
			{
				if (_product == null)
					_product = (AboutInfo)VimSupportLib.GetDynamicProperty(Host, "summary.config.product");

				return _product;
			}
		}

		public string Name
		{
			get
			{
				if (_name == null)
					_name = (string)VimSupportLib.GetDynamicProperty(Host, "name");

				return _name;
			}
		}
	}
}
