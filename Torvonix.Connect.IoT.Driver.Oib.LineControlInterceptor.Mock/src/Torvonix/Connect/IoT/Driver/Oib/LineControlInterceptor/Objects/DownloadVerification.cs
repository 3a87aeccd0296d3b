/*
 * Copies one DownloadVerificationData into string properties for download-verification event
 * parameters, turning the numeric lane into its ConveyorType name. ToJson returns an anonymous
 * object carrying the same five properties.
 */
using www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;

namespace Torvonix.Connect.IoT.Driver.Oib.LineControlInterceptor.Objects
{
    public class DownloadVerification
    {
        public string Lane { get; set; }

        public string OrderId { get; set; }

        public string ProductionSchedule { get; set; }

        public string ProductionScheduleElementId { get; set; }

        public string Recipe { get; set; }

        public object ToJson()
        {
            return new
            {
                Lane,
                OrderId,
                ProductionSchedule,
                ProductionScheduleElementId,
                Recipe
            };
        }

        public DownloadVerification(DownloadVerificationData downloadVerification)
        {
            // A lane value with no ConveyorType member becomes its digits, for example "7".
            Lane = ((ConveyorType)downloadVerification.Lane).ToString();
            OrderId = downloadVerification.OrderId;
            ProductionSchedule = downloadVerification.ProductionSchedule;
            ProductionScheduleElementId = downloadVerification.ProductionScheduleElementId;
            Recipe = downloadVerification.Recipe;
        }
    }
}
