/*
 * Adds a passmode status to a processing location address, keeping the monitoring passmode
 * location contract here and passing it to the base constructor as well.
 */
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using SiplaceContracts = Siemens.Valvirio.Oib.Monitoring.Contracts;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    [Serializable]
    public class PassmodeLocation : Objects.ProcessingLocationAddress
    {

        public PassmodeLocation()
        {
            DataContractPassmodeLocation = new SiplaceContracts.Data.Monitoring.PassmodeLocation();
        }

        internal PassmodeLocation(SiplaceContracts.Data.Monitoring.PassmodeLocation data)
            : base(data)
        {
            DataContractPassmodeLocation = data;
        }

        internal SiplaceContracts.Data.Monitoring.PassmodeLocation DataContractPassmodeLocation { get; private set; }

        public PassmodeStatusType PassmodeStatusType
        {
            // The stored integer is cast straight to the enum, so a value with no matching member
            // still comes through, e.g. 7 would print as 7 in ToString.
            get => (PassmodeStatusType)DataContractPassmodeLocation.PassmodeStatusInt;
            // Assignments are accepted and discarded; the status only changes through the
            // contract.
            private set { }
        }

        /// <summary>
        /// Implementing assembly-specific logic of the initialization of data member
        /// </summary>
        /// <param name="data">The data being initialized</param>
        protected override void OnInitialize(object data)
        {
            // Replaces only the contract held by this class.
            DataContractPassmodeLocation = (SiplaceContracts.Data.Monitoring.PassmodeLocation)data;
        }

        public override string ToString()
        {
            StringBuilder _logMessage = new StringBuilder();

            try
            {
                _logMessage.Append("[PassmodeLocation]: ");
                _logMessage.AppendFormatSafe("PassmodeStatusType: {0}", PassmodeStatusType);
                _logMessage.Append(base.ToString());
            }
            catch (Exception)
            {
                // ignored
            }

            return _logMessage.ToString();
        }
    }
}
