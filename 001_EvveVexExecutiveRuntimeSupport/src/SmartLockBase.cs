/*
 * Keeps the bookkeeping behind SmartLock: a per-thread recursion count and acquire time, plus a
 * shared SmartLockState snapshot. The snapshot lists the holder threads, the threads with reported
 * timeouts and the thread that turned timeout warnings off. The snapshot's collections are only
 * exposed as copies; ChangeState builds a new snapshot from them and swaps it in with
 * Interlocked.CompareExchange, retrying on races. RegisterLock adds a holder on a thread's first
 * entry, and UnregisterLock removes it when the count returns to zero. IsTimedOut and
 * GetThreadIdValues read the current snapshot to find and describe long-held locks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Threading;

namespace EvveVex.Executive.RuntimeSupport
{
	/// <summary>
	/// Provides all common SmartLock functionality.
	/// </summary>
	public abstract class SmartLockBase
	{
		/// <summary>
		/// Maintains holder thread's Id, acquire time and source information.
		/// </summary>
		public struct LockHolderInfo
		{
			/// <summary>
			/// Thread acquire time.
			/// </summary>
			public long TimeAcquired { get; set; }

			/// <summary>
			/// Source of the lock taken.
			/// </summary>
			public string SourceLine { get; set; }

			/// <summary>
			/// Initializes a new instance of the <see cref="T:EvveVex.Executive.RuntimeSupport.SmartLockBase.LockHolderInfo"/> struct.
			/// </summary>
			/// <param name="timeAcquired">Time acquired.</param>
			/// <param name="sourceLine">Source line.</param>
			public LockHolderInfo( long timeAcquired, string sourceLine )
			{
				TimeAcquired = timeAcquired;
				SourceLine = sourceLine;
			}

			/// <summary>
			/// Returns a <see cref="string"/> that represents the current <see cref="T:EvveVex.Executive.RuntimeSupport.SmartLockBase.LockHolderInfo"/>.
			/// </summary>
			/// <returns>A <see cref="string"/> that represents the current <see cref="T:EvveVex.Executive.RuntimeSupport.SmartLockBase.LockHolderInfo"/>.</returns>
			public override string ToString()
			{
				// TimeAcquired holds DateTime.UtcNow ticks. The new DateTime has Kind Unspecified,
				// which ToLocalTime treats as UTC, so the text shows local clock time such as
				// 14:03:27.512.
				DateTime dateTimeAcquired = new DateTime(TimeAcquired);
				return string.Format("     TimeAcquired: {0}\n     Stack Trace: \n{1}", dateTimeAcquired.ToLocalTime().ToString("HH:mm:ss.fff"), SourceLine);
			}

		}

		/// <summary>
		/// Encapsulates information about current lock state.
		/// </summary>
		public class SmartLockState
		{

			#region Fields

			/// <summary>
			/// Never handed out directly. The accessors return copies, so ChangeState lambdas can
			/// edit them without touching the published snapshot.
			/// </summary>
			private readonly Dictionary<long, LockHolderInfo> mHoldingThreads;
			private readonly HashSet<long> mReportedTimeouts;

			/// <summary>
			/// -1 when no thread has turned warnings off.
			/// </summary>
			public readonly long TrackingDisabledThreadId;

			#endregion

			#region C'tor

			/// <summary>
			/// Default constructor, used only by SmartLockBase.
			/// </summary>
			public SmartLockState()
			{
				// Through the accessors, null collections read as an empty holder table and a null
				// reported-timeout set.
				mHoldingThreads = null;
				mReportedTimeouts = null;
				TrackingDisabledThreadId = -1;
			}

			/// <summary>
			/// Copy c'tor.
			/// </summary>
			public SmartLockState( long trackingDisabledThreadId, Dictionary<long, LockHolderInfo> holdingThreads, HashSet<long> reportedTimeouts )
			{
				// Stores the given collections without copying. Callers pass freshly copied
				// collections and do not touch them afterwards.
				mHoldingThreads = holdingThreads;
				mReportedTimeouts = reportedTimeouts;
				TrackingDisabledThreadId = trackingDisabledThreadId;
			}

			#endregion

			#region Accessors

			public Dictionary<long, LockHolderInfo> HoldingThreadsCopy
			{
				get
				{
					return mHoldingThreads != null ? new Dictionary<long, LockHolderInfo>( mHoldingThreads ) : new Dictionary<long, LockHolderInfo>();
				}
			}

			public HashSet<long> ReportedTimeoutsCopy
			{
				get
				{
					// Unlike HoldingThreadsCopy, this returns null when no set exists, so callers
					// must check for null.
					return mReportedTimeouts != null ? new HashSet<long>( mReportedTimeouts ) : null;
				}
			}

			#endregion
		}

		#region Fields

		/// <summary>
		/// Lower bound for the second acquire stage in SmartLock.EnterImpl.
		/// </summary>
		public const int TRY_ENTER_TIMEOUT_MS = 30000;

		protected const int MIN_TRY_ENTER_TIMEOUT_MS = 5000;

		/// <summary>
		/// Length of the first acquire stage, and the hold timeout used by the parameterless
		/// SmartLock constructor.
		/// </summary>
		protected const int DEFAULT_TIMEOUT_MS = 5000;
		protected const int CRITICAL_TIMEOUT_MS = 120000;

		/// <summary>
		/// Per-thread recursion count and acquire time. The state snapshot keeps the cross-thread
		/// view.
		/// </summary>
		private readonly CustomThreadLocal<ThreadLockStatus> mCurrentThreadLockStatus;

		/// <summary>
		/// Replaced as a whole by ChangeState. Readers take the reference once and work on its
		/// copies.
		/// </summary>
		protected SmartLockState mState = new SmartLockState();

		/// <summary>
		/// Hold limit in ticks for IsTimedOut. A negative value means infinite (-1 ms is -10000
		/// ticks).
		/// </summary>
		private readonly long mTimeout;

		protected readonly int mTryEnterTimeout;

		protected readonly long mId;

		protected readonly string mSourceLine;

		internal const string SOURCE_LINE_FORMAT = "File - {0},\nMember - {1},\nLine - {2}";

		/// <summary>
		/// Shared by all locks. NewLockId hands out 0, 1, 2, and so on.
		/// </summary>
		private static long sNextLockId;

		#endregion

		#region C'tor

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected SmartLockBase( TimeSpan timeout, int callDepth,
					 [CallerMemberName] string memberName = "",
					 [CallerFilePath] string filePath = "",
					 [CallerLineNumber] int lineNumber = 0 )
		{
			mCurrentThreadLockStatus = new CustomThreadLocal<ThreadLockStatus>( () => new ThreadLockStatus() );
			mSourceLine = null;
			mId = NewLockId();

			// Among negative values, only -1 ms (Timeout.Infinite) is accepted.
			if( timeout.TotalMilliseconds != Timeout.Infinite && timeout.TotalMilliseconds < 0 )
				throw new ArgumentException( "Invalid timeout parameter! Should be non-negative or equal to Timeout.Infinite.", "timeout" );

			mTimeout = timeout.Ticks;

			// For example, 5 s gives max(30000, 5000) = 30000, 60 s gives 60000, and infinite
			// gives max(30000, -1) = 30000. Very long spans are capped at int.MaxValue before the
			// cast.
			mTryEnterTimeout = Math.Max( TRY_ENTER_TIMEOUT_MS, (int)Math.Min( int.MaxValue, timeout.TotalMilliseconds ) );

			mSourceLine = string.Format( SOURCE_LINE_FORMAT, filePath, memberName, lineNumber );
		}

		#endregion

		#region Lock state

		public long Id
		{
			get
			{
				return mId;
			}
		}

		public bool HeldByCurrentThread()
		{
			// Per thread: true only for a thread whose own count is positive.
			return LockCount > 0;
		}

		public int LockCount
		{
			get
			{
				// Returns 0 without reading Value when IsValueCreated is false for this thread.
				return mCurrentThreadLockStatus.IsValueCreated ? mCurrentThreadLockStatus.Value.LockCount : 0;
			}
			set
			{
				mCurrentThreadLockStatus.Value.LockCount = value;
			}
		}

		public long TimeAcquired
		{
			get
			{
				return mCurrentThreadLockStatus.IsValueCreated ? mCurrentThreadLockStatus.Value.TimeAcquired : 0;
			}
			set
			{
				// Ignored while this thread's count is 0, so LockCount must be set first.
				if( LockCount > 0 )
					mCurrentThreadLockStatus.Value.TimeAcquired = value;
			}
		}

		/// <summary>
		/// Returns the current snapshot, which another thread may replace right after.
		/// </summary>
		public SmartLockState GetState()
		{
			return mState;
		}

		public bool IsTimedOut()
		{
			TimeSpan dummyTimeSpan;
			long dummyId;

			return IsTimedOut( DateTime.UtcNow.Ticks, out dummyTimeSpan, out dummyId );
		}

		/// <summary>
		/// Finds the holder with the longest hold. For example, with mTimeout = 5 s (50,000,000
		/// ticks) and a holder that acquired 6 s ago, the hold is 60,000,000 ticks, so it returns
		/// true with timeHeld = 6 s and that thread's id.
		/// </summary>
		public bool IsTimedOut( long nowTicks, out TimeSpan timeHeld, out long holdingThreadId )
		{
			timeHeld = TimeSpan.Zero;
			holdingThreadId = -1;

			// An infinite timeout never times out.
			if( mTimeout < 0 )
				return false;

			var holdingThreadsCopy = mState.HoldingThreadsCopy;
			long longestTimeHeld = 0;

			foreach( var holderInfo in holdingThreadsCopy )
			{
				var currentHolderId = holderInfo.Key;
				var currentTimeAcquired = holderInfo.Value.TimeAcquired;
				var currentTimeHeld = nowTicks - currentTimeAcquired;
				if( currentTimeHeld > longestTimeHeld )
				{
					holdingThreadId = currentHolderId;
					longestTimeHeld = currentTimeHeld;
				}
			}

			// holdingThreadId stays -1 when the table is empty, so an empty table returns false.
			if( longestTimeHeld > mTimeout && holdingThreadId >= 0 )
			{
				timeHeld = TimeSpan.FromTicks( longestTimeHeld );
				return true;
			}

			return false;
		}

		public string SourceLine
		{
			get
			{
				return mSourceLine;
			}
		}

		public long LockWaitTimeout
		{
			get
			{
				return mTimeout;
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void RegisterLock( int callDepth, string lockSource = null )
		{
			// Only a thread's first entry notifies ConcurrencyMonitor and adds a holder entry.
			// Nested entries just increase the count.
			if( HeldByCurrentThread() == false )
			{
				ConcurrencyMonitor.LockTaken( this, callDepth + 1 );
				LockCount++;
				TimeAcquired = DateTime.UtcNow.Ticks;

				ChangeState( oldState =>
				{
					var holdingThreadsCopy = oldState.HoldingThreadsCopy;
					// Uses the given source, or the creation site when IsNullOrEmpty reports true
					// for it.
					holdingThreadsCopy.Add( ManagedThreadWrapper.CurrentThreadId, new LockHolderInfo( TimeAcquired, lockSource.IsNullOrEmpty() ? mSourceLine : lockSource ) );
					return new SmartLockState( oldState.TrackingDisabledThreadId, holdingThreadsCopy, oldState.ReportedTimeoutsCopy );
				} );
			}
			else
				LockCount++;
		}

		private SmartLockState CompareExchangeState( ref SmartLockState oldValue, SmartLockState newValue )
		{
			return Interlocked.CompareExchange<SmartLockState>( ref mState, newValue, oldValue );
		}

		// Returns false if 'changeAction' returns null. Returns true otherwise.
		internal bool ChangeState( Func<SmartLockState, SmartLockState> changeAction )
		{
			SmartLockState originalState;
			SmartLockState newState;

			// Optimistic loop: compute a new snapshot from the one read, then swap only if mState
			// still holds it. CompareExchange returns what it found, so a mismatch means another
			// thread won and the lambda runs again on the newer state. Lambdas must therefore be
			// safe to run more than once.
			do
			{
				originalState = mState;

				newState = changeAction( originalState );
				if( newState == null )
					return false;
			} while( CompareExchangeState( ref originalState, newState ) != originalState );

			return true;
		}


		[MethodImpl( MethodImplOptions.NoInlining )]
		protected void UnregisterLock( int callDepth )
		{
			// Throws when this thread holds no level.
			if( HeldByCurrentThread() == false )
				throw new InvalidOperationException( "The lock is not held by the current thread." );

			LockCount--;

			// At count 0, the holder entry is removed first, then ConcurrencyMonitor is told of
			// the release.
			if( LockCount == 0 )
				MarkLockUnregistered( "Releasing lock" );

			if( LockCount == 0 )
				ConcurrencyMonitor.LockReleased( this, callDepth + 1 );
		}


		/// <summary>
		/// Removes this thread's holder entry and reported-timeout mark, and clears
		/// TrackingDisabledThreadId if this thread set it.
		/// </summary>
		protected void MarkLockUnregistered( string messageHead )
		{
			long timeTaken = 0;
			bool timeoutReported = false;
			long currentThreadId = ManagedThreadWrapper.CurrentThreadId;
			ChangeState( oldState =>
			 {
				 var holdingThreadsCopy = oldState.HoldingThreadsCopy;
				 var reportedTimeoutsCopy = oldState.ReportedTimeoutsCopy;
				 long trackingDisabledThreadId = oldState.TrackingDisabledThreadId;

				 // timeoutReported and timeTaken are captured and rewritten on each ChangeState
				 // retry, so the values used after the loop come from the run that was swapped in.
				 timeoutReported = reportedTimeoutsCopy != null && reportedTimeoutsCopy.Remove( currentThreadId );

				 if( timeoutReported )
					 timeTaken = holdingThreadsCopy[currentThreadId].TimeAcquired;
				 holdingThreadsCopy.Remove( currentThreadId );

				 if( trackingDisabledThreadId == currentThreadId )
					 trackingDisabledThreadId = -1;

				 return new SmartLockState( trackingDisabledThreadId, holdingThreadsCopy, reportedTimeoutsCopy );
			 } );
			if( timeoutReported )
			{
				// For example, with mTimeout 5 s and a hold of 7.2 s, the warning reports a
				// timeout of 5 sec and a hold of 8 sec, because seconds are rounded up.
				TimeSpan timeHeld = TimeSpan.FromTicks( DateTime.UtcNow.Ticks - timeTaken );
				ConcurrencyMonitor.LogWarning( LogVisibility.Internal,
											   " {0} {1} from thread [Thread_{2}]. The lock has a timeout of {3} sec and was held for {4} sec.", messageHead, this, currentThreadId,
											  TimeSpan.FromTicks( mTimeout ).TotalSeconds, Math.Ceiling( timeHeld.TotalSeconds ) );
			}
		}

		/// <summary>
		/// Returns an empty string when there are no holders and no reported timeouts. Otherwise it
		/// returns text such as "current: \n     ThreadId - 7 : LockInfo - ...", followed by a
		/// "timed out:" part when any thread is listed there.
		/// </summary>
		public string GetThreadIdValues()
		{
			string holdingThreads = "";
			string pastTimeOutThreads = "";
			SmartLockState state = GetState();

			if( state != null && state.HoldingThreadsCopy != null )
			{
				foreach( var keyValuePair in GetState().HoldingThreadsCopy )
				{
					holdingThreads += string.Format( "\n     ThreadId - {0} : LockInfo - {1}", keyValuePair.Key, keyValuePair.Value );
				}
			}
			if( state != null && state.ReportedTimeoutsCopy != null )
			{
				foreach( var timedOutThreadId in GetState().ReportedTimeoutsCopy )
				{
					pastTimeOutThreads += string.Format( "\n     ThreadId - {0} - Timed Out.", timedOutThreadId.ToString() );
				}
			}
			string lockDetails = string.Empty;
			if( !holdingThreads.IsNullOrEmpty() )
			{
				lockDetails += string.Format( "current: {0} ", holdingThreads );
			}

			if( !pastTimeOutThreads.IsNullOrEmpty() )
			{
				lockDetails += string.Format( "timed out: {0}", pastTimeOutThreads );
			}
			return lockDetails;
		}


		internal static long NewLockId()
		{
			// Increment returns the new value, so subtracting 1 gives 0 to the first lock.
			return Interlocked.Increment( ref sNextLockId ) - 1;
		}
		#endregion
	}
}
