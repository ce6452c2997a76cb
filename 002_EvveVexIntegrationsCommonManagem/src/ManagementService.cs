using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Security;
using EvveVex.Integrations.Common.Properties;


namespace EvveVex.Integrations.Common.Management {


  /// <summary>
  /// Provides access to a WMI management service.
  /// </summary>
  /// <remarks>
  /// Derived classes can use the <see cref="GetScope{T}"/>, <see cref="GetPath{T}"/>, <see cref="GetNamespace{T}"/> and <see cref="GetClass{T}"/> methods to obtain the
  /// scope (namespace/instance), path (entity path), namespace (WMI namespace) and class (WMI class) for a given <see cref="ManagementEntity"/>-derived type.  These 
  /// values are derived from attributes attached to the corresponding <see cref="ManagementEntity"/>-derived type.
  /// </remarks>
  public abstract class ManagementService : IManagementService {

    /// <summary>
    /// Set once by Dispose(bool); nothing else in this class reads it, so calls made after disposal
    /// are not refused here.
    /// </summary>
    private          bool                            _disposed;
    /// <summary>
    /// Keyed by the full path string (server plus namespace), so every entity type in the same
    /// namespace on the same server shares one scope and its connection options. A plain Dictionary
    /// with no locking, so concurrent callers of GetScope can race on the add.
    /// </summary>
    private readonly IDictionary<string, ManagementScope> _cache = new Dictionary<string, ManagementScope>();

    /// <summary>
    /// Specifies connection options for the management service.
    /// </summary>
    protected ConnectionOptions ConnectionOptions { get; set; }


    /// <summary>
    /// Gets or sets the target server's name.
    /// </summary>
    /// <remarks>
    /// By default this value will be changed to the value passed to the constructor (see <see cref="ManagementService(string, ConnectionOptions)"/> or 
    /// <see cref="ManagementService(string, string, SecureString)"/>).
    /// </remarks>
    public string Server { get; set; }


    /// <summary>
    /// Creates a new <see cref="ManagementService"/> instance.
    /// </summary>
    protected ManagementService() { }


    /// <summary>
    /// Creates a new <see cref="ManagementService"/> instance.
    /// </summary>
    /// <param name="server">
    ///   The name of the server that implements the management service.
    /// </param>
    protected ManagementService(string server) : this( server, (string) null, null ) { }


    /// <summary>
    /// Creates a new <see cref="ManagementService"/> instance.
    /// </summary>
    /// <param name="server">
    ///   The name of the server that implements the management service.
    /// </param>
    /// <param name="userName">
    ///   The user name used to authenticate to the server, or <see langword="null"/> to use the current user.
    /// </param>
    /// <param name="password">
    ///   The password used to authenticate to the server, or <see langword="null"/> to use the current user.
    /// </param>
    protected ManagementService(string server, string userName, SecureString password) : this( server, new ConnectionOptions {
      Username = userName,
      SecurePassword = password
    } ) { }


    /// <summary>
    /// Creates a new <see cref="ManagementService"/> instance.
    /// </summary>
    /// <param name="server">
    ///   The name of the server that implements the management service.
    /// </param>
    /// <param name="connectionOptions">
    ///   Connection options to use when connecting to the management service, or <see langword="null"/> to use default connection options.
    /// </param>
    protected ManagementService(string server, ConnectionOptions connectionOptions) {
      // Server is only copied here; later changes to the Server property affect new paths, but
      // scopes already cached under the old path stay in the cache.
      Server = server;

      // Clone connection options so they can't be modified outside of this instance (e.g. password, Lang)...
      ConnectionOptions = connectionOptions != null ? (ConnectionOptions) connectionOptions.Clone() : new ConnectionOptions();
    }


