using System;
using System.Collections.Generic;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Newtonsoft.Json;
using Utilities = Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    public class ServiceDescription
    {
        /// <summary>
        /// Configured object (i.e. a site or an assembly line)
        /// </summary>
        public Isa95Base ConfiguredFactoryLayoutElement { get; set; }

        /// <summary>
        /// Service description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// WCF service ID
        /// </summary>
        public int? ID { get; set; }

        /// <summary>
        /// List of service endpoints for WCF service meta data
        /// </summary>
        public List<Uri> MetadataEndpoints { get; set; }

        /// <summary>
        /// Product asociated to hosted service (i.e. Siplace, I.SO, Extension, etc)
        /// </summary>
        public string Product { get; set; }

        /// <summary>
        /// Service version (for major compatibility checks)
        /// </summary>
        public string ServiceVersion { get; set; }

        /// <summary>
        /// The WCF service name
        /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
        /// Indicates if is a global service
        /// </summary>
        public bool GlobalService { get; set; }

        /// <summary>
        /// Gets or sets the service endpoint health check
        /// </summary>
        public string HealthCheckEndpoint { get; set; }

        /// <summary>
        /// Gets or sets the name of the computer that is hosting the service
        /// </summary>
        public string ComputerName { get; set; }

        /// <summary>
        /// Indicates if the service is grouped.
        /// A group of services means that there are no domain services to subscribe to the service and a proxy needs to support multiple interfaces
        /// </summary>
        public bool Grouped { get; set; }

    }

    public class ServiceLocator
    {
        /// <summary>
        /// Ignoring loops lets descriptions whose layout element carries Parent links serialize
        /// without throwing.
        /// </summary>
        JsonSerializerSettings jsonSettings = new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        /// <summary>
		/// Retrieve a list of services registered in the Service Locator based on the matching criteria.
		/// </summary>
		/// <param name="criteria">Match criteria used to find the requested service.</param>		
		public List<ServiceDescription> FindServices(ServiceMatchCriteria criteria)
        {
            // Uses the static endpoint, not the owning session, so all locators share one backend.
            return (new Utilities.TcpSimpleClient(Session.CurrentSessionEndpoint, 2000).RequestJson<List<ServiceDescription>>
                ("ServiceLocator.FindServices", Newtonsoft.Json.JsonConvert.SerializeObject(criteria, jsonSettings)));
        }

        /// <summary>
        /// Gets all services currently registered in the Service Locator.
        /// </summary>		
        public List<ServiceDescription> GetAllServices()
        {
            return (new Utilities.TcpSimpleClient(Session.CurrentSessionEndpoint, 2000).RequestJson<List<ServiceDescription>>
                ("ServiceLocator.GetAllServices"));
        }

        /// <summary>
        /// Retrieve a list of services registered in the Service Locator based on configured object
        /// </summary>
        public List<ServiceDescription> GetServices(Isa95Base configuredObject)
        {
            return (new Utilities.TcpSimpleClient(Session.CurrentSessionEndpoint, 2000).RequestJson<List<ServiceDescription>>
                ("ServiceLocator.GetServices", Newtonsoft.Json.JsonConvert.SerializeObject(configuredObject, jsonSettings)));
        }

        /// <summary>
        /// Registers a service with the Service Locator. If there is already a service 
        /// with the same name, this registration will override the existing one.
        /// </summary>
        /// <param name="description">Service configuration information.</param>		
        public ServiceDescription RegisterService(ServiceDescription description)
        {
            // The server's reply is discarded. The caller gets back the same object it passed in.
            new Utilities.TcpSimpleClient(Session.CurrentSessionEndpoint, 2000).RequestJson<ServiceDescription>
                ("ServiceLocator.RegisterService", Newtonsoft.Json.JsonConvert.SerializeObject(description, jsonSettings));

            return description;
        }

        /// <summary>
        /// Removes a service from the Service Locator.
        /// </summary>
        /// <param name="description">Service configuration information to be removed.</param>
        public void UnregisterService(ServiceDescription description)
        {
            new Utilities.TcpSimpleClient(Session.CurrentSessionEndpoint, 2000).RequestJson<bool>
                ("ServiceLocator.UnregisterService", Newtonsoft.Json.JsonConvert.SerializeObject(description, jsonSettings));
        }
    }

    public class ServiceMatchCriteria
    {
        public string ServiceName { get; set; }

        public bool DoNotReturnDefaultServices { get; set; }

        public int ConfigurationToStartWithSearching { get; set; }

    }


    public class WorkCell : Isa95Base
    {
    }

    public class ProductionLine : Isa95Base
    {
        /// <summary>
        /// Gets or Sets the work cells of the production line.
        /// </summary>
        public List<WorkCell> WorkCells { get; set; }
    }

}


namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    /// <summary>
    /// Base Request that contains the subscription topic
    /// </summary>
    [MessageContract(WrapperNamespace = "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
    public class EventContractBase
    {
        /// <summary>
        /// Name of message header containing the topic name
        /// </summary>
        [MessageHeader(Name = "SubscriptionTopic", Namespace = "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public String SubscriptionTopic { get; set; }
    }

    /// <summary>
    /// Holds a subscription identifier, its topic and the renew body.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class RenewRequest
    {
        /// <summary>
        /// <see cref="Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier"/>
        /// </summary>
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier Identifier { get; set; }

        /// <summary>
        /// <see cref="EventContractBase.SubscriptionTopic"/>
        /// </summary>
        public String SubscriptionTopic { get; set; }


        /// <summary>
        /// <see cref="Cyretix.As.Oib.WS.Eventing.Contracts.Data.Renew"/>
        /// </summary>
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Renew Body { get; set; }


        /// <summary>
        /// Parameterless constructor kept so that RenewRequest(id, renew) can chain to it.
        /// </summary>
        public RenewRequest()
        {
        }

        /// <summary>
        /// RenewRequest with identifier and requestRenew
        /// </summary>
        /// <param name="id"></param>
        /// <param name="renew"></param>
        public RenewRequest(Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier id, Cyretix.As.Oib.WS.Eventing.Contracts.Data.Renew renew)
            : this()
        {
            Identifier = id;
            Body = renew;
        }
    }


    /// <summary>
    /// <see cref="http://www.w3.org/Submission/WS-Eventing/#begin10"/>
    /// </summary>
    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class RenewResponse
    {
    }

    /// <summary>
    /// There is no parameterless constructor, so a pause is always built around a body.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class PauseRequest
    {
        /// <summary>
        /// <see cref="Cyretix.As.Oib.WS.Eventing.Contracts.Data.Pause"/>
        /// </summary>
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Pause Body { get; set; }

        /// <summary>
        /// Creates a pause request
        /// </summary>
        /// <param name="pause">pause</param>
        public PauseRequest(Cyretix.As.Oib.WS.Eventing.Contracts.Data.Pause pause)
        {
            Body = pause;
        }
    }


    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class ResumeRequest
    {
        /// <summary>
        /// <see cref="Cyretix.As.Oib.WS.Eventing.Contracts.Data.Resume"/>
        /// </summary>
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Resume Body { get; set; }
        /// <summary>
        /// The parameter is named renew but holds the Resume body.
        /// </summary>
        public ResumeRequest(Cyretix.As.Oib.WS.Eventing.Contracts.Data.Resume renew)
        {
            Body = renew;
        }
    }


    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class PauseResponse
    {
    }

    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class ResumeResponse
    {
    }

}
