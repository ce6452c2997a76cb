using System;
using System.Management;
using System.Collections.Generic;

namespace EvveVex.Integrations.Common.Management
{
  /// <summary>
  /// Base contract for typed WMI access; the service owns a connection and must be disposed.
  /// </summary>
  public interface IManagementService : IDisposable
	{
    /// <summary>
    /// Server URI.
    /// </summary>
		string Server { get; set; }
    /// <summary>
    /// Retrieves Management static meta-class instance.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
		T GetType<T>() where T : ManagementEntity, new();
    /// <summary>
    /// The options control how the class object is fetched.
    /// </summary>
    T GetType<T>(ObjectGetOptions options) where T : ManagementEntity, new();
    /// <summary>
    /// Retrieves a Management instance.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="path"></param>
    /// <returns></returns>
		T GetInstance<T>(string path) where T : ManagementEntity, new();
    /// <summary>
    /// The options control how the instance is fetched.
    /// </summary>
    T GetInstance<T>(string path, ObjectGetOptions options) where T : ManagementEntity, new();
		/// <summary>
		/// Returns every instance of the WMI class mapped to T.
		/// </summary>
		IEnumerable<T> GetInstances<T>() where T : ManagementEntity, new();
		/// <summary>
		/// Same as above, with enumeration options such as block size or timeout.
		/// </summary>
		IEnumerable<T> GetInstances<T>(EnumerationOptions options) where T : ManagementEntity, new();
    /// <summary>
    /// The condition is a WQL WHERE clause without the WHERE keyword.
    /// </summary>
    IEnumerable<T> GetInstances<T>(string condition) where T : ManagementEntity, new();
    /// <summary>
    /// Filtered by the condition, using the given enumeration options.
    /// </summary>
    IEnumerable<T> GetInstances<T>(string condition, EnumerationOptions options) where T : ManagementEntity, new();
		/// <summary>
		/// Objects linked to the object at entityPath through any association.
		/// </summary>
		IEnumerable<T> GetAssociators<T>(string entityPath) where T : ManagementEntity, new();
    /// <summary>
    /// Limited to associated objects of resultClass.
    /// </summary>
    IEnumerable<T> GetAssociators<T>(string entityPath, string resultClass) where T : ManagementEntity, new();
		/// <summary>
		/// Filters follow the WMI ASSOCIATORS OF query; null parameters are left out of the query.
		/// </summary>
		IEnumerable<T> GetAssociators<T>(string entityPath, string associationClass, string resultClass, string resultRole, string role) where T : ManagementEntity, new();
		/// <summary>
		/// Same as above, with enumeration options.
		/// </summary>
		IEnumerable<T> GetAssociators<T>(string entityPath, string associationClass, string resultClass, string resultRole, string role, EnumerationOptions options) where T : ManagementEntity, new();
    /// <summary>
    /// Returns association objects that refer to entityPath in the given role.
    /// </summary>
    IEnumerable<T> GetReferences<T>(string entityPath, string resultClass, string role, EnumerationOptions options) where T : ManagementEntity, new();
    /// <summary>
    /// Retrieves a collection of managed objects that is associated with a specified managed object.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="entityPath"></param>
    /// <param name="resultClass"></param>
    /// <returns></returns>
		IEnumerable<T> GetReferences<T>(string entityPath, string resultClass) where T : ManagementEntity, new();
    /// <summary>
    /// Create a new instance of a specific type.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
		T CreateInstance<T>() where T : ManagementEntity, new();
	}
}