    /// <summary>
    /// Gets a <see cref="ManagementEntity"/> instance that represents the specified WMI type.
    /// </summary>
    /// <typeparam name="T">
    ///   A <see cref="ManagementEntity"/>-derived type for the given WMI type.
    /// </typeparam>
    /// <returns>
    ///   A <see cref="ManagementEntity"/>-derived type instance that represents the specified WMI type.
    /// </returns>
    /// <remarks>
    /// This method is equivalent to calling <c>GetType&lt;T&gt;(new ObjectGetOptions())</c>.
    /// </remarks>
    public virtual T GetType<T>() where T : ManagementEntity, new() {
      // A fresh ObjectGetOptions per call, so callers never share or mutate one options object.
      return GetType<T>( new ObjectGetOptions() );
    }


    /// <summary>
    /// Gets a <see cref="ManagementEntity"/> instance that represents the specified WMI type.
    /// </summary>
    /// <typeparam name="T">
    ///   A <see cref="ManagementEntity"/>-derived type for the given WMI type.
    /// </typeparam>
    /// <param name="options">
    ///   The options for WMI class retrieval.
    /// </param>
    /// <returns>
    ///   A <see cref="ManagementEntity"/>-derived type instance that represents the specified WMI type.
    /// </returns>
    public virtual T GetType<T>(ObjectGetOptions options) where T : ManagementEntity, new() {
      // The class is bound to the cached scope for T, so it uses that scope's connection options
      // and server; the class name comes from GetClass, falling back to the type name.
      var dataItem = new ManagementClass( GetScope<T>(), new ManagementPath( GetClass<T>() ), options );

      var retVal = new T();
      try {
        // If Initialize throws, the half-built entity is disposed before rethrowing, so the caller
        // never receives it and the data item is not left without an owner.
        retVal.Initialize( dataItem );
      } catch ( Exception ) {
        retVal.Dispose();
        throw;
      }

      return retVal;
    }


    /// <summary>
    /// Gets a <see cref="ManagementEntity"/> instance that represents a WMI object with the specified path.
    /// </summary>
    /// <typeparam name="T">
    ///   A <see cref="ManagementEntity"/>-derived type for the given WMI type.
    /// </typeparam>
    /// <param name="entityPath">
    ///   The path of the instance to retrieve.
    /// </param>
    /// <returns>
    ///   A <see cref="ManagementEntity"/>-derived type instance that represents the WMI object with the specified path.
    /// </returns>
    /// <remarks>
    /// This method is equivalent to calling <c>GetInstance&lt;T&gt;(entityPath, new ObjectGetOptions())</c>.
    /// </remarks>
    public virtual T GetInstance<T>(string entityPath) where T : ManagementEntity, new() {
      return GetInstance<T>( entityPath, new ObjectGetOptions() );
    }


    /// <summary>
    /// Gets a <see cref="ManagementEntity"/> instance that represents a WMI object with the specified path.
    /// </summary>
    /// <typeparam name="T">
    ///   A <see cref="ManagementEntity"/>-derived type for the given WMI type.
    /// </typeparam>
    /// <param name="entityPath">
    ///   The path of the instance to retrieve.
    /// </param>
    /// <param name="options">
    ///   The options for WMI instance retrieval.
    /// </param>
    /// <returns>
    ///   A <see cref="ManagementEntity"/>-derived type instance that represents the WMI object with the specified path.
    /// </returns>
    public virtual T GetInstance<T>(string entityPath, ObjectGetOptions options) where T : ManagementEntity, new() {
      // Whitespace-only paths are rejected as well as null, and both report ArgumentNullException
      // rather than ArgumentException.
      if ( string.IsNullOrWhiteSpace( entityPath ) ) throw new ArgumentNullException( nameof( entityPath ) );

      // The path is resolved within T's scope, so a relative path is read against T's namespace on
      // Server.
      var dataItem = new ManagementObject( GetScope<T>(), new ManagementPath( entityPath ), options );

      var retVal = new T();
      try {
        retVal.Initialize( dataItem );
      } catch ( Exception ) {
        retVal.Dispose();
        throw;
      }

      return retVal;
    }


