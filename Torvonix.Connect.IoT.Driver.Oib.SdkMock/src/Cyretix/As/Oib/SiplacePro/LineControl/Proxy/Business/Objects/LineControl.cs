using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

/// <summary>
/// This namespace provides the defines holding access to SIPLACE Pro LineControl service
/// </summary>
namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Objects
{
    /// <summary>
    /// Holding access to SIPLACE Pro LineControl service.
    /// </summary>
    public class LineControl : IDisposable
    {
        /// <summary>
        /// Each call reads this address, so it can be changed between calls; after Dispose it is
        /// empty.
        /// </summary>
        public string EndpointAddress { get; set; }

        #region LineControl Members

        #region Constructor

        /// <summary>
        /// Constructor. Initialises Line Control service access.
        /// </summary>
        /// <param name="endpointAddress">The endpoint Address of Line control service endpoint</param>
        /// <param name="binding">To be used to create the connection to the service</param>
        public LineControl(EndpointAddress endpointAddress, Binding binding)
        {
            // The binding is ignored; a null endpointAddress throws NullReferenceException.
            this.EndpointAddress = endpointAddress.ToString();
        }

        #endregion

        /// <summary>
        /// Get Line Status from the given station path.
        /// Since line path is a derivative attribute, the station path can be used to get the line path name.
        /// </summary>
        /// <param name="getLineStatusForStationRequest">Station full path to which the Line status is requested.</param>
        /// <returns>Returns result type of LineControlLineStatus</returns>
        public LineControlLineStatus GetLineStatusForStation(GetLineStatusForStationRequest getLineStatusForStationRequest)
        {
            // The whole request object is sent; the name of this method is the request name.
            Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities.TcpSimpleClient client = new Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities.TcpSimpleClient(EndpointAddress, 2000);
            return client.RequestJson<LineControlLineStatus>(nameof(GetLineStatusForStation), getLineStatusForStationRequest);
        }

        /// <summary>
        /// Get Line Status for the given line name.
        /// </summary>
        /// <param name="lineName">Line full path for which Line status is requested</param>
        /// <returns>Returns LineControlLineStatus containing status information</returns>
        public LineControlLineStatus GetLineStatus(string lineName)
        {
            Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities.TcpSimpleClient client = new Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities.TcpSimpleClient(EndpointAddress, 2000);
            // Sends the line name as the only argument, under the name GetLineStatus.
            return client.RequestJson<LineControlLineStatus>(nameof(GetLineStatus), lineName);
        }

        /// <summary>
        /// Stops the processing and placing of the boards in the given SMEMA station (external station).
        /// </summary>
        /// <param name="stationPath">SMEMA station full path</param>
        /// <param name="strDetails">Infomation string.</param>
        public void ExternalStopOperation(string stationPath, string strDetails)
        {
            // Each call opens its own client, with 2000 as its second argument.
            Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities.TcpSimpleClient client = new Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities.TcpSimpleClient(EndpointAddress, 2000);
            // The reply is read as a LineControlLineStatus and then dropped; the two strings are
            // sent in order.
            var lineControlLineStatus = client.RequestJson<LineControlLineStatus>(nameof(ExternalStopOperation), stationPath, strDetails);
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Disposing.
        /// </summary>
        public void Dispose()
        {
            // Clears the address instead of freeing anything, so any later call uses an empty
            // endpoint.
            this.EndpointAddress = "";
        }

        #endregion
    }
}
