/*
 * Companion kinds serialized under the CompanionType contract; RSAT is the only member.
 */
using System;
using System.Runtime.Serialization;

namespace EvveVex.Integrations.Common.Management
{
  [Serializable]
  [DataContract(Name = "CompanionType")]
	public enum CompanionType
	{
		[EnumMember] RSAT = 0,
	}
}
