/*
 * Declares WCF message contracts for batch send, secondary subscribe and renew, and subscription
 * synchronization, all wrapped in the WS-Eventing namespace. The secondary request and response
 * types reuse the standard subscribe and renew contracts by inheritance; the requests add a
 * Subscription body member, and the response constructors forward an existing response's Body to
 * the base. Each ToString builds a log line with AppendFormatSafe inside a try block that swallows
 * any exception, so logging returns the text built before a failure instead of throwing.
 */
namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;    
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
    using Cyretix.As.Oib.WS.Eventing.Globals;

    /// <summary>
    /// Defines the WS Eventing messages contracts.
    /// </summary>
    [MessageContract(WrapperNamespace = WSEventing.NamespaceUri)]
    public class BatchSendRequest
    {

        /// <summary>
        /// Carried as a SOAP header in the extension message namespace, not in the body with
        /// Messages.
        /// </summary>
        [MessageHeader(Namespace = WSEventing.Extension.NamespaceUriMessage, Name = WSEventing.Extension.SubscriptionTopic)]
        public string SubscriptionTopic
        { get; set; }

        /// <summary>
        /// Serialized as the BatchDataBody element in the WS-Eventing namespace.
        /// </summary>
        [MessageBodyMember(
             Name = WSEventing.ElementNames.BatchDataBody,
             Namespace = WSEventing.NamespaceUri)]
        public List<string> Messages
        { get; set; }

    }

    /// <summary>
    /// Has no members, so the reply carries an empty body and only signals that the call completed.
    /// </summary>
    [MessageContract(WrapperNamespace = WSEventing.NamespaceUri)]
    public class BatchSendResponse
    {

    }

    /// <summary>
    /// Defines the RenewSecondary message headers and body contract
    /// </summary>
    [MessageContract(WrapperNamespace = WSEventing.NamespaceUri)]
    public class RenewSecondaryRequest
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RenewSecondaryRequest"/> class.
        /// </summary>
        public RenewSecondaryRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RenewSecondaryRequest"/> class.
        /// </summary>
        public RenewSecondaryRequest(Subscription subscription)
        {
            // The parameterless constructor leaves Subscription null; this one stores the given
            // instance.
            this.Subscription = subscription;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Serialized as the Subscription element, the only body member of this request.
        /// </summary>
        [MessageBodyMember(Name = WSEventing.ElementNames.Subscription, Namespace = WSEventing.NamespaceUri)]
        public Subscription Subscription
        {
            get;
            set;
        }

        #endregion

        #region Methods

        public override string ToString()
        {
            // The type name starts the log text with no separator, giving for example
            // RenewSecondaryRequestSubscription: '...',.
            StringBuilder sb = new StringBuilder("RenewSecondaryRequest");
            // Any exception while formatting is swallowed, so the method returns the prefix plus
            // whatever was appended before it.
            try
            {
                sb.AppendFormatSafe("Subscription: '{0}',", Subscription);
            }
            catch { }
            return sb.ToString();
        }
        #endregion
    }
    
    /// <summary>
    /// Defines the RenewResponse message headers and body contract
    /// </summary>
    [MessageContract(WrapperNamespace = WSEventing.NamespaceUri)]
    public class RenewSecondaryResponse : RenewResponse
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RenewSecondaryResponse"/> class.
        /// </summary>
        public RenewSecondaryResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RenewSecondaryResponse"/> class.
        /// </summary>
        /// <param name="result"></param>
        public RenewSecondaryResponse(RenewResult result)
            : base(result)
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RenewSecondaryResponse"/> class.
        /// </summary>
        /// <param name="renewResponse"></param>
        public RenewSecondaryResponse(RenewResponse renewResponse)
            : base(renewResponse.Body)
        { 
        }

        #endregion        
        
    }

    /// <summary>
    /// Defines the SubscribeSecondaryRequest message headers and body contract.
    /// </summary>
    [MessageContract(WrapperNamespace = WSEventing.NamespaceUri)]
    public class SubscribeSecondaryRequest : SubscribeRequest
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscribeSecondaryRequest"/> class.
        /// </summary>
        public SubscribeSecondaryRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscribeSecondaryRequest"/> class.
        /// </summary>
        public SubscribeSecondaryRequest(Subscription subscription, SubscribeRequest subscribeRequest)
        {                        
            // Copies topic, message id and Subscribe body from the original request; a null
            // subscribeRequest throws a NullReferenceException here.
            this.Subscription = subscription;
            this.SubscriptionTopic = subscribeRequest.SubscriptionTopic;
            this.MessageId = subscribeRequest.MessageId;
            this.Subscribe = subscribeRequest.Subscribe;
        }

        #endregion

        /// <summary>
        /// Gets or sets the subscription details.
        /// </summary>
        [MessageBodyMember(Name = WSEventing.ElementNames.Subscription,
            Namespace = WSEventing.NamespaceUri)]
        public Subscription Subscription
        {
            get;
            set;
        }

        #region Methods

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // The subscription is logged first, then the base request's own log text follows
                // it.
                sb.AppendFormatSafe(" Subscription: '{0}', ", Subscription);
                sb.AppendFormatSafe(base.ToString());
            }
            catch { }
            return sb.ToString();
        }
        #endregion
        
    }

    /// <summary>
    /// Defines the SubscribeResponse message headers and body contract
    /// </summary>
    [MessageContract(WrapperNamespace = WSEventing.NamespaceUri)]
    public class SubscribeSecondaryResponse : SubscribeResponse
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscribeSecondaryResponse"/> class.
        /// </summary>
        public SubscribeSecondaryResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscribeSecondaryResponse"/> class.
        /// </summary>
        /// <param name="result"></param>
        public SubscribeSecondaryResponse(SubscribeResult result)
            : base(result)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscribeSecondaryResponse"/> class.
        /// </summary>
        /// <param name="response"></param>
        public SubscribeSecondaryResponse(SubscribeResponse response)
            : base(response.Body)
        { 
        }
        #endregion
    }

    [MessageContract(WrapperNamespace = WSEventing.NamespaceUri)]
    public class SynchronizeSubscriptionsRequest
    {
        public SynchronizeSubscriptionsRequest()
        {
        }

        /// <summary>
        /// ToList takes a snapshot of the sequence, so later changes to the source do not alter
        /// Body; a null sequence throws ArgumentNullException. Settings is not set here and stays
        /// null.
        /// </summary>
        public SynchronizeSubscriptionsRequest(IEnumerable<ReceiverQueue> synchronizeSubscriptions,
            string computerName, bool immediateCall)
        {
            this.Body = synchronizeSubscriptions.ToList();
            this.OriginatingComputerName = computerName;
            this.ImmediateCall = immediateCall;
        }

        /// <summary>
        /// Initialized to an empty list so a request built with the parameterless constructor still
        /// has a non-null Body.
        /// </summary>
        [MessageBodyMember(Name = WSEventing.ElementNames.SynchronizeSubscriptions,
        Namespace = WSEventing.NamespaceUri)]
        public List<ReceiverQueue> Body
        {
            get;
            set;
        } = new List<ReceiverQueue>();


        /// <summary>
        /// No Name is given, so the element takes the property name.
        /// </summary>
        [MessageBodyMember(Namespace = WSEventing.NamespaceUri)]
        public string OriginatingComputerName
        {
            get;
            set;
        }

        /// <summary>
        /// The contract only carries this flag; nothing in this class reads it except ToString.
        /// </summary>
        [MessageBodyMember(Namespace = WSEventing.NamespaceUri)]
        public bool ImmediateCall
        {
            get;
            set;
        }

        /// <summary>
        /// Optional: neither constructor sets it, and ToString logs it only when it is not null.
        /// </summary>
        [MessageBodyMember(Name = "Settings", Namespace = WSEventing.NamespaceUri)]
        public SubscriptionSettingsRequestResult Settings
        {
            get;
            set;
        }
        
        /// <summary>
        /// Produces for example OriginatingComputerName: 'HOST1', ImmediateCall: 'True', Body:
        /// '...', with Settings added only when present.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("OriginatingComputerName: '{0}', ", OriginatingComputerName);
                sb.AppendFormatSafe("ImmediateCall: '{0}', ", ImmediateCall);
                sb.AppendFormatSafe("Body: '" + Body.Log() + "'");
                if (Settings != null)
                {
                    sb.AppendFormatSafe(string.Format(", Settings: {0}", Settings));
                }
            }
            catch { }
            return sb.ToString();
        }
    }

    [MessageContract(WrapperNamespace = WSEventing.NamespaceUri)]
    public class SynchronizeSubscriptionsResponse
    {
        public SynchronizeSubscriptionsResponse()
        {
        }

        /// <summary>
        /// Stores the given dictionary by reference; CoreProcessId is not set and stays 0 until
        /// assigned.
        /// </summary>
        public SynchronizeSubscriptionsResponse(
            Dictionary<string, Tuple<string, ReceiverQueue>> synchronizeResult, 
            SubscriptionSettingsRequestResult settings)
        {
            SynchronizeResult = synchronizeResult;
            this.Settings = settings;
        }

        /// <summary>
        /// The initializer only gives the parameterless path an empty dictionary; the other
        /// constructor replaces it with its argument.
        /// </summary>
        [MessageBodyMember(Name = WSEventing.ElementNames.SynchronizeResult,
        Namespace = WSEventing.NamespaceUri)]
        public Dictionary<string, Tuple<string, ReceiverQueue>> SynchronizeResult
        {
            get;
            set;
        } = new Dictionary<string, Tuple<string, ReceiverQueue>>();

        /// <summary>
        /// Uses the same element name and type as the request's Settings, so both directions carry
        /// settings under one element.
        /// </summary>
        [MessageBodyMember(Name = "Settings", Namespace = WSEventing.NamespaceUri)]
        public SubscriptionSettingsRequestResult Settings
        {
            get;
            set;
        }

        /// <summary>
        /// Zero is treated as unset: ToString leaves it out of the log.
        /// </summary>
        [MessageBodyMember(Namespace = WSEventing.NamespaceUri)]
        public int CoreProcessId
        {
            get;
            set;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("SynchronizeResult: " + SynchronizeResult.Log());
                if (Settings != null)
                {
                    sb.AppendFormatSafe(string.Format(", Settings: {0}", Settings));
                }
                // For example, with CoreProcessId 4120 the log ends with ", CoreProcessId: 4120";
                // with 0 nothing is added.
                if (CoreProcessId != 0)
                {
                    sb.AppendFormatSafe(string.Format(", CoreProcessId: {0}", CoreProcessId));
                }
            }
            catch { }
            return sb.ToString();
        }
    }
}
