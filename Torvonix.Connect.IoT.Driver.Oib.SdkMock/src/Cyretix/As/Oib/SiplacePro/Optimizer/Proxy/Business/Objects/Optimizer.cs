/*
 * Client-side access to the optimizer service that fetches optimizer results for a recipe as JSON
 * over TCP. The constructor taking an address and a binding keeps only the address as a string,
 * and each request then builds its own client from it.
 */
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    public class Optimizer: IConfigure, IDisposable
    {
        #region Properties

        public string EndpointAddress { get; set; }

        #endregion Properties

        #region Constructors

        public Optimizer()
        {
            throw new NotImplementedException("Optimizer/constructor1");
        }

        public Optimizer(string endpointConfigurationName)
        {
            throw new NotImplementedException("Optimizer/constructor2");
        }

        public Optimizer(EndpointAddress endpointAddress, Binding binding)
        {
            // Only the string form of the address is kept and the binding is not used;
            // endpointAddress must not be null, since ToString is called on it.
            EndpointAddress = endpointAddress.ToString();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Nothing to release, because no client is held between requests.
        /// </summary>
        public void Dispose()
        {
            
        }

        public void Configure(string strEndpoinConfigurationName)
        {
            throw new NotImplementedException("Optimizer/Configure1");
        }

        public void Configure(string strEndpoint, string strBinding)
        {
            throw new NotImplementedException("Optimizer/Configure2");
        }

        public RecipeDataRecipe GetOptimizerResultsForRecipe(string ObjectName)
        {
            // A new client per call, so calls share no connection state; the method name is sent
            // as the request name with ObjectName as its argument, and the reply is read as a
            // RecipeDataRecipe.
            Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities.TcpSimpleClient client = new Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities.TcpSimpleClient(EndpointAddress, 2000);
            return client.RequestJson<RecipeDataRecipe>(nameof(GetOptimizerResultsForRecipe), ObjectName);
        }
        #endregion
    }
}