    /// <summary>
    /// Gets instances of the specified WMI type.
    /// </summary>
    /// <typeparam name="T">
    ///   A <see cref="ManagementEntity"/>-derived type representing the WMI type to retrieve instances for.
    /// </typeparam>
    /// <returns>
    ///   A collection of <typeparamref name="T"/> instances.
    /// </returns>
    /// <remarks>
    /// This method is equivalent to calling <c>GetInstances&lt;T&gt;(string.Empty)</c>.
    /// </remarks>
    public virtual IEnumerable<T> GetInstances<T>() where T : ManagementEntity, new() {
      // An empty condition yields a query with no WHERE clause, returning every instance of the
      // class.
      return GetInstances<T>( string.Empty );
    }


    /// <summary>
    /// Gets instances of the specified WMI type.
    /// </summary>
    /// <typeparam name="T">
    ///   A <see cref="ManagementEntity"/>-derived type representing the WMI type to retrieve instances for.
    /// </typeparam>
    /// <param name="options">
    ///   The enumeration options for WMI instance retrieval.
    /// </param>
    /// <returns>
    ///   A collection of <typeparamref name="T"/> instances.
    /// </returns>
    /// <remarks>
    /// This method is equivalent to calling <c>GetInstances&lt;T&gt;(string.Empty, options)</c>.
    /// </remarks>
    public virtual IEnumerable<T> GetInstances<T>(EnumerationOptions options) where T : ManagementEntity, new() {
      return GetInstances<T>( string.Empty, options );
    }


    /// <summary>
    /// Gets instances of the specified WMI type.
    /// </summary>
    /// <typeparam name="T">
    ///   A <see cref="ManagementEntity"/>-derived type representing the WMI type to retrieve instances for.
    /// </typeparam>
    /// <param name="condition">
    ///   The condition under which to retrieve WMI instances.
    /// </param>
    /// <returns>
    ///   A collection of <typeparamref name="T"/> instances.
    /// </returns>
    /// <remarks>
    /// This method is equivalent to calling <c>GetInstances&lt;T&gt;(condition, new EnumerationOptions { EnumerateDeep = true })</c>.
    /// </remarks>
    public virtual IEnumerable<T> GetInstances<T>(string condition) where T : ManagementEntity, new() {
      // EnumerateDeep makes the query also return instances of subclasses of the class, not just
      // the class itself.
      return GetInstances<T>( condition, new EnumerationOptions { EnumerateDeep = true } );
    }


    /// <summary>
    /// Gets instances of the specified WMI type.
    /// </summary>
    /// <typeparam name="T">
    ///   A <see cref="ManagementEntity"/>-derived type representing the WMI type to retrieve instances for.
    /// </typeparam>
    /// <param name="condition">
    ///   The condition under which to retrieve WMI instances.
    /// </param>
    /// <param name="options">
    ///   The enumeration options for WMI instance retrieval.
    /// </param>
    /// <returns>
    ///   A collection of <typeparamref name="T"/> instances.
    /// </returns>
    public virtual IEnumerable<T> GetInstances<T>(string condition, EnumerationOptions options) where T : ManagementEntity, new() {

      // The condition is passed into the WQL text unchanged; callers must escape values
      // themselves, for example through EscapeParam.
      var query = new SelectQuery {
        ClassName = GetClass<T>(),
        Condition = condition
      };

      // Lazy: ExecuteQuery is an iterator, so nothing goes to the server until the result is
      // enumerated, and each enumeration runs the query again.
      return ExecuteQuery<T>( query, options );
    }


