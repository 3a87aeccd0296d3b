/*
 * Response to a Subscribe request: the subscription manager reference, the expiry, whether the
 * subscription already existed, the delivery settings and the subscription itself. The
 * constructors assign members directly, the copy constructor goes through Copy, and ToString joins
 * all five members for logging.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscribeResult
    {
        public SubscribeResult()
        {
        }

        public SubscribeResult(SubscribeResult result)
        {
            Copy(result);
        }

        /// <summary>
        /// Leaves Subscription null; the five-argument constructor below fills it.
        /// </summary>
        [Obsolete]
        public SubscribeResult(SubscriptionManager manager, Expires expires, bool bAlreadyExists, Delivery delivery)
        {
            SubscriptionManager = manager;
            Expires = expires;
            AlreadyExists = bAlreadyExists;
            Delivery = delivery;
        }

        public SubscribeResult(SubscriptionManager manager, 
                               Expires expires, 
                               bool bAlreadyExists,
                               Delivery delivery,
                               Subscription subscription)
        {
            SubscriptionManager = manager;
            Expires = expires;
            AlreadyExists = bAlreadyExists;
            Delivery = delivery;
            Subscription = subscription;
        }

        #region DataMember
        /// <summary>
        /// SubscriptionManager, Expires and AlreadyExists carry no Order, so they are serialized
        /// first, followed by Delivery at Order 1 and Subscription at Order 2; Subscription takes
        /// its element name from the property.
        /// </summary>
        [DataMember(Name="SubscriptionManager")]
        public SubscriptionManager SubscriptionManager { get; set; }
        
        [DataMember(Name="Expires")]
        public Expires Expires { get; set; }

        [DataMember(Name= "AlreadyExists")]
        public bool AlreadyExists { get; set; }

        [DataMember(Name= "Delivery", Order=1)]
        public Delivery Delivery { get; set; }

        [DataMember(Order=2)]
        public Subscription Subscription { get; set; }

        #endregion

        public void Copy(SubscribeResult result)
        {
            // A null source leaves all members unchanged; otherwise each value is assigned
            // directly with no conversion.
            if (result != null)
            {
                SubscriptionManager = result.SubscriptionManager;
                Expires = result.Expires;
                AlreadyExists = result.AlreadyExists;
                Delivery = result.Delivery;
                Subscription = result.Subscription;
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                // Each call adds a "Name: value, " segment; an exception stops the sequence and
                // the segments already added are still returned.
                sb.AppendFormatSafe($"{nameof(SubscriptionManager)}: {{0}}, ", SubscriptionManager);
                sb.AppendFormatSafe($"{nameof(Expires)}: {{0}}, ", Expires);
                sb.AppendFormatSafe($"{nameof(AlreadyExists)}: {{0}}, ", AlreadyExists);
                sb.AppendFormatSafe($"{nameof(Delivery)}: {{0}}, ", Delivery);
                sb.AppendFormatSafe($"{nameof(Subscription)}: {{0}}", Subscription);
            }
            catch { }

            return sb.ToString();
        }
    }
}
