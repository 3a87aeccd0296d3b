/*
 * Holds a WS-Eventing expiration as a UTC string that is built from an absolute time, from a
 * duration added to the current UTC time, or from a Value set directly. Value parses that string
 * again on each read and treats a missing string as DateTime.MaxValue. IsValidTime and
 * IsDurationTime check the stored string and can raise a sender SOAP fault in the eventing
 * namespace.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Expires
    {
        private string _expires;

        public Expires() { }
        public Expires(DateTime dt)
        {
            _expires = DateTimeHelper.ToUtcString(dt);
        }
        public Expires(TimeSpan duration)
        {
            var now = DateTime.Now;
            now = now.ToUniversalTime();
            // The comparison is made before the call to Add, because adding past DateTime.MaxValue
            // would throw; for example, TimeSpan.MaxValue is clamped to MaxValue.
            var expires = duration > DateTime.MaxValue - now ? DateTime.MaxValue : now.Add(duration);
            expires = expires > DateTime.MaxValue ? DateTime.MaxValue : expires;
            _expires = DateTimeHelper.ToUtcString(expires);
        }
        [DataMember(Name = "Value", IsRequired = true)]
        public DateTime Value
        {
            get
            {
                if (_expires != null)
                {
                    var tmp = DateTimeHelper.ConvertStringToDateTime(_expires);
                    tmp = tmp > DateTime.MaxValue ? DateTime.MaxValue : tmp;
                    return tmp;
                }
                // When nothing is stored, for example after the parameterless constructor, the
                // result is MaxValue.
                return DateTime.MaxValue;
            }
            set
            {
                _expires = DateTimeHelper.ToUtcString(value);
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try                    
            {
                sb.AppendFormatSafe("Expires: '{0}',", Value );
            } catch { }
            return sb.ToString();
        }
        public bool IsValidTime(bool throwex)
        {
            // A string in duration form passes without the IsValid check.
            if (!DateTimeHelper.IsDuration(_expires))
            {
                if (!DateTimeHelper.IsValid(_expires, out string err))
                {
                    if (throwex)
                    {
                        // The text from IsValid is appended to the fault message, and the fault
                        // code is InvalidExpirationType.
                        throw new FaultException("The expiration time requested is invalid.: " + err, FaultCode.CreateSenderFaultCode("InvalidExpirationType", "http://schemas.xmlsoap.org/ws/2004/08/eventing"));
                    }
                    return false;
                }
            }
            return true;
        }
        public bool IsDurationTime(bool throwex)
        {
            // An absolute time gives false, or a fault with code UnsupportedExpirationType when
            // throwex is set.
            if (DateTimeHelper.IsDuration(_expires)) return true;
            if (throwex) throw new FaultException("Only expiration durations are supported.", FaultCode.CreateSenderFaultCode("UnsupportedExpirationType", "http://schemas.xmlsoap.org/ws/2004/08/eventing"));
            return false;
        }
    }
}
