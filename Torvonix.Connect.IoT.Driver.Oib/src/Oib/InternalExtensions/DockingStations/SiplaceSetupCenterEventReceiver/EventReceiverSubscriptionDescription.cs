using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using SiplaceSetupCenterEventReceiver;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.SiplaceSetupCenterEventReceiver
{
    /// <summary>
    /// Subscription description for the topic SIPLACE:OIB:SetupCenter:NotifyNew.
    /// </summary>
    public class EventReceiverSubscriptionDescription
    {
        /// <summary>
        /// The topic used for subscribe, renew and lookup calls at the Core.
        /// </summary>
        public const string SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew";

        /// <summary>
        /// Gets or sets the name of computer where the Core is running.
        /// </summary>
        public string CoreComputerName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether use Core TCP port. This setting is only effective if <see cref="CorePortNumber"/> is not set.
        /// </summary>
        public bool UseCoreTcpPort { get; set; } = true;

        /// <summary>
        /// Gets or sets the Core port number for WS-Eventing (optional, if not set port numbers 1405/1406 are used according to <see cref="UseCoreTcpPort"/>).
        /// </summary>
        public int? CorePortNumber { get; set; }

        /// <summary>
        /// Gets or sets the callback url for the WS-Eventing service.
        /// </summary>
        public string EventReceiverCallbackServiceAddress { get; set; }

        /// <summary>
        /// Gets or sets timeout of the subscription for a non permanent subscription. This setting is only effective if <see cref="NonPermanentSubscription"/> is true.
        /// </summary>
        public TimeSpan? SubscriptionTimeout { get; set; }

        public TimeSpan? AutorenewTimeSpan { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the subscription should be marked as non permanent.
        /// </summary>
        /// <remarks>
        /// If the subscription is non permanent the subscription is automatically deleted after the event receiver has been disposed.
        /// </remarks>
        public bool NonPermanentSubscription { get; set; } = false;

        public bool AutorenewSubscription { get; set; } = false;

        /// <summary>
        /// Gets or sets the ID string of the subscription.
        /// </summary>
        /// <remarks>
        /// If an event receiver registers itself several times and the <see cref="SubscriptionIdString"/> is null the CORE will
        /// produce several subscriptions for the same event, which otherwise only produces one notification.
        /// Therefore, this property should be set to the string of the identifier that was returned with the
        /// first subscription.
        /// The corresponding subscription now will be renewed, not a new subscription.
        /// </remarks>
        public string SubscriptionIdString { get; set; }

        /// <summary>
        /// Gets or sets the filter data type. This is used by the CORE to reduce the amount of events for an application.
        /// </summary>
        public FilterDataType FilterDataType { get; set; } = FilterDataType.None;

        /// <summary>
        /// Gets or sets the list of values to use to filter events based on the event source and data type.
        /// </summary>
        public List<string> FilterStrings { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether all filtering of string values are case invariant.
        /// </summary>
        public bool FilterIsCaseInvariant { get; set; }

        /// <summary>
        /// Caller owns the returned channel and must close it. Throws when CoreComputerName is null
        /// or empty.
        /// </summary>
        internal ISubscriptionManager GetSubscriptionManagerProxy()
        {
            if (string.IsNullOrEmpty(CoreComputerName)) throw new NullReferenceException("CoreComputerName");

            var portNumber = CorePortNumber ?? (UseCoreTcpPort ? 1406 : 1405);
            var uriBuilder = new UriBuilder
            {
                Scheme = UseCoreTcpPort ? "net.tcp" : "http",
                Host = CoreComputerName,
                Port = portNumber,
                Path = "Cyretix.As.Oib.WS.Eventing.Services/SubscriptionManager"
            };
            EndpointAddress endpointSubscriptionManagerService = new EndpointAddress(uriBuilder.Uri);
            var binding = EndpointHelper.CreateBindingFromEndpointString(endpointSubscriptionManagerService.ToString(), false, false);
            return ChannelFactory<ISubscriptionManager>.CreateChannel(binding, endpointSubscriptionManagerService);
        }

        /// <summary>
        /// A non-permanent subscription needs SubscriptionTimeout. Local now plus the timeout,
        /// converted to UTC: with a 10 minute timeout at 12:00 local time, it expires at 12:10
        /// local, expressed in UTC. A permanent subscription gets DateTime.MaxValue.
        /// </summary>
        internal DateTime CreateSubscriptionExipiration()
        {
            if (NonPermanentSubscription && !SubscriptionTimeout.HasValue) throw new ArgumentException("Property SubscriptionTimeout is null but a non permanent subscription should be created.", nameof(SubscriptionTimeout));
            return NonPermanentSubscription ? DateTime.Now.Add(SubscriptionTimeout ?? TimeSpan.Zero).ToUniversalTime() : DateTime.MaxValue.ToUniversalTime();
        }

        internal XPathMessageFilter CreateXPathMessageFilter()
        {
            XPathMessageFilter filter = null;
            // Returns null when the filter type is None or there are no values. Callers treat null
            // as "no filter".
            if (FilterDataType != FilterDataType.None && FilterStrings != null && FilterStrings.Count > 0)
            {
                filter = CreateXPathMessageFilterDataInput(FilterDataType, FilterStrings, FilterIsCaseInvariant);
            }
            return filter;
        }

        private static XPathMessageFilter CreateXPathMessageFilterDataInput(FilterDataType xPathFilterDataType, IReadOnlyList<string> listValues, bool caseInvariant)
        {
            string valueFilter = CreateFilterExpression(listValues, caseInvariant);

            // Check if the filter is a busnessdata filter
            string valueExpression = xPathFilterDataType == FilterDataType.FactoryLocation
                ? string.Format("//h:{0}[{1}]", xPathFilterDataType, valueFilter)
                : string.Format("//b:{0}[{1}]", xPathFilterDataType, valueFilter);

            XPathMessageFilter messageFilter = new XPathMessageFilter(valueExpression, CreateXmlNamespaceManager());
            return messageFilter;
        }

        /// <summary>
        /// The values are joined with "or", so an element matches if it equals any one of them.
        /// </summary>
        private static string CreateFilterExpression(IReadOnlyList<string> filters, bool caseInvariant)
        {
            StringBuilder builder = new StringBuilder();
            for (int index = 0; index < filters.Count; index++)
            {
                if (index > 0)
                {
                    builder.Append(" or ");
                }

                string filter = filters[index];
                if (caseInvariant)
                {
                    // XPath 1.0 has no lower-case function, so translate maps only the characters
                    // used in the value. For example, "Ab1" gives translate(., 'AB1','ab1') =
                    // "ab1", which matches "AB1", "ab1" and "aB1".
                    string firstString = new string(filter.ToLower().Distinct().ToArray());
                    string secondString = firstString.ToUpper();
                    builder.AppendFormat("translate(., '{0}','{1}')  = \"{2}\"", secondString, firstString, filter.ToLower());
                }
                else
                {
                    builder.AppendFormat(". = \"{0}\"", filter);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// The h and b prefixes used by the filter expressions are registered here, on the name
        /// table of a parsed document built from an empty LineConfiguration.
        /// </summary>
        private static XmlNamespaceManager CreateXmlNamespaceManager()
        {
            var serializationObject = new Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.LineConfiguration();

            var xmlForObject = ConvertToXml(serializationObject);
            var xmlReader = new XmlTextReader(xmlForObject, XmlNodeType.Document, null);

            var document = new XPathDocument(xmlReader);
            var navigator = document.CreateNavigator();
            var addressingNsMgr = new XmlNamespaceManager(navigator.NameTable);
            addressingNsMgr.AddNamespace("a", "http://www.w3.org/2005/08/addressing");
            addressingNsMgr.AddNamespace("s", "http://www.w3.org/2003/05/soap-envelope");
            addressingNsMgr.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");
            addressingNsMgr.AddNamespace("h", "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message");
            addressingNsMgr.AddNamespace("b", "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data");

            return addressingNsMgr;
        }

        private static string ConvertToXml<T>(T siplaceData)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.WriteObject(ms, siplaceData);
                return Encoding.Default.GetString(ms.ToArray());
            }
        }
    }
}
