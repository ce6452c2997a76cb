/*
 * Wraps a private Monitor object in a recursive lock that also records who holds it. Each acquire
 * path (Lock, LockEx, Enter, TryEnter) first takes the monitor and then calls RegisterLock from
 * SmartLockBase. Each release path (Exit, or disposing the object Lock returns) calls
 * UnregisterLock and then Monitor.Exit. Blocking acquires wait in three stages and report slow
 * waits to ConcurrencyMonitor. Wait drops the holder bookkeeping around Monitor.Wait and restores
 * it afterwards. Every hop passes callDepth + 1 to the next, and NoInlining keeps each hop a
 * separate stack frame, so the count matches the real call chain.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Diagnostics;

namespace EvveVex.Executive.RuntimeSupport
{
	/// <summary>
	/// A more efficient type of mutual exclusion synchronization for applications that have contention between threads over access to resources.
	/// </summary>
	public sealed class SmartLock : SmartLockBase
	{
		/// <summary>
		/// Provides a mechanism that releases a SmartLock.
		/// </summary>
		public class DisposableSmartLock : IDisposable
		{
			private readonly SmartLock mParentLock;

			internal DisposableSmartLock( SmartLock parentLock )
			{
				mParentLock = parentLock;
			}

			[MethodImpl( MethodImplOptions.NoInlining )]
			public void Dispose()
			{
				// Releases one recursion level. The same instance is returned by every Lock call,
				// so each Dispose must pair with exactly one Lock or LockEx.
				mParentLock.ExitImpl( 0 );
			}
		}

		/// <summary>
		/// Created once per lock and handed out by every Lock and LockEx call, so acquiring through
		/// a using block allocates no new object.
		/// </summary>
		private readonly DisposableSmartLock mDisposableLock;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:EvveVex.Executive.RuntimeSupport.SmartLock"/> class.
		/// </summary>
		/// <param name="memberName">Member name.</param>
		/// <param name="filePath">File path.</param>
		/// <param name="lineNumber">Line number.</param>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public SmartLock( [CallerMemberName] string memberName = "",
					  [CallerFilePath] string filePath = "",
					  [CallerLineNumber] int lineNumber = 0 )
			: this( TimeSpan.FromMilliseconds( DEFAULT_TIMEOUT_MS ), 0, memberName, filePath, lineNumber ) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="T:EvveVex.Executive.RuntimeSupport.SmartLock"/> class.
		/// </summary>
		/// <param name="millisecondsTimeout">Milliseconds timeout.</param>
		/// <param name="memberName">Member name.</param>
		/// <param name="filePath">File path.</param>
		/// <param name="lineNumber">Line number.</param>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public SmartLock( int millisecondsTimeout,
					  [CallerMemberName] string memberName = "",
					  [CallerFilePath] string filePath = "",
					  [CallerLineNumber] int lineNumber = 0 ) : this(
			TimeSpan.FromMilliseconds( millisecondsTimeout ), 0, memberName, filePath, lineNumber ) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="T:EvveVex.Executive.RuntimeSupport.SmartLock"/> class.
		/// </summary>
		/// <param name="timeout">Time out.</param>
		/// <param name="memberName">Member name.</param>
		/// <param name="filePath">File path.</param>
		/// <param name="lineNumber">Line number.</param>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public SmartLock( TimeSpan timeout,
					  [CallerMemberName] string memberName = "",
					  [CallerFilePath] string filePath = "",
					  [CallerLineNumber] int lineNumber = 0 ) : this( timeout, 0, memberName, filePath,
																	  lineNumber ) { }

		#region Private fields

		/// <summary>
		/// The only target of every Monitor call here. It is private, so outside code cannot lock,
		/// wait on or pulse it directly.
		/// </summary>
		private readonly object mLockObject = new object();

		#endregion

		#region C'tors

		/// <summary>
		/// The public constructors pass callDepth 0. This one forwards callDepth + 1 to the base
		/// and to LockRegister, one step for each frame between the caller and those calls.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		private SmartLock( TimeSpan timeout,
					   int callDepth,
					   [CallerMemberName] string memberName = "",
					   [CallerFilePath] string filePath = "",
					   [CallerLineNumber] int lineNumber = 0 ) : base( timeout, callDepth + 1, memberName, filePath, lineNumber )
		{
			mDisposableLock = new DisposableSmartLock( this );

			// Runs last, after mDisposableLock is set.
			ConcurrencyMonitor.LockRegister( this, callDepth + 1 );
		}

		#endregion

		/// <summary>
		/// True while no thread has turned warnings off. TrackingDisabledThreadId holds the id of
		/// the thread that did, or -1.
		/// </summary>
		public bool TimeoutWarningsEnabled
		{
			get
			{
				return mState.TrackingDisabledThreadId < 0;
			}
			set
			{
				// Only a holder may change the flag, because the enabling branch below updates
				// this thread's holder entry.
				if( HeldByCurrentThread() == false )
					throw new SynchronizationLockException( "The current thread does not own the locking primitive." );

				long currentThreadId = ManagedThreadWrapper.CurrentThreadId;

				ChangeState( oldState =>
				 {
					 var copy = oldState.HoldingThreadsCopy;

					 // Returning null makes ChangeState stop without swapping when the flag
					 // already has the requested value.
					 if( ( oldState.TrackingDisabledThreadId < 0 == value ) )
						 return null;

					 // Turning warnings back on resets this holder's acquire time to now, so time
					 // spent with warnings off does not count toward IsTimedOut.
					 if( value )
					 {
						 LockHolderInfo holder = copy[ManagedThreadWrapper.CurrentThreadId];
						 holder.TimeAcquired = DateTime.UtcNow.Ticks;
						 copy[ManagedThreadWrapper.CurrentThreadId] = holder;
					 }

					 // ChangeState may run this lambda again if another thread swaps the state
					 // first. It rebuilds everything from oldState each time.
					 return new SmartLockState( value ? -1 : currentThreadId, copy, oldState.ReportedTimeoutsCopy );
				 } );
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public IDisposable Lock( [CallerMemberName] string memberName = "",
					     [CallerFilePath] string filePath = "",
					     [CallerLineNumber] int lineNumber = 0 )
		{
			// Builds the source text from caller info, e.g. "File - a.cs,\nMember - Run,\nLine -
			// 12". RegisterLock stores it in this thread's holder entry.
			EnterImpl( 0, string.Format( SOURCE_LINE_FORMAT, filePath, memberName, lineNumber ) );

			return mDisposableLock;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public IDisposable LockEx( string lockSource )
		{
			EnterImpl( 0, lockSource );

			return mDisposableLock;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public bool TryEnter()
		{
			return TryEnterImpl( 0 );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public bool TryEnter( string lockSource )
		{
			return TryEnterImpl( 0, lockSource );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private bool TryEnterImpl( int callDepth, string lockSource = null )
		{
			// Non-blocking attempt. On failure, no bookkeeping is touched.
			if( System.Threading.Monitor.TryEnter( mLockObject ) == false )
				return false; // Lock not acquired

			try
			{
				RegisterLock( callDepth + 1, lockSource );
			}
			catch
			{
				// If registration throws, the monitor is released so the lock is not left held
				// with no record of it.
				System.Threading.Monitor.Exit( mLockObject );
				throw;
			}

			return true;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public bool TryEnter( int timeout,
					      [CallerMemberName] string memberName = "",
					      [CallerFilePath] string filePath = "",
					      [CallerLineNumber] int lineNumber = 0 )
		{
			// The timeout is in milliseconds, and Timeout.Infinite (-1) is allowed.
			return TryEnter( timeout, string.Format( SOURCE_LINE_FORMAT, filePath, memberName, lineNumber ) );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public bool TryEnter( int timeout, string lockSource )
		{
			return TryEnterImpl( timeout, 0, lockSource );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private bool TryEnterImpl( int timeout, int callDepth, string lockSource )
		{
			if( timeout != Timeout.Infinite && timeout < 0 )
				throw new ArgumentException( "Invalid timeout parameter! Should be non-negative or equal to Timeout.Infinite.", "timeout" );

			// An infinite timeout takes the staged blocking path, so this call returns true or
			// throws.
			if( timeout == Timeout.Infinite )
			{
				EnterImpl( callDepth + 1, null );
				return true;
			}

			// A bounded wait. It skips the staged path, so it makes no timeout report.
			if( System.Threading.Monitor.TryEnter( mLockObject, timeout ) == false )
				return false; // Lock not acquired

			try
			{
				RegisterLock( callDepth + 1, lockSource );
			}
			catch
			{
				System.Threading.Monitor.Exit( mLockObject );
				throw;
			}

			return true;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public void Enter( string lockSource = null )
		{
			EnterImpl( 0, lockSource );

		}

		/// <summary>
		/// Stage one waits DEFAULT_TIMEOUT_MS (5000 ms), stage two waits mTryEnterTimeout (at least
		/// 30000 ms), and stage three blocks without limit. With the parameterless constructor, a
		/// waiter spends up to 5 s, then up to 30 s more, before the deadlock check and the
		/// unbounded Enter.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void EnterImpl( int callDepth, string lockSource = null )
		{
			// If the fast path fails, start timing TryEnter()
			if( System.Threading.Monitor.TryEnter( mLockObject, DEFAULT_TIMEOUT_MS ) == false )
			{
				// Reported only after the first stage has failed, so an uncontended or quick
				// acquire makes no ConcurrencyMonitor call before registration.
				ConcurrencyMonitor.LockEnterTimedOut( this, callDepth + 1 );
				// If DEFAULT_TIMEOUT_MS wasn't enough, we use the caller's propagated value
				if( System.Threading.Monitor.TryEnter( mLockObject, mTryEnterTimeout ) == false )
				{
					try
					{
						// If the second attempt timed out too, do a normal locking with thread time out
						ConcurrencyMonitor.CheckDeadlock( this, callDepth + 1 );
						System.Threading.Monitor.Enter( mLockObject );
					}
					catch( ThreadInterruptedException )
					{
						// Don't notify the concurrency monitor if we fail to take the lock due to thread abortion
						// But still call this to ensure that the LockReleased is matched with a prior LockEnterTimedOut
						ConcurrencyMonitor.LockReleased( this, callDepth + 1 );
						throw;
					}
					catch
					{
						// Clear the lock-timed-out entry if we fail for a different reason
						ConcurrencyMonitor.ClearLockWaitState( this, callDepth + 1 );
						throw;
					}
				}
			}

			try
			{
				// Reached with the monitor held, whichever of the three stages acquired it.
				RegisterLock( callDepth + 1, lockSource );
			}
			catch
			{
				System.Threading.Monitor.Exit( mLockObject );
				throw;
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public void Exit()
		{
			ExitImpl( 0 );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void ExitImpl( int callDepth )
		{
			// UnregisterLock runs while this thread still owns the monitor. The finally releases
			// one monitor level even when it throws, matching the one monitor entry each acquire
			// made.
			try
			{

				UnregisterLock( callDepth + 1 );
			}
			finally
			{
				System.Threading.Monitor.Exit( mLockObject );
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public bool Wait( int timeout )
		{
			return WaitImpl( timeout, 0 );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private bool WaitImpl( int timeout, int callDepth )
		{
			if( timeout != Timeout.Infinite && timeout < 0 )
				throw new ArgumentException( "Invalid timeout parameter! Should be non-negative or equal to Timeout.Infinite.", "timeout" );

			if( HeldByCurrentThread() == false )
				throw new InvalidOperationException( "The lock is not held by the current thread." );

			// The lock is released
			int lockCount = LockCount;

			// Removes this thread from the holder table and from the reported timeouts while it
			// waits, so other threads do not see it as a holder.
			MarkLockUnregistered( "Entering waiting state for lock" );

			LockCount = 0;
			TimeAcquired = 0;

			// Pairs with the LockTaken in the finally below.
			ConcurrencyMonitor.LockReleased( this, callDepth + 1 );

			try
			{
				// Waits and relocks the primitive
				return System.Threading.Monitor.Wait( mLockObject, timeout );
			}
			finally
			{
				// Register the lock again (the count was cleared before)
				LockCount = lockCount;
				// Must come after LockCount is restored, because the TimeAcquired setter stores
				// nothing while LockCount is 0.
				TimeAcquired = DateTime.UtcNow.Ticks;

				ChangeState( oldState =>
				 {
					 var copy = oldState.HoldingThreadsCopy;
					 // The holder entry is re-added with the creation site mSourceLine, not the
					 // source given when the lock was first entered.
					 copy.Add( ManagedThreadWrapper.CurrentThreadId, new LockHolderInfo( TimeAcquired, mSourceLine ) );
					 return new SmartLockState( oldState.TrackingDisabledThreadId, copy, oldState.ReportedTimeoutsCopy );
				 } );

				ConcurrencyMonitor.LockTaken( this, callDepth + 1 );
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public bool Wait( TimeSpan timeout )
		{
			return WaitImpl( timeout, 0 );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private bool WaitImpl( TimeSpan timeout, int callDepth )
		{
			// Truncates to whole milliseconds, e.g. 2.5009 s becomes 2500.
			// Timeout.InfiniteTimeSpan becomes -1, which is Timeout.Infinite.
			return WaitImpl( (int)timeout.TotalMilliseconds, callDepth + 1 );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public bool Wait()
		{
			// The 0 is the call depth. The timeout used is Timeout.Infinite.
			return WaitImpl( 0 );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private bool WaitImpl( int callDepth )
		{
			return WaitImpl( Timeout.Infinite, callDepth + 1 );
		}

		public void Pulse()
		{
			PulseImpl();
		}

		private void PulseImpl()
		{
			// Monitor.Pulse requires the calling thread to own mLockObject, otherwise it throws
			// SynchronizationLockException.
			System.Threading.Monitor.Pulse( mLockObject );
		}

		public void PulseAll()
		{
			PulseAllImpl();
		}

		private void PulseAllImpl()
		{
			System.Threading.Monitor.PulseAll( mLockObject );
		}

		[Conditional( "DEBUG" )]
		public void AssertLocked()
		{
		}

		public override string ToString()
		{
			// Produces text such as "SmartLock_3, Created at: File - ..." using the creation site.
			string sourceLine;
			if( mSourceLine != null )
				sourceLine = "Created at: " + mSourceLine;
			else
				sourceLine = "No source line available.";
			return string.Format( "SmartLock_{0}, {1}", mId, sourceLine );
		}

		public string GetLockTimeoutMessage()
		{
			// Lists current holders and reported timeouts as built by GetThreadIdValues.
			return string.Format( "Lock currently held by the following threads:\n{0}", GetThreadIdValues() );
		}
	}
}
