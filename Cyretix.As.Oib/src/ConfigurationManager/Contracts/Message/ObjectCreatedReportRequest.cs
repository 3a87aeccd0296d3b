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
    public class ObjectCreatedReportRequest : EventContractBase
    {
        #region Construction / Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectCreatedReportRequest"/> class.
        /// </summary>
        public ObjectCreatedReportRequest()
        {
            // This topic string is what routes the event to subscribers. Both constructors must
            // set the same value.
            SubscriptionTopic = "configurationmanager.objectcreated";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectCreatedReportRequest"/> class.
        /// </summary>
        /// <param name="objectCreatedReport">Created Object Report.</param>
        public ObjectCreatedReportRequest(ObjectCreatedReport objectCreatedReport)
        {
            SubscriptionTopic = "configurationmanager.objectcreated";
            // This may be null. ToString still works, because any exception while formatting is
            // swallowed.
            ObjectCreatedReport = objectCreatedReport;
        }

        #endregion Construction / Destruction

        #region Public Properties

        /// <summary>
        /// Gets and sets the Object Created Report.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Message")]
        public ObjectCreatedReport ObjectCreatedReport { get; set; }

        #endregion Public Properties

        #region Public

        /// <summary>
        /// Provides a string representation of this object
        /// </summary>
        /// <returns>string instance</returns>
        public override string ToString()
        {
            // Formatting errors are caught so that logging never throws. A failure partway through
            // returns only what was appended up to that point.
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("SubscriptionTopic: {0}, ", SubscriptionTopic);
                sb.AppendFormatSafe("ObjectCreatedReport: {0}, ", ObjectCreatedReport);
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