    /// <summary>
    /// Gets the instances associated with the WMI object with the specified path.
    /// </summary>
    /// <typeparam name="T">
    ///   The WMI type of the instances to retrieve.
    /// </typeparam>
    /// <param name="entityPath">
    ///   The path of the WMI object for which to retrieve the associated instances.
    /// </param>
    /// <returns>
    ///   A collection of instances of the specified type.
    /// </returns>
    public virtual IEnumerable<T> GetAssociators<T>(string entityPath) where T : ManagementEntity, new() {
      // Defaults the result class to T's WMI class, so only associators of that class come back.
      return GetAssociators<T>( entityPath, null, GetClass<T>(), null, null );
    }


    /// <summary>
    /// Gets the instances associated with the WMI object with the specified path.
    /// </summary>
    /// <typeparam name="T">
    ///   The WMI type of the instances to retrieve.
    /// </typeparam>
    /// <param name="entityPath">
    ///   The path of the WMI object for which to retrieve the associated instances.
    /// </param>
    /// <param name="resultClass">
    ///   The class or subclass of the objects to be returned.
    /// </param>
    /// <returns>
    ///   A collection of instances of the specified type.
    /// </returns>
    public virtual IEnumerable<T> GetAssociators<T>(string entityPath, string resultClass) where T : ManagementEntity, new() {
      return GetAssociators<T>( entityPath, null, resultClass, null, null );
    }


    /// <summary>
    /// Gets the instances associated through <paramref name="associationClass"/>, of class <paramref name="resultClass"/>,
    /// optionally playing <paramref name="resultRole"/> in the association.
    /// </summary>
    public virtual IEnumerable<T> GetAssociators<T>(string entityPath, string associationClass, string resultClass, string resultRole = null) where T : ManagementEntity, new() {
      return GetAssociators<T>( entityPath, associationClass, resultClass, resultRole, null );
    }


    /// <summary>
    /// Gets the instances associated with the WMI object with the specified path.
    /// </summary>
    /// <typeparam name="T">
    ///   The WMI type of the instances to retrieve.
    /// </typeparam>
    /// <param name="entityPath">
    ///   The path of the WMI object for which to retrieve the associated instances.
    /// </param>
    /// <param name="associationClass">
    ///   The class or subclass of the association objects to be returned.
    /// </param>
    /// <param name="resultClass">
    ///   The class or subclass of the objects to be returned.
    /// </param>
    /// <param name="resultRole">
    ///   The role of the objects to be returned.
    /// </param>
    /// <param name="role">
    ///   The role of the source object in the association.
    /// </param>
    /// <returns>
    ///   A collection of instances of the specified type.
    /// </returns>
    public virtual IEnumerable<T> GetAssociators<T>(string entityPath, string associationClass, string resultClass, string resultRole, string role) where T : ManagementEntity, new() {
      return GetAssociators<T>( entityPath, associationClass, resultClass, resultRole, role, new EnumerationOptions {
        EnumerateDeep = true
      } );
    }


    /// <summary>
    /// Gets the instances associated with the WMI object with the specified path.
    /// </summary>
    /// <typeparam name="T">
    ///   The WMI type of the instances to retrieve.
    /// </typeparam>
    /// <param name="entityPath">
    ///   The path of the WMI object for which to retrieve the associated instances.
    /// </param>
    /// <param name="associationClass">
    ///   The class or subclass of the association objects to be returned.
    /// </param>
    /// <param name="resultClass">
    ///   The class or subclass of the objects to be returned.
    /// </param>
    /// <param name="resultRole">
    ///   The role of the objects to be returned.
    /// </param>
    /// <param name="role">
    ///   The role of the source object in the association.
    /// </param>
    /// <param name="options">
    ///   The enumeration options for WMI instance retrieval.
    /// </param>
    /// <returns>
    ///   A collection of instances of the specified type.
    /// </returns>
    public virtual IEnumerable<T> GetAssociators<T>(string entityPath, string associationClass, string resultClass, string resultRole, string role, EnumerationOptions options) where T : ManagementEntity, new() {
      // Validated eagerly, before any query is built, whereas errors from the query itself only
      // surface once the result is enumerated.
      if ( string.IsNullOrWhiteSpace( entityPath ) ) throw new ArgumentNullException( nameof( entityPath ) );

      // Null association, role and result-role values leave those clauses out of the ASSOCIATORS
      // OF query.
      var query = new RelatedObjectQuery( entityPath, resultClass ) {
        RelationshipClass = associationClass,
        RelatedRole = resultRole,
        ThisRole = role
      };

      return ExecuteQuery<T>( query, options );
    }


