using System;
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib
{
    /// <summary>
    /// Reads plant layout and service endpoints, and registers or unregisters OIB services. Connect
    /// must succeed first.
    /// </summary>
    public interface IOibConfigurationManager
    {
        /// <summary>
        /// Connect with Configuration Manager
        /// </summary>
        /// <returns>bool value, if connection was successfull</returns>
        bool Connect();

        /// <summary>
        /// Load Core configuration
        /// </summary>
        /// <returns>Core configuration Dictionary</returns>
        Dictionary<string, IWorkCellData> LoadWorkCellData();

        /// <summary>
        /// Gets AllSites
        /// </summary>
        /// <returns>Sites List</returns>
        List<ISiteData> GetAllSites();

        /// <summary>
        /// Gets All Lines
        /// </summary>
        /// <returns>List of lines</returns>
        List<ILineData> GetAllLines();

        /// <summary>
        /// Find OIB services by service name and isa95 path
        /// </summary>
        /// <param name="serviceName">Service name</param>
        /// <param name="isa95Path">Isa95 path</param>
        /// <returns>List of OibServices</returns>
        List<IOibServiceDescription> FindServiceEndpoints(string serviceName, string isa95Path = null);

        /// <summary>
        /// Finds a service endpoint
        /// </summary>
        /// <param name="serviceName">iSitService name</param>
        /// <param name="scheme">Endpoint scheme</param>
        /// <param name="endpointContainsText">Endpoint text must contain this text</param>
        /// <param name="isa95Path">Service Isa95 Path</param>
        /// <param name="resolveMex">Return metadata endpoint instead of the wcf endpoint</param>
        /// <param name="endpointDoesntContainText">Endpoint text must not contain this text (optional)</param>
        /// <returns></returns>
        Uri FindServiceEndpoint(string serviceName, string scheme = "net.tcp", string endpointContainsText = "", string isa95Path = null, bool resolveMex = true, string endpointDoesntContainText = "");

        /// <summary>
        /// Register OIB service in Core
        /// </summary>
        /// <param name="serviceName">Service name</param>
        /// <param name="serviceVersion">Service version</param>
        /// <param name="productName">Product name</param>
        /// <param name="productDesc">Product description</param>
        /// <param name="uri">Service endpoint uri</param>
        /// <param name="factoryLayoutElement">Factory layout element</param>
        /// <returns></returns>
        bool RegisterOibService(string serviceName, string serviceVersion, string productName, string productDesc, Uri uri, string factoryLayoutElement = null);

        /// <summary>
        /// Unregister OIB service in Core
        /// </summary>
        /// <param name="serviceName">Service name</param>
        /// <param name="factoryLayoutElement">Factory layout element</param>
        void UnregisterOibService(string serviceName, string factoryLayoutElement = null);
    }
}
