using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This is not actually a SiplaceObject, yet there is an instance of this class for every real Feeder.
    /// </summary>
    public class LinearFeeder : ObjectBase
    {
        #region Properties

        /// <summary>
        /// Feeder type that holds the fixed reserves for this feeder.
        /// </summary>
        public LinearFeederType Type { get; set; }

        #region Reserves
        /// <summary>
        /// Gets the reserve collection into a machine cassette
        /// </summary>
        /// <value>The reserves.</value>
        public Dictionary<LinearFixedReserve, LinearReserve> LinearReserves { get; }
        #endregion
        #endregion
    }
}