    /// <summary>
    /// Gets the instances related to the WMI object with the specified path.
    /// </summary>
    /// <typeparam name="T">
    ///   The WMI type of the instances to retrieve.
    /// </typeparam>
    /// <param name="entityPath">
    ///   The path of the WMI object for which to retrieve the related instances.
    /// </param>
    /// <param name="resultClass">
    ///   The class or subclass of the objects to be returned.
    /// </param>
    /// <returns>
    ///   A collection of instances of the specified type.
    /// </returns>
    public virtual IEnumerable<T> GetReferences<T>(string entityPath, string resultClass) where T : ManagementEntity, new() {
      // Also enumerates deep, matching the other convenience overloads.
      return GetReferences<T>( entityPath, resultClass, null, new EnumerationOptions {
        EnumerateDeep = true
      } );
    }


    /// <summary>
    /// Gets the instances related to the WMI object with the specified path.
    /// </summary>
    /// <typeparam name="T">
    ///   The WMI type of the instances to retrieve.
    /// </typeparam>
    /// <param name="entityPath">
    ///   The path of the WMI object for which to retrieve the related instances.
    /// </param>
    /// <param name="resultClass">
    ///   The class or subclass of the objects to be returned.
    /// </param>
    /// <param name="role">
    ///   The role of the source object.
    /// </param>
    /// <param name="options">
    ///   The enumeration options for WMI instance retrieval.
    /// </param>
    /// <returns>
    ///   A collection of instances of the specified type.
    /// </returns>
    public virtual IEnumerable<T> GetReferences<T>(string entityPath, string resultClass, string role, EnumerationOptions options) where T : ManagementEntity, new() {
      // Same eager check as GetAssociators; the query runs lazily.
      if ( string.IsNullOrWhiteSpace( entityPath ) ) throw new ArgumentNullException( nameof( entityPath ) );

      // REFERENCES OF returns the association objects themselves, not the objects at their far
      // ends.
      var query = new RelationshipQuery( entityPath, resultClass ) {
        ThisRole = role
      };

      return ExecuteQuery<T>( query, options );
    }


    /// <summary>
    /// Creates a new instance of the specified WMI type.
    /// </summary>
    /// <typeparam name="T">
    ///   A <see cref="ManagementEntity"/>-derived type representing the WMI type for which a new instance is to be created.
    /// </typeparam>
    /// <returns>
    ///   A new uncommitted instance of the specified WMI type.
    /// </returns>
    /// <remarks>
    /// <para>
    /// Before calling this method, ensure that any static default properties required by the the <typeparamref name="T"/> WMI type have been set.  If the static
    /// properties haven't been set the <see cref="ManagementException"/> "General failure" exception will be thrown when setting instance properties.
    /// </para>
    /// <para>
    /// This method is not supported by Hyper-V version 1.
    /// </para>
    /// </remarks>
    public virtual T CreateInstance<T>() where T : ManagementEntity, new() {

      // The entity returned by GetType is never disposed; only its class object is used to spawn
      // the new instance. The instance exists only in memory until it is committed.
      var dataItem = ((ManagementClass) GetType<T>().DataItem).CreateInstance();

      var retVal = new T();
      try {
        // Same dispose-and-rethrow rule as GetType.
        retVal.Initialize( dataItem );
      } catch ( Exception ) {
        retVal.Dispose();
        throw;
      }

      return retVal;
    }


