/*
 * Acquires a read, upgradeable-read or write lock on a caller-supplied ReaderWriterLockSlim in the
 * constructor and exits that same lock type on Dispose, so a using block bounds one acquisition.
 * The lock must support recursion because nested wrappers on one thread enter the same lock type
 * again. Release happens once: Dispose or the finalizer clears the reference, and later calls find
 * nothing to exit. A static flag turns on info logging of each step, and an instance can opt out
 * of it.
 */
using System;
using System.Threading;

namespace Cyretix.As.Oib.Common.Utilities
{
  /// <summary>
  /// needed for recursion
  /// </summary>
  public class ReaderWriterLockSlimWrapper : IDisposable
  {
    public static volatile bool LogMessage = false;

    /// <summary>
    /// Incremented atomically across all instances, so the third wrapper made with context Save
    /// logs as [3]_Save.
    /// </summary>
    private static long s_instanceCounter = 0;
    private readonly string _context;
    private readonly IOibLogger _logger;
    private ReaderWriterLockSlim _lockObject;
    private readonly bool _hadLockObjectAlready;
    private readonly LockType _typeOfLock;
    private readonly bool _noLogging;

    public ReaderWriterLockSlimWrapper(ReaderWriterLockSlim lockObject, IOibLogger logger, string context, LockType typeOfLock, bool noLogging = false)
    {
      _context = context != null ? string.Format("[{0}]_{1}", Interlocked.Increment(ref s_instanceCounter), context) : throw new ArgumentNullException("context");
      _logger = logger ?? throw new ArgumentNullException("logger");
      _lockObject = lockObject ?? throw new ArgumentNullException("lockObject");
      _typeOfLock = typeOfLock;
      _noLogging = noLogging;

      // Re-entering a lock type the thread already holds throws under NoRecursion, so the policy
      // is checked before any enter.
      if (_lockObject.RecursionPolicy != LockRecursionPolicy.SupportsRecursion)
      {
        throw new ArgumentException("RecursionPolicy must be set to SupportsRecursion");
      }

      if (LogMessage && !_noLogging)
        _logger.DoLogOib(OibLogLevel.Info, string.Format("[BEFORE lock - hadLock:{0}] ReaderWriterLockSlimWrapper({1})", _hadLockObjectAlready, _context));

      if (typeOfLock == LockType.Read)
      {
        // Read before entering, so true means this acquisition is nested inside another one on the
        // current thread.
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
      {
        throw new ArgumentOutOfRangeException("typeOfLock");
      }

      if (LogMessage && !_noLogging)
        _logger.DoLogOib(OibLogLevel.Info, string.Format("[AFTER lock - hadLock:{0}] ReaderWriterLockSlimWrapper({1})", _hadLockObjectAlready, _context));
    }

    ~ReaderWriterLockSlimWrapper()
    {
      InternalReleaseLock(false);
    }

    /// <summary>
    /// Later calls do nothing because _lockObject is cleared.
    /// </summary>
    public void Dispose()
    {
      InternalReleaseLock(true);
    }

    private void InternalReleaseLock(bool disposing)
    {
      try
      {
        // Null after the first release, so repeated Dispose calls skip the exit.
        if (_lockObject != null)
        {
          bool isStillLocked;
          if (_typeOfLock == LockType.Read)
          {
            _lockObject.ExitReadLock();
            // True here means an outer hold of the same lock type is still active on this thread.
            isStillLocked = _lockObject.IsReadLockHeld;
          }
          else if (_typeOfLock == LockType.UpgradeableRead)
          {
            _lockObject.ExitUpgradeableReadLock();
            isStillLocked = _lockObject.IsUpgradeableReadLockHeld;
          }
          else
          {
            _lockObject.ExitWriteLock();
            isStillLocked = _lockObject.IsWriteLockHeld;
          }
          if (LogMessage && !_noLogging)
            _logger.DoLogOib(OibLogLevel.Info, string.Format("[RELEASED lock - {0}] LockObjectWrapper({1})", isStillLocked, _context));

        }
      }
      catch (Exception ex)
      {
        // Exit failures are logged as warnings and are not rethrown.
        _logger.DoLogOib(OibLogLevel.Warn, string.Format("LockObjectWrapper({0}) got exception in InternalReleaseLock: {1}", _context, ex));
      }
      finally
      {
        // Cleared even when the exit throws, so no release is attempted twice.
        _lockObject = null;
        if (disposing)
        {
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
