/*
 * Holds logging configuration in two immutable structs: LoggingSettings carries limits for message
 * timing, flood detection, packet and queue sizes and merge timeouts, and
 * LogDataStoreConfiguration says where a log store lives and what type it is. LoggingSettings
 * either takes built-in defaults or parses and clamps caller values into workable ranges.
 * LogDataStoreConfiguration trims the storage name and falls back to the running executable's
 * folder and name.
 */
using System;

namespace EvveVex.Executive.RuntimeSupport
 {
 public struct LoggingSettings
  {
  public const string DEFAULT_STORAGE_NAME = "log";
  private const int TIME_RESOLUTION = 10;
  private const int MAX_MESSAGES_PER_MILLISECOND = 10;
  private const int FLOOD_DETECTION_PERIOD = 500;
  private const int MAX_DELAY_BEFORE_SEND = 500;
  private const int MAX_PACKET_SIZE = 250;
  private const int MAX_QUEUE_SIZE = 20000;
  private const int MERGE_RETRY_TIMEOUT = 5000;
 private const int MERGE_CPU_LOAD_TIMEOUT = 500;

  public readonly bool Enabled;
  public readonly string StorageName;
  public readonly LogDataStoreType StorageType;
  public readonly int TimeResolution;
  public readonly int MaxMessagesPerMillisecond;
  public readonly int FloodDetectionPeriod;
  public readonly int MaxDelayBeforeSend;
  public readonly int MaxPacketSize;
  public readonly int MaxQueueSize;
  public readonly int MergeRetryTimeout;
  public readonly int MergeCpuLoadTimeout;

  /// <summary>
  /// Enables logging and takes every limit from the private constants, so no clamping is needed.
  /// </summary>
  public LoggingSettings(string storageName, LogDataStoreType storageType)
   {
   Enabled = true;
   StorageName = storageName;
   StorageType = storageType;
   TimeResolution = TIME_RESOLUTION;
   MaxMessagesPerMillisecond = MAX_MESSAGES_PER_MILLISECOND;
   FloodDetectionPeriod = FLOOD_DETECTION_PERIOD;
   MaxDelayBeforeSend = MAX_DELAY_BEFORE_SEND;
   MaxPacketSize = MAX_PACKET_SIZE;
   MaxQueueSize = MAX_QUEUE_SIZE;
   MergeRetryTimeout = MERGE_RETRY_TIMEOUT;
   MergeCpuLoadTimeout = MERGE_CPU_LOAD_TIMEOUT;
   }

  /// <summary>
  /// The storage type arrives as a string, and the two merge timeouts keep their defaults when
  /// omitted; the other values are clamped after assignment.
  /// </summary>
  public LoggingSettings (
    bool enabled,
    string storageName, 
    string storageType, 
    int timeResolution, 
    int maxMessagesPerMillisecond,
    int floodDetectionPeriod, 
    int maxDelayBeforeSend,
    int maxPacketSize, 
    int maxQueueSize,
    int mergeRetryTimeout = MERGE_RETRY_TIMEOUT,
    int mergeCpuLoadTimeout = MERGE_CPU_LOAD_TIMEOUT
    )
   {
   Enabled = enabled;
   StorageName = storageName;
   // Any parse failure, such as a null, empty or unknown name, leaves StorageType at Default
   // instead of throwing.
   try
    {
    StorageType = (LogDataStoreType) Enum.Parse(typeof(LogDataStoreType), storageType);
    }
   catch
    {
    StorageType = LogDataStoreType.Default;
    }
   TimeResolution = timeResolution;
   MaxMessagesPerMillisecond = maxMessagesPerMillisecond;
   FloodDetectionPeriod = floodDetectionPeriod;
   MaxDelayBeforeSend = maxDelayBeforeSend;
   MaxPacketSize = maxPacketSize;
   MaxQueueSize = maxQueueSize;
   MergeRetryTimeout = mergeRetryTimeout;
   MergeCpuLoadTimeout = mergeCpuLoadTimeout;
   // TimeResolution is raised to its minimum first, so the next two checks compare against the
   // clamped value: timeResolution 5 with floodDetectionPeriod 3 gives 10 for both.
   if ( TimeResolution < TIME_RESOLUTION )
    TimeResolution = TIME_RESOLUTION;
   if ( FloodDetectionPeriod < TimeResolution )
    FloodDetectionPeriod = TimeResolution;
   if ( MaxDelayBeforeSend < TimeResolution )
    MaxDelayBeforeSend = TimeResolution;
   if ( MaxMessagesPerMillisecond < 1 )
    MaxMessagesPerMillisecond = 1;
   if ( MaxPacketSize < 1 )
    MaxPacketSize = 1;
   // The queue must hold more than one packet: maxPacketSize 250 with maxQueueSize 100 makes the
   // queue 251.
   if ( MaxQueueSize <= MaxPacketSize )
    MaxQueueSize = MaxPacketSize + 1;
   // Negative merge timeouts become 0, and there is no upper bound.
   if ( MergeRetryTimeout < 0 )
    MergeRetryTimeout = 0;
   if ( MergeCpuLoadTimeout < 0 )
    MergeCpuLoadTimeout = 0;
   }
  } //~struct
 }