    /// <summary>
    /// Invokes the specified method with no parameters.
    /// </summary>
    /// <param name="entity">
    ///   The <see cref="ManagementEntity"/> instance representing the WMI object.
    /// </param>
    /// <param name="methodName">
    ///   The name of the method to invoke.
    /// </param>
    /// <returns>
    ///   A collection of method output arguments.
    /// </returns>
    /// <exception cref="MethodReturnValueException">
    /// The WMI method returned with a non-zero code.
    /// </exception>
    protected virtual IDictionary<string, object> InvokeMethod(ManagementEntity entity, string methodName) {
      // Null parameters means every input argument keeps its WMI default.
      return InvokeMethod( entity, methodName, null );
    }


    /// <summary>
    /// Invokes the specified method.
    /// </summary>
    /// <param name="entity">
    ///   The <see cref="ManagementEntity"/> instance representing the WMI object.
    /// </param>
    /// <param name="methodName">
    ///   The name of the method to invoke.
    /// </param>
    /// <param name="parameters">
    ///   The method execution parameters.
    /// </param>
    /// <returns>
    ///   A collection of method output arguments.
    /// </returns>
    /// <exception cref="MethodReturnValueException">
    /// The WMI method returned with a non-zero code.
    /// </exception>
    protected virtual IDictionary<string, object> InvokeMethod(ManagementEntity entity, string methodName, IDictionary<string, object> parameters) {
      return InvokeMethod( entity, methodName, parameters, new InvokeMethodOptions() );
    }


    /// <summary>
    /// Invokes the specified method.
    /// </summary>
    /// <param name="entity">
    ///   The <see cref="ManagementEntity"/> instance representing the WMI object.
    /// </param>
    /// <param name="methodName">
    ///   The name of the method to invoke.
    /// </param>
    /// <param name="parameters">
    ///   The method execution parameters.
    /// </param>
    /// <param name="options">
    ///   The method execution options.
    /// </param>
    /// <returns>
    ///   A collection of method output arguments.
    /// </returns>
    /// <exception cref="MethodReturnValueException">
    /// The WMI method returned with a non-zero code.
    /// </exception>
    protected virtual IDictionary<string, object> InvokeMethod(ManagementEntity entity, string methodName, IDictionary<string, object> parameters, InvokeMethodOptions options) {

      if ( entity == null ) throw new ArgumentNullException( nameof( entity ) );
      // Checked before the cast and call so a bad name fails locally rather than as a remote WMI
      // error.
      if ( string.IsNullOrWhiteSpace( methodName ) ) throw new ArgumentNullException( nameof( methodName ) );

      // Throws InvalidCastException if the entity wraps a ManagementClass, as GetType returns, so
      // only instance methods can be invoked this way.
      var dataItem   = (ManagementObject) entity.DataItem;
      // Returns null for a method with no input parameters, in which case a non-null parameters
      // dictionary throws NullReferenceException in the loop below.
      var inputParam = dataItem.GetMethodParameters( methodName );
      if ( parameters != null ) {
        foreach ( var param in parameters ) {
          // Later keys overwrite earlier ones; an unknown key makes WMI throw ManagementException.
          inputParam[ param.Key ] = param.Value;
        }
      }

      using ( var methodOutput = dataItem.InvokeMethod( methodName, inputParam, options ) ) {

        // Treated as a failure rather than returning an empty dictionary, because the ReturnValue
        // read below needs an output object.
        if ( methodOutput == null ) {
          throw new IntegrationException( string.Format( Resources.MethodOutputNullExceptionMessageFormat, entity.Class, methodName ) );
        }

        // The unboxing cast assumes ReturnValue is uint32; any other CIM type throws
        // InvalidCastException.
        uint returnValue = (uint) methodOutput[ "ReturnValue" ];
        switch ( returnValue ) {
          case 0:                       // Success
          // 4096 means the method went on asynchronously as a job; callers must read the job
          // reference from the returned outputs and track it.
          case 4096:                    // Started as job
            // Case-insensitive keys, so callers can look up outputs such as "ReturnValue" or "Job"
            // whatever the case. The dictionary is built before the output object is disposed.
            return methodOutput.Properties.OfType<PropertyData>().ToDictionary( p => p.Name, p => p.Value, StringComparer.OrdinalIgnoreCase );
          default:                      // Failed
            // Every other code, including 4096-range codes other than 4096 itself, is surfaced as
            // an exception carrying the raw value.
            throw new MethodReturnValueException( returnValue, entity.Class, methodName );
        }
      }
    }


