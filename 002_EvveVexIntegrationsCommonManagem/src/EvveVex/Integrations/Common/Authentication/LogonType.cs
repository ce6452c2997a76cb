/*
 * Logon type codes for LogonUser; NewCredentials, value 9, is ImpersonationContext's default.
 */
using System;

namespace EvveVex.Integrations.Common.Authentication
{
  [Serializable]
  public enum LogonType
  {
    NewCredentials = 0x00000009
  }
}
