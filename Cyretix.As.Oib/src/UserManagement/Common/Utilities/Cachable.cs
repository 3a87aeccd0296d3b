/*
 * Caches one value produced by a generator function from a stored argument and regenerates it on
 * read once it is marked dirty or older than a fixed time span. Instance checks the dirty state
 * under a lock and, only when a generator is set and marked valid, calls it and records the time.
 * UpdateInstanceGenerator replaces the generator and argument and marks them valid.
 */
namespace Cyretix.As.Oib.UserManagement.Common.Utilities
{
    using System;

    public class Cachable<TArg, TCachedType>
    {
        private TCachedType _instance;
        private TArg _arg;

        /// <summary>
        /// Static, so all Cachable objects with the same type arguments share this one lock.
        /// </summary>
        private static readonly object SynchObj = new object();
        private volatile Func<TArg, TCachedType> _instanceGenerator;
        private volatile bool _isInstanceGeneratorValid;

        private readonly TimeSpan _expireTimeSpan;
        private DateTime _lastUpdateTime;
        private volatile bool _isDirty;

        public Cachable(TimeSpan timeSpan)
        {
            _instance = default(TCachedType);
            _instanceGenerator = null;
            _arg = default(TArg);
            _lastUpdateTime = DateTime.MinValue;
            _expireTimeSpan = timeSpan;
            IsDirty = true;
        }

        /// <summary>
        /// Leaves IsInstanceGeneratorValid false, so Instance returns default(TCachedType) until
        /// UpdateInstanceGenerator runs or the flag is set to true.
        /// </summary>
        public Cachable(TimeSpan timeSpan, Func<TArg, TCachedType> instanceGenerator, TArg arg)
        {
            _instance = default(TCachedType);
            _instanceGenerator = instanceGenerator;
            _arg = arg;
            _lastUpdateTime = DateTime.MinValue;
            _expireTimeSpan = timeSpan;
            IsDirty = true;
        }

        public void UpdateInstanceGenerator(Func<TArg, TCachedType> instanceGenerator, TArg arg)
        {
            lock (SynchObj)
            {
                _instanceGenerator = instanceGenerator;
                _arg = arg;
                _isInstanceGeneratorValid = true;
            }
        }

        public bool IsDirty
        {
            get
            {
                if (_isDirty)
                    return true;

                // With a 5-minute span and a last update at time T, any read after T plus 5
                // minutes sets the flag, which stays set until Instance regenerates.
                if (DateTime.Now > _lastUpdateTime + _expireTimeSpan)
                    _isDirty = true;

                return _isDirty;
            }
            set { _isDirty = value; }
        }

        public TCachedType Instance
        {
            get
            {
                lock (SynchObj)
                {
                    if (IsDirty && IsInstanceGeneratorValid && _instanceGenerator != null)
                    {
                        _instance = _instanceGenerator.Invoke(_arg);
                        _lastUpdateTime = DateTime.Now;
                        IsDirty = false;
                    }

                    return _instance;
                }
            }
        }

        public bool IsInstanceGeneratorValid
        {
            get { return _isInstanceGeneratorValid; }
            set { _isInstanceGeneratorValid = value; }
        }
    }
}