    /// <summary>
    /// Executes the specified query.
    /// </summary>
    /// <typeparam name="T">
    ///   A <see cref="ManagementEntity"/>-derived type representing the WMI type for which the query is being executed.
    /// </typeparam>
    /// <param name="query">
    ///   The query to execute.
    /// </param>
    /// <param name="options">
    ///   Enumeration options.
    /// </param>
    /// <returns>
    ///   Query results.
    /// </returns>
    protected virtual IEnumerable<T> ExecuteQuery<T>(ObjectQuery query, EnumerationOptions options) where T : ManagementEntity, new() {

      // The searcher and result collection stay open until the iterator finishes or is disposed; a
      // caller that stops early must dispose the enumerator, which foreach does, to release them.
      using ( var searcher = new ManagementObjectSearcher( GetScope<T>(), query, options ) ) {

        using ( var data = searcher.Get() ) {
          foreach ( var item in data ) {

            var retVal = new T();
            try {
              // Each yielded entity is owned by the consumer; if Initialize fails, enumeration
              // stops with that exception and any items already yielded are not disposed here.
              retVal.Initialize( item );
            } catch ( Exception ) {
              retVal.Dispose();
              throw;
            }

            yield return retVal;
          }
        }
      }
    }


    /// <summary>
    /// Gets the <see cref="ManagementScope"/> to use for WMI operations for <typeparamref name="T"/> instances.
    /// </summary>
    /// <typeparam name="T">
    ///   The WMI type for which the management scope is to be returned
    /// </typeparam>
    /// <returns>
    ///   The <see cref="ManagementScope"/> to use for WMI operations for <typeparamref name="T"/> instances.
    /// </returns>
    protected virtual ManagementScope GetScope<T>() where T : ManagementEntity {

      // A new path object each call; only its Path string is used as the cache key.
      var      path = GetPath<T>();

      if ( !_cache.TryGetValue( path.Path, out var retVal ) ) {
        // The scope is created but not connected here; the connection is made on first use by the
        // WMI classes.
        retVal = new ManagementScope( path, ConnectionOptions );
        // Cached scopes live for this instance's lifetime and are never evicted or disposed.
        _cache.Add( path.Path, retVal );
      }

      return retVal;
    }


    /// <summary>
    /// Gets the <see cref="ManagementPath"/> to use for <typeparamref name="T"/> instances.
    /// </summary>
    /// <typeparam name="T">
    ///   The WMI type for which the management path is to be returned
    /// </typeparam>
    /// <returns>
    ///   The <see cref="ManagementPath"/> to use for <typeparamref name="T"/> instances.
    /// </returns>
    protected virtual ManagementPath GetPath<T>() where T : ManagementEntity {
      // A null or empty Server leaves the path on the local machine.
      return new ManagementPath {
        Server        = Server,
        NamespacePath = GetNamespace<T>(),
      };
    }


    /// <summary>
    /// Gets the namespace to use for <typeparamref name="T"/> instances.
    /// </summary>
    /// <typeparam name="T">
    ///   The WMI type for which the WMI namespace is to be returned.
    /// </typeparam>
    /// <returns>
    ///   The namespace to use for <typeparamref name="T"/> instances.
    /// </returns>
    protected virtual string GetNamespace<T>() {

      // Looks only at T itself, since the attribute is declared Inherited = false; a subclass
      // without its own attribute falls back to its CLR namespace.
      var attribute = (ManagementTypeAttribute) Attribute.GetCustomAttribute( typeof( T ), typeof( ManagementTypeAttribute ) );

      // The fallback uses the CLR namespace with dots, so types without an explicit Namespace in
      // the attribute rarely form a valid WMI namespace.
      return string.IsNullOrWhiteSpace( attribute?.Namespace )
        ? typeof( T ).Namespace
        : attribute.Namespace;
    }


