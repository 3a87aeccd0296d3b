using System;
using System.ServiceModel;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Message
{
    /// <summary>
    /// Class used for the IConfigurationManagerEvent operation input message
    /// </summary>
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Message")]
    public class ObjectDeletedReportRequest : EventContractBase
    {
        #region Construction / Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectDeletedReportRequest"/> class.
        /// </summary>
        public ObjectDeletedReportRequest()
        {
            // The topic string routes the event. Both constructors must set the same value.
            SubscriptionTopic = "configurationmanager.objectdeleted";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectDeletedReportRequest"/> class.
        /// </summary>
        /// <param name="objectDeletedReport">Deleted Object Report.</param>
        public ObjectDeletedReportRequest(ObjectDeletedReport objectDeletedReport)
        {
            SubscriptionTopic = "configurationmanager.objectdeleted";
            // A null report is accepted here.
            ObjectDeletedReport = objectDeletedReport;
        }

        #endregion Construction / Destruction

        #region Public Properties

        /// <summary>
        /// Gets and sets the Object Deleted Report.
        /// </summary>
        [MessageBodyMember(Name = "ObjectDeletedReport", Namespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Message")]
        public ObjectDeletedReport ObjectDeletedReport { get; set; }

        #endregion Public Properties

        #region Public

        /// <summary>
        /// Provides a string representation of this object
        /// </summary>
        /// <returns>string instance</returns>
        public override string ToString()
        {
            // Exceptions while formatting are swallowed, and whatever text was built so far is
            // returned.
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("SubscriptionTopic: {0}, ", SubscriptionTopic);
                sb.AppendFormatSafe("ObjectDeletedReport: {0}, ", ObjectDeletedReport);
            }
            catch
            {
                // Building of log info should never cause any harm
            }

            return sb.ToString();
        }
        #endregion Public
    }
}
