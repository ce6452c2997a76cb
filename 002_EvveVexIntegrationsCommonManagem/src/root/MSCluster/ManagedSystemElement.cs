/*
 * Base for cluster wrappers; supplies Name read from DataItem.
 */
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.MSCluster
{
	public abstract class ManagedSystemElement : ManagementEntity
	{
		public string Name { get { return (string)DataItem["Name"]; } }
	}
}
