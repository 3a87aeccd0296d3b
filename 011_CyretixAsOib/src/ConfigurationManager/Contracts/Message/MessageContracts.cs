/*
 * Event message contracts that announce the creation and deletion of configuration objects. Each
 * request sets its SubscriptionTopic in every constructor and carries one report as its body
 * member. The OneWay variants only call the base constructor and add no members, so they carry the
 * same topic and body as their base types.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Message {
    using System.ServiceModel;
    using System.Diagnostics.CodeAnalysis;

    using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
    

    [MessageContract(WrapperNamespace = "http://www.oib-vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Message")]
    public class ObjectCreatedReportOneWayRequest : ObjectCreatedReportRequest {
        public ObjectCreatedReportOneWayRequest()
            : base() { }
    }

    [MessageContract(WrapperNamespace = "http://www.oib-vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Message")]
    public class ObjectDeletedReportOneWayRequest : ObjectDeletedReportRequest {
        public ObjectDeletedReportOneWayRequest()
           : base() { }
    }

    #region CMIDManager_ObjectCreatedReport

    [MessageContract(WrapperNamespace = "http://www.oib-vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Message")]
    public class ObjectCreatedReportRequest : EventContractBase {

        public ObjectCreatedReportRequest() {
            // Both constructors set the same topic string, so a message built either way carries
            // the created-object topic.
            SubscriptionTopic = "configurationmanager.objectcreated";
        }
        public ObjectCreatedReportRequest(ObjectCreatedReport objectCreatedReport) {
            SubscriptionTopic = "configurationmanager.objectcreated";
            ObjectCreatedReport = objectCreatedReport;
        }

        /// <summary>
        /// The body element takes its name from the property, unlike ObjectDeletedReport below,
        /// which sets Name explicitly.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.oib-vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Message")]
        public ObjectCreatedReport ObjectCreatedReport {
            get;
            set;
        }


    }

    #endregion

    #region CMIDManager_ObjectDeletedReport

    [MessageContract(WrapperNamespace = "http://www.oib-vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Message")]
    public class ObjectDeletedReportRequest : EventContractBase {
        public ObjectDeletedReportRequest() {
            // Kept identical to the topic set in the one-argument constructor.
            SubscriptionTopic = "configurationmanager.objectdeleted";
        }
        public ObjectDeletedReportRequest(ObjectDeletedReport objectDeletedReport) {
            SubscriptionTopic = "configurationmanager.objectdeleted";
            ObjectDeletedReport = objectDeletedReport;
        }


        [MessageBodyMember(Name = "ObjectDeletedReport", Namespace = "http://www.oib-vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Message")]
        public ObjectDeletedReport ObjectDeletedReport {
            get;
            set;
        }

    }

    #endregion

}
