/*
 * Presents a record of seven values (three bool, four ushort) as a bindable object over a
 * References.Settings contract. Nothing is cached: every getter and setter goes straight to the
 * contract held in DataContract, so the wrapper and the contract never disagree. Loading and
 * saving are delegated to the shared Session instance through the static GetSettings and
 * SetSettings. Equality and the text form cover only four of the seven values.
 */
using System;
using System.ComponentModel;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Proxy.References;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    /// <summary>
    /// Wraps a References.Settings data contract. Every property reads and writes straight through
    /// to it, and each setter raises PropertyChanged.
    /// </summary>
    public class Settings : INotifyPropertyChanged
    {
        #region constructors
        public Settings()
        {
            // Failures are logged and rethrown, so a caller never receives a half-built instance.
            try
            {
                // The parameterless path creates its own contract, so every property starts at
                // whatever References.Settings holds when newly built.
                DataContract = new References.Settings();
            }
            catch (Exception exception)
            {
                Logger.DoLog("Settings.Constructor got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // This runs after the catch as well, so a failed construction logs both the error
                // and the finished line.
                Logger.DoLog("Settings.Constructor finished.");
            }
        }

        /// <summary>
        /// The given contract is stored as is, with no null check. A null here surfaces only on the
        /// first property access.
        /// </summary>
        public Settings(References.Settings settings)
        {
            try
            {
                DataContract = settings;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Settings(DC.Settings settings).Constructor got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("Settings(DC.Settings settings).Constructor finished.");
            }
        }
        #endregion

        #region public props

        /// <summary>
        /// Get-only, so it is fixed by whichever constructor ran. Every property, Equals and
        /// ToString read through it, so values written directly to the contract are seen here but
        /// raise no PropertyChanged.
        /// </summary>
        internal References.Settings DataContract { get; }

        public bool EnforceInitialPasswordChange
        {
            get
            {
                return DataContract.EnforceInitialPasswordChange;
            }
            set
            {
                // The contract is updated before the event fires, so a handler that reads the
                // property already sees the new value.
                DataContract.EnforceInitialPasswordChange = value;
                // Raised on every set, even when the new value equals the old one.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(EnforceInitialPasswordChange)));
            }
        }

        public ushort MaximumPasswordAge
        {
            get
            {
                // The ushort type limits the value to 0 through 65535, and it passes through
                // unchecked in both directions.
                return DataContract.MaximumPasswordAge;
            }
            set
            {
                DataContract.MaximumPasswordAge = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MaximumPasswordAge)));
            }
        }

        public ushort MinimumPasswordLength
        {
            get
            {
                return DataContract.MinimumPasswordLength;
            }
            set
            {
                DataContract.MinimumPasswordLength = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MinimumPasswordLength)));
            }
        }

        public ushort LockoutThreshold
        {
            get
            {
                return DataContract.LockoutThreshold;
            }
            set
            {
                DataContract.LockoutThreshold = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LockoutThreshold)));
            }
        }

        /// <summary>
        /// This value and the two bool flags below are left out of Equals and ToString. Two
        /// instances that differ only in these three compare equal.
        /// </summary>
        public ushort SynchronizeAdGroupsInHours
        {
            get
            {
                return DataContract.SynchronizeAdGroupsInHours;
            }
            set
            {
                DataContract.SynchronizeAdGroupsInHours = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SynchronizeAdGroupsInHours)));
            }
        }

        public bool AllowSimpleUserNamePasswordCredentials
        {
            get
            {
                return DataContract.AllowSimpleUserNamePasswordCredentials;
            }
            set
            {
                DataContract.AllowSimpleUserNamePasswordCredentials = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AllowSimpleUserNamePasswordCredentials)));
            }
        }

        public bool AllowCustomLogonCredentials
        {
            get
            {
                return DataContract.AllowCustomLogonCredentials;
            }
            set
            {
                DataContract.AllowCustomLogonCredentials = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AllowCustomLogonCredentials)));
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Both static helpers hand off to the shared Session instance.
        /// </summary>
        public static Settings GetSettings()
        {
            // Being static, this can be called without an existing instance. The returned object
            // and its contents come entirely from the Session.
            return Architecture.Objects.Session.GetInstance().GetSettings();
        }

        public static bool SetSettings(Settings settings)
        {
            // The wrapper is handed over as it is, and the bool result is whatever the Session's
            // SetSettings reports.
            return Architecture.Objects.Session.GetInstance().SetSettings(settings);
        }

        /// <summary>
        /// Equal when all four policy values match, regardless of reference. Null or any other type
        /// is never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The as cast yields null both for a null argument and for any object that is not a
            // Settings, and both cases fall through to false.
            var obox = obj as Settings;

            if (obox != null)
            {
                // Comparison stops at the first mismatch. For example, instances holding true, 90,
                // 8 and 5 for these four values are equal even if their sync hours differ.
                return obox.DataContract.EnforceInitialPasswordChange == DataContract.EnforceInitialPasswordChange &&
                       obox.DataContract.MaximumPasswordAge == DataContract.MaximumPasswordAge &&
                       obox.DataContract.MinimumPasswordLength == DataContract.MinimumPasswordLength &&
                       obox.DataContract.LockoutThreshold == DataContract.LockoutThreshold;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // ReSharper disable once BaseObjectGetHashCodeCallInGetHashCode
            return base.GetHashCode();
        }

        /// <summary>
        /// Values are appended with no separator, e.g. "EnforceInitialPasswordChangeField:
        /// 'True'MaximumPasswordAge: '90'...". If formatting throws, whatever was built so far is
        /// returned.
        /// </summary>
        public override string ToString()
        {
            // The builder is created before the try so that the partial text is still available
            // after the catch.
            var stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormat("EnforceInitialPasswordChangeField: '{0}'", DataContract.EnforceInitialPasswordChange);
                stringBuilder.AppendFormat("MaximumPasswordAge: '{0}'", DataContract.MaximumPasswordAge);
                stringBuilder.AppendFormat("MinimumPasswordLength: '{0}'", DataContract.MinimumPasswordLength);
                stringBuilder.AppendFormat("LockoutThreshold: '{0}'", DataContract.LockoutThreshold);
            }
            catch
            {
                //ignored
            }

            // If DataContract is null, the first AppendFormat throws and an empty string comes
            // back.
            return stringBuilder.ToString();
        }

        #endregion

        #region Notify property changed

        /// <summary>
        /// Handlers run synchronously inside the setter. A handler that throws propagates to the
        /// caller after the contract has already changed. With no subscribers, the null-conditional
        /// invoke does nothing.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
