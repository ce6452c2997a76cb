using Microsoft.Win32;

namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// System registry service interface.
  /// </summary>
  public interface ISystemRegistryService : IManagementService
  {
    /// <summary>
    /// Create a registry key.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="hive"></param>
    /// <param name="view"></param>
		void CreateRegistryKey(string key, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Default);
    /// <summary>
    /// Delete a registry key.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="hive"></param>
    /// <param name="view"></param>
		void DeleteRegistryKey(string key, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Default);
    /// <summary>
    /// Delete a registry value.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="valueName"></param>
    /// <param name="hive"></param>
    /// <param name="view"></param>
		void DeleteRegistryValue(string key, string valueName, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Default);
    /// <summary>
    /// Determines if a registry key exists.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="hive"></param>
    /// <param name="view"></param>
    /// <returns></returns>
		bool RegistryKeyExists(string key, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Default);
    /// <summary>
    /// Determines if a registry value exists.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="valueName"></param>
    /// <param name="hive"></param>
    /// <param name="view"></param>
    /// <returns></returns>
		bool RegistryValueExists(string key, string valueName, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Default);
    /// <summary>
    /// Enumerate sub registry keys.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="hive"></param>
    /// <param name="view"></param>
    /// <returns></returns>
		string[] EnumRegistryKey(string key, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Default);
    /// <summary>
    /// Enumerate key values.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="hive"></param>
    /// <param name="view"></param>
    /// <returns></returns>
		string[] EnumRegistryValues(string key, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Default);
    /// <summary>
    /// Enumerate key values.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="types"></param>
    /// <param name="hive"></param>
    /// <param name="view"></param>
    /// <returns></returns>
		string[] EnumRegistryValues(string key, out RegistryValueKind[] types, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Default);
    /// <summary>
    /// Retrieve a key value.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="valueName"></param>
    /// <param name="hive"></param>
    /// <param name="view"></param>
    /// <returns></returns>
		object GetRegistryValue(string key, string valueName, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Default);
    /// <summary>
    /// Retrieve a key value.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="valueName"></param>
    /// <param name="defaultValue"></param>
    /// <param name="hive"></param>
    /// <param name="view"></param>
    /// <returns></returns>
		object GetRegistryValue(string key, string valueName, object defaultValue, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Default);
    /// <summary>
    /// Configure a registry value.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="valueName"></param>
    /// <param name="value"></param>
    /// <param name="hive"></param>
    /// <param name="view"></param>
		void SetRegistryValue(string key, string valueName, uint value, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Default);
    /// <summary>
    /// Configure a registry value.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="valueName"></param>
    /// <param name="value"></param>
    /// <param name="hive"></param>
    /// <param name="view"></param>
		void SetRegistryValue(string key, string valueName, ulong value, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Default);
    /// <summary>
    /// Configure a registry value.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="valueName"></param>
    /// <param name="value"></param>
    /// <param name="isExpand"></param>
    /// <param name="hive"></param>
    /// <param name="view"></param>
		void SetRegistryValue(string key, string valueName, string value, bool isExpand = false, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Default);
    /// <summary>
    /// Configure a registry value.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="valueName"></param>
    /// <param name="value"></param>
    /// <param name="hive"></param>
    /// <param name="view"></param>
		void SetRegistryValue(string key, string valueName, string[] value, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Default);
    /// <summary>
    /// Configure a registry value.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="valueName"></param>
    /// <param name="value"></param>
    /// <param name="hive"></param>
    /// <param name="view"></param>
		void SetRegistryValue(string key, string valueName, byte[] value, RegistryHive hive = RegistryHive.LocalMachine, RegistryView view = RegistryView.Default);
	}
}
