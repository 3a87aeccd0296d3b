using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{

    /// <summary>Represents the processing location availability state.</summary>
    [Serializable]
    public class ProcessingLocationAvailabilityState : MonitoringBase, IEquatable<ProcessingLocationAvailabilityState>
    {

        #region constructors
        #region public constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessingLocationAvailabilityState"/> class.
        /// </summary>
        public ProcessingLocationAvailabilityState()
        {
            DataContract = new PlocAvailabilityState();
        }
        #endregion

        #region internal constructors
        /// <summary> Initializes a new instance of the ProcessingLocationAvailabilityState class. </summary>
        /// <param name="owningIstance">The owner instance of the adapter.</param>
        /// <param name="data">The data contract instance.</param>
        internal ProcessingLocationAvailabilityState(PlocAvailabilityState data, Architecture.Objects.Monitoring owningIstance)
            : base(owningIstance)
        {
            // A null contract is replaced by an empty one, so the delegating properties never
            // dereference null.
            DataContract = data ?? new PlocAvailabilityState();
        }
        #endregion
        #endregion

        #region internal properties
        /// <summary>
        /// The data contract represented with this instance
        /// </summary>
        internal PlocAvailabilityState DataContract { get; private set; }
        #endregion

        #region public properties
        /// <summary>
        /// Representations of more granular decisions for a single state change (e.g. which failure severity caused a change to ‘ErrorStop’ state). For full semantics and multiplicities, see MTConnect specification.
        /// </summary>
        public List<StateChangeTrigger> StateChangeTriggers
        {
            get
            {
                if (_stateChangeTriggers == null)
                {
                    // Built once from the contract's trigger list and cached, so later changes to
                    // DataContract.StateChangeTriggers are not picked up by this list.
                    _stateChangeTriggers = Helper.Convert.ToList<StateChangeTrigger, Contracts.Data.Ois.StateChangeTrigger>
                        (DataContract.StateChangeTriggers, MonitoringInstance);
                }
                return _stateChangeTriggers;
            }

            private set { _stateChangeTriggers = value; }
        }

        /// <summary>
        /// Gets or sets the items the location.
        /// </summary>
        /// <value>The location.</value>
        public ProcessingLocationId ProcessingLocationId
        {
            get
            {
                if (_processingLocationId == null)
                {
                    // A new wrapper is created even when the contract's location is null, because
                    // the ProcessingLocationId constructor substitutes an empty contract.
                    _processingLocationId = new ProcessingLocationId(DataContract.ProcessingLocationId, MonitoringInstance);
                }
                return _processingLocationId;
            }

            private set { _processingLocationId = value; }
        }

        /// <summary>
        /// Gets or sets the current state code.
        /// THIS PROPERTY IS OBSOLETE. DO NOT USE ANYMORE!!!
        /// PLEASE USE <see cref="CurrentStateCodeMes">CurrentStateCodeMES</see> INSTEAD.
        /// </summary>
        /// <value>The state code.</value>
        [Obsolete]
        public string CurrentStateCode
        {
            get { return DataContract.CurrentStateCode; }
            set { DataContract.CurrentStateCode = value; }
        }

        /// <summary>
        /// Gets or sets the current MES state as produced by the connectivity.ois.monitoring converter.
        /// </summary>
        public string CurrentStateCodeMes
        {
            get { return DataContract.CurrentStateCodeMes; }
            set { DataContract.CurrentStateCodeMes = value; }
        }

        /// <summary>
        /// Gets or sets the time when the state switched to current state.
        /// </summary>
        /// <value>time when the state switched to current state</value>
        public DateTime CurrentStateBegin
        {
            get { return DataContract.CurrentStateBegin; }
            set { DataContract.CurrentStateBegin = value; }
        }

        /// <summary>
        /// Gets or sets the previous state code.
        /// </summary>
        /// <value>The previous state code.</value>
        [Obsolete]
        public string PreviousStateCode
        {
            get { return DataContract.PreviousStateCode; }
            set { DataContract.PreviousStateCode = value; }
        }

        /// <summary>
        /// Gets or sets the previous MES state as produced by the connectivity.ois.monitoring converter.
        /// </summary>
        public string PreviousStateCodeMes
        {
            get { return DataContract.PreviousStateCodeMes; }
            set { DataContract.PreviousStateCodeMes = value; }
        }

        /// <summary>
        /// Primary failure for current, deviating state
        /// </summary>
        public string PrimaryErrorNo
        {
            get { return GetErrorNoFromStateChangeReason(); }
        }
        #endregion

        /// <summary>
        /// Returns the error number of the first reason of the first trigger, cut before the first
        /// dot, or null when any step is missing or empty.
        /// </summary>
        private string GetErrorNoFromStateChangeReason()
        {
            try
            {
                var stateChangeTriggers = StateChangeTriggers;
                // Each null-conditional step turns a missing list, an empty list or a null entry
                // into a null result instead of an exception.
                string primaryErrorNo = stateChangeTriggers?.FirstOrDefault()?.StateChangeReasons?.FirstOrDefault()?.ErrorNo;

                if (string.IsNullOrEmpty(primaryErrorNo))
                {
                    return null;
                }

                // A dot at index 0 is left as is, because only a positive index cuts the string;
                // for example "1234.5" becomes "1234" but ".5" stays ".5".
                if (primaryErrorNo.IndexOf('.') > 0)
                {
                    primaryErrorNo = primaryErrorNo.Substring(0, primaryErrorNo.IndexOf('.'));
                }

                return primaryErrorNo;
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the caller sees null the same as for a
                // missing error number.
                Logger.DoLog("ProcessingLocationAvailabilityState:GetErrorNoFromStateChangeReason(): Got exception!", Logger.LogLevel.Error, ex);
            }

            return null;
        }

        #region Methods
        /// <summary>Performs the logic necessary to initialize this instance.</summary>
        /// <param name="data">The data contract instance to use in the initialization.</param>
        protected override void OnInitialize(object data)
        {
            // The cached location and trigger list are not cleared here, so values built before
            // re-initialization remain in use.
            DataContract = (PlocAvailabilityState)data;
        }

        /// <summary>
        /// HELPFUL METHOD: Returns a string that represents the current object. 
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            var output = new System.Text.StringBuilder();
            try
            {
                output.Append("[ProcessingLocationAvailabilityState]: ");
                output.AppendFormatSafe("CurrentStateBegin: {0}, ", CurrentStateBegin);
                output.AppendFormatSafe("CurrentStateCodeMes: {0}, ", CurrentStateCodeMes);
                output.AppendFormatSafe("PreviousStateCodeMes: {0}, ", PreviousStateCodeMes);
                // The obsolete codes are still written so that log output keeps both the old and
                // the MES codes.
                output.AppendFormatSafe("CurrentStateCode: {0}, ", CurrentStateCode);
                output.AppendFormatSafe("PreviousStateCode: {0}, ", PreviousStateCode);
                output.AppendFormatSafe("ProcessingLocationId: {0}, ", ProcessingLocationId);
                output.AppendFormatSafe("StateChangeTriggers: {0}, ", StateChangeTriggers.Log());
                output.AppendFormatSafe(base.ToString());
            }
            catch (Exception ex) { }
            return output.ToString();
        }
        #endregion
        #region private members
        private ProcessingLocationId _processingLocationId;
        private List<StateChangeTrigger> _stateChangeTriggers;
        #endregion

        #region Equals / == / != / GetHashCode
        /// <summary>Determines whether the specified <see cref="System.Object" />, is equal to this instance.</summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type check, so an instance of a derived class never compares equal to this
            // type.
            if (obj.GetType() != typeof(ProcessingLocationAvailabilityState)) return false;
            return Equals((ProcessingLocationAvailabilityState)obj);
        }

        /// <summary>Returns a hash code for this instance.</summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
        public override int GetHashCode()
        {
            // The hash comes from CurrentStateBegin, one of the values Equals compares, so two equal
            // instances hash the same.
            return DataContract?.CurrentStateBegin.GetHashCode() ?? 0;
        }

        /// <summary>Compares the left and rights operands by value.</summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The operand appearing at the right side of the operator.</param>
        /// <returns>
        ///   <c>true</c> if the left operand is equal to the right operand based on comparison by value.</returns>
        public static bool operator == (ProcessingLocationAvailabilityState left, ProcessingLocationAvailabilityState right)
        {
            return Equals(left, right);
        }

        /// <summary>Compares the left and rights operands by value.</summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The operand appearing at the right side of the operator.</param>
        /// <returns>
        ///   <c>true</c> if the left operand is not equal to the right operand based on comparison by value.</returns>
        public static bool operator != (ProcessingLocationAvailabilityState left, ProcessingLocationAvailabilityState right)
        {
            return !Equals(left, right);
        }

        /// <summary>Compares the two instances by value.</summary>
        /// <param name="other">The other instance to compare for equality against the current instance.</param>
        /// <returns><c>true</c> if the two instances have the same value; otherwise <c>false</c>.</returns>
        public bool Equals(ProcessingLocationAvailabilityState other)
        {
            // This call binds to the overloaded == operator, which calls object.Equals and returns
            // false for a null argument before reaching this method again.
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // The trigger list is not part of the comparison, so two states that differ only in
            // triggers are equal.
            if (!CurrentStateBegin.Equals(other.CurrentStateBegin)) return false;
            if (!string.Equals(CurrentStateCode, other.CurrentStateCode)) return false;
            if (!string.Equals(PreviousStateCode, other.PreviousStateCode)) return false;
            if (!string.Equals(CurrentStateCodeMes, other.CurrentStateCodeMes)) return false;
            if (!string.Equals(PreviousStateCodeMes, other.PreviousStateCodeMes)) return false;
            // Compares the location by value through ProcessingLocationId.Equals; the getter never
            // returns null here, so no null check is needed.
            if (!ProcessingLocationId.Equals(other.ProcessingLocationId)) return false;
            return true;
        }
        #endregion
    }
}
