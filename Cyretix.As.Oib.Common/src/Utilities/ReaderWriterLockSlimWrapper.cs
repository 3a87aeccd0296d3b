/*
 * Takes a read, upgradeable-read or write lock on a shared ReaderWriterLockSlim in the constructor
 * and releases it in Dispose, so a using block scopes the lock. Each instance tags its log lines
 * with a number from a static counter plus the caller's context. A static LogMessage flag switches
 * before, after and release logging for all instances, except those created with noLogging.
 * Without Dispose, the finalizer attempts the release, and any exception from releasing is logged
 * as a warning rather than thrown.
 */
namespace Cyretix.As.Oib.Common.Utilities
{
    using System;
    using System.Threading;

    public class ReaderWriterLockSlimWrapper : IDisposable
    {
        /// <summary>
        /// Read on every lock and release without synchronization; volatile makes a change made on
        /// one thread visible to the others.
        /// </summary>
        public static volatile bool LogMessage;
        /// <summary>
        /// Shared by all instances and raised with Interlocked.Increment, so concurrent
        /// constructors get distinct numbers.
        /// </summary>
        private static long s_instanceCounter;
        private readonly string _context;
        private readonly IOibLogger _logger;
        private ReaderWriterLockSlim _lockObject;
        private readonly bool _hadLockObjectAlready;
        private readonly LockType _typeOfLock;
        private readonly bool _noLogging;

        public ReaderWriterLockSlimWrapper(ReaderWriterLockSlim lockObject, IOibLogger logger, string context, LockType typeOfLock, bool noLogging = false)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            _context = string.Format("[{0}]_{1}", Interlocked.Increment(ref s_instanceCounter), context);
            _logger = logger ?? throw new ArgumentNullException("logger");
            _lockObject = lockObject ?? throw new ArgumentNullException("lockObject");
            _typeOfLock = typeOfLock;
            _noLogging = noLogging;

            // Under any other policy ReaderWriterLockSlim throws when a thread enters a mode it
            // already holds; requiring recursion lets nested wrappers on one thread enter again.
            if (_lockObject.RecursionPolicy != LockRecursionPolicy.SupportsRecursion)
                throw new ArgumentException("RecursionPolicy must be set to SupportsRecursion");

            if (LogMessage && !_noLogging)
            {
                _logger.DoLogOib(OibLogLevel.Info, string.Format("[BEFORE lock - hadLock:{1}] ReaderWriterLockSlimWrapper({0})", _context, _hadLockObjectAlready));
            }

            // The held flag is read before entering, so it records whether this thread already
            // held that mode, that is, whether this wrapper is nested.
            if (typeOfLock == LockType.Read)
            {
                _hadLockObjectAlready = _lockObject.IsReadLockHeld;
                _lockObject.EnterReadLock();
            }
            else if (typeOfLock == LockType.UpgradeableRead)
            {
                _hadLockObjectAlready = _lockObject.IsUpgradeableReadLockHeld;
                _lockObject.EnterUpgradeableReadLock();
            }
            else if (typeOfLock == LockType.Write)
            {
                _hadLockObjectAlready = _lockObject.IsWriteLockHeld;
                _lockObject.EnterWriteLock();
            }
            else
                throw new ArgumentOutOfRangeException("typeOfLock");

            if (LogMessage && !_noLogging)
            {
                _logger.DoLogOib(OibLogLevel.Info, string.Format("[AFTER lock - hadLock:{1}] ReaderWriterLockSlimWrapper({0})", _context, _hadLockObjectAlready));
            }
        }

        /// <summary>
        /// Runs on the finalizer thread, which does not own the lock, so the exit call usually
        /// throws there and ends up in the warning log.
        /// </summary>
        ~ReaderWriterLockSlimWrapper()
        {
            InternalReleaseLock(false);
        }

        public void Dispose()
        {
            InternalReleaseLock(true);
        }

        private void InternalReleaseLock(bool disposing)
        {
            try
            {
                // _lockObject is cleared in the finally block, so a second Dispose, or a finalizer
                // run after one, does nothing.
                if (_lockObject != null)
                {
                    // Any type other than Read and UpgradeableRead exits the write lock; the
                    // constructor accepts only those three types.
                    if (_typeOfLock == LockType.Read)
                        _lockObject.ExitReadLock();
                    else if (_typeOfLock == LockType.UpgradeableRead)
                        _lockObject.ExitUpgradeableReadLock();
                    else
                        _lockObject.ExitWriteLock();
                    // The Is*Held properties describe only the calling thread, so this is true
                    // when this thread holds no mode at all, and false while an outer nested
                    // wrapper still holds one.
                    var lockIsReleased = !(_lockObject.IsReadLockHeld || _lockObject.IsUpgradeableReadLockHeld || _lockObject.IsWriteLockHeld);
                    if (LogMessage && !_noLogging)
                    {
                        _logger.DoLogOib(OibLogLevel.Info, string.Format("[RELEASED lock - {1}] LockObjectWrapper({0})", _context, lockIsReleased));
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.DoLogOib(OibLogLevel.Warn, string.Format("LockObjectWrapper({0}) got exception in InternalReleaseLock: {1}", _context, ex));
            }
            finally
            {
                _lockObject = null;
                if (disposing)
                {
                    // We don't need the finaliser any more, now we've properly disposed of ourself.
                    GC.SuppressFinalize(this);
                }
            }
        }

        public override string ToString()
        {
            return string.Format("{0}: Had {1} lock before entering:{2}", _context, _typeOfLock, _hadLockObjectAlready);
        }
    }
}