    /// <summary>
    /// Gets the class to use for <typeparamref name="T"/> instances.
    /// </summary>
    /// <typeparam name="T">
    ///   The WMI type for which the WMI class is to be returned.
    /// </typeparam>
    /// <returns>
    ///   The class to use for <typeparamref name="T"/> instances.
    /// </returns>
    protected virtual string GetClass<T>() {

      var attribute = (ManagementTypeAttribute) Attribute.GetCustomAttribute( typeof( T ), typeof( ManagementTypeAttribute ) );

      // With no attribute Class, the CLR type name must match the WMI class name exactly.
      return string.IsNullOrWhiteSpace( attribute?.Class )
        ? typeof( T ).Name
        : attribute.Class;
    }


    /// <summary>
    /// Converts a <see cref="ManagementEntity"/> to its text representation.
    /// </summary>
    /// <param name="entity">
    ///   The <see cref="ManagementEntity"/> to convert.
    /// </param>
    /// <param name="format">
    ///   The text format.
    /// </param>
    /// <returns>
    ///   The <see cref="ManagementEntity"/> text representation.
    /// </returns>
    protected virtual string GetEntityText(ManagementEntity entity, TextFormat format = TextFormat.CimDtd20) {

      // CimDtd20 yields CIM-XML DTD 2.0 text, the form WMI methods expect for embedded-instance
      // string parameters.
      return entity.DataItem.GetText( format );
    }


    /// <summary>
    /// Escapes the specified WMI URI parameter (which could be a WMI object path, or case-sensitive URI parameter).
    /// </summary>
    /// <param name="param">
    ///   The parameter to escape.
    /// </param>
    /// <returns>
    ///   The parameter with any backslashes escaped.
    /// </returns>
    public static string EscapeParam(string param) {

      // Only backslashes are doubled; quotes and other characters pass through unchanged. A null
      // param throws NullReferenceException.
      return param.Replace( @"\", @"\\" );
    }


    /// <inheritdoc />
    public void Dispose() {
      // No GC.SuppressFinalize call; this class declares no finalizer.
      Dispose( true );
    }


    /// <summary>
    /// Releases resources used by this <see cref="ManagementService"/> service instance.
    /// </summary>
    /// <param name="disposing">
    ///   <see langword="true"/> if the method is being called from <see cref="Dispose()" />, or <see langword="false"/> if the method is being
    ///   called by a finalizer.
    /// </param>
    protected virtual void Dispose(bool disposing) {

      // Repeat calls are no-ops; the cached scopes are not released here.
      if ( _disposed ) return;

      _disposed = true;
    }

  }


  /// <summary>
  /// Provides metadata for a WMI managed type.
  /// </summary>
  [AttributeUsage( AttributeTargets.Class, Inherited = false )]
  public class ManagementTypeAttribute : Attribute {

    /// <summary>
    /// Gets or sets the WMI management namespace.
    /// </summary>
    public string Namespace { get; set; }


    /// <summary>
    /// Gets or sets the WMI management class.
    /// </summary>
    public string Class { get; set; }
  }


  /// <summary>
  /// Provides metadata for a WMI managed type.
  /// </summary>
  [AttributeUsage( AttributeTargets.Class, Inherited = false )]
  public class RegistryTypeAttribute : Attribute {

    /// <summary>
    /// Gets or sets the registry key containing configuration information for the service.
    /// </summary>
    public string RegistryKey { get; set; }
  }
}
