/*
 * Holds a subscription expiry as a UTC date-time string, built from an absolute time, from a
 * duration added to now, or from the serialized Value. Value parses that string back and reads as
 * DateTime.MaxValue when nothing was set. The two check methods inspect the string's form and
 * either return false or throw a WS-Eventing sender fault.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Instructions for the duration of an event subscription, 
    /// if desired. If omitted, subscriptions do not expire.
    /// </summary> 
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Expires
    {
        #region Constructors

        public Expires() {}

        public Expires(DateTime dt)
        {
            _expires = dt.ToUtcString();
        }

        public Expires(TimeSpan duration)
        {
            DateTime now = DateTime.Now;
            now = now.ToUniversalTime();
            DateTime t = DateTime.MaxValue;
            // Clamps instead of overflowing: if adding the duration to the current UTC time would
            // pass DateTime.MaxValue, the expiry becomes DateTime.MaxValue. For example,
            // TimeSpan.MaxValue yields MaxValue.
            if (duration < DateTime.MaxValue - now) t = now.Add(duration);
            _expires = t.ToUtcString();
        }

        #endregion

        #region Data Members

        /// <summary>
        /// A <see cref="DateTime"/> instance containing the time the subscription is due to expire.
        /// </summary>
        /// <value></value>
        [DataMember(Name = "Value", IsRequired = true)]
        public DateTime Value
        {
            get
            {
                if (_expires != null)
                {
                    var dt = _expires.ConvertStringToDateTime();
                    if (dt > DateTime.MaxValue) dt = DateTime.MaxValue;
                    return dt;
                }
                // With no stored string, as after the parameterless constructor, Value reads as
                // DateTime.MaxValue.
                return DateTime.MaxValue;
            }
            set { _expires = value.ToUtcString(); }
        }

        /// <summary>
        /// The only stored state; Value, the constructors and both checks all work on this string.
        /// </summary>
        private string _expires = null;

        #endregion

        #region Implementation

        public override string ToString()
        {
            var sr = new StringBuilder();
            try
            {
                sr.AppendFormatSafe("Value: '{0}',", Value);
            }
            catch { }
            return sr.ToString();
        }

        public bool IsValidTime(bool throwex)
        {
            string errorComment;
            var b = _expires.IsDuration();
            // A duration passes without date validation; any other string must pass
            // DateTimeHelper.IsValid, whose error text is added to the fault message.
            if (!b && !DateTimeHelper.IsValid(_expires, out errorComment))
            {
                if (throwex) 
                {
                    var s = FaultCode.CreateSenderFaultCode("InvalidExpirationType", "http://schemas.xmlsoap.org/ws/2004/08/eventing");
                    throw new FaultException("The expiration time requested is invalid.: " + errorComment, s);
                }
                return false;
            }
            return true;
        }

        public bool IsDurationTime(bool throwex)
        {
            // we are using the extended feature - only durations
            var b = _expires.IsDuration();
            // Stricter than IsValidTime: a well-formed absolute date still fails here.
            if (!b)
            {
                if (throwex)
                {
                    var s = FaultCode.CreateSenderFaultCode("UnsupportedExpirationType", "http://schemas.xmlsoap.org/ws/2004/08/eventing");
                    throw new FaultException("Only expiration durations are supported.", s);
                }
                return false;
            }
            return true;
        }

        #endregion
    }
}
