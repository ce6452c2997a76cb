/*
 * Logon provider codes passed to LogonUser; WINNT50 has value 3.
 */
using System;

namespace EvveVex.Integrations.Common.Authentication
{
  [Serializable]
  public enum LogonProvider
  {
    WINNT50 = 0x00000003,
  }
}