namespace EvveVex.Executive.RuntimeSupport
 {
 public struct LogDataStoreConfiguration
  {
  public readonly string BaseFolder;
  public readonly string StorageName;
  public readonly LogDataStoreType StorageType;

  public static bool operator == ( LogDataStoreConfiguration a, LogDataStoreConfiguration b )
   {
   return a.Equals ( b );
   }

  public static bool operator != ( LogDataStoreConfiguration a, LogDataStoreConfiguration b )
   {
   return !a.Equals ( b );
   }

  public override bool Equals ( object obj )
   {
   return obj != null && obj is LogDataStoreConfiguration && this.Equals ( (LogDataStoreConfiguration) obj );
   }

  /// <summary>
  /// Equality and the hash use only BaseFolder and StorageName, compared case-sensitively, so
  /// configurations that differ only in StorageType count as equal.
  /// </summary>
  public bool Equals ( LogDataStoreConfiguration param )
   {
   return this.BaseFolder == param.BaseFolder && this.StorageName == param.StorageName;
   }

  public override int GetHashCode ( )
   {
   // XORs the two string hashes and maps null to 0, using the same fields that Equals compares.
   return ( this.BaseFolder != null ? this.BaseFolder.GetHashCode ( ) : 0 ) ^ ( this.StorageName != null ? this.StorageName.GetHashCode ( ) : 0 );
   }

  public LogDataStoreConfiguration ( string storageName, LogDataStoreType storageType )
    : this ( GetDefaultBaseFolder(), storageName, storageType )
   {}

  public LogDataStoreConfiguration ( string baseFolder, string storageName, LogDataStoreType storageType )
   {
   BaseFolder = baseFolder;
   var tempStorageName = storageName;
   // Strips the directory and extension, so "logs/app.txt" becomes "app". If nothing remains, the
   // executable's name is used.
   if ( !string.IsNullOrEmpty( tempStorageName ) )
    tempStorageName = System.IO.Path.GetFileNameWithoutExtension ( tempStorageName );
   StorageName = !string.IsNullOrEmpty( tempStorageName ) ? tempStorageName : GetDefaultStorageName();
   // An undefined numeric value cast to the enum is replaced by Default.
   if ( !Enum.IsDefined( typeof(LogDataStoreType), storageType ) )
    StorageType = LogDataStoreType.Default;
   else StorageType = storageType;
   }

  static string GetExecutableFullName()
   {
   var asm = System.Reflection.Assembly.GetEntryAssembly();
   // With no managed entry assembly, the path of the process's main module is used instead.
   if ( asm != null )
    return asm.Location;
   return System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
   }

  static string GetDefaultBaseFolder()
   {
   return System.IO.Path.GetDirectoryName ( GetExecutableFullName() );
   }

  static string GetDefaultStorageName()
   {
   var fileName = GetExecutableFullName();
   if ( !string.IsNullOrEmpty( fileName ) )
    return System.IO.Path.GetFileNameWithoutExtension ( fileName );
   // Reached only when the executable path is null or empty.
   return LoggingSettings.DEFAULT_STORAGE_NAME;
   }
  } //~struct
 }
