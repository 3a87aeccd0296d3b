/*
 * A linear feeder type listing its fixed reserves, the same LinearFixedReserve type that keys
 * LinearFeeder's reserve dictionary.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class LinearFeederType : ObjectBase
    {
        #region public properties
        /// <summary>
        /// No setter or initializer, so the list reads null unless a constructor sets it.
        /// </summary>
        public List<LinearFixedReserve> LinearFixedReserves
        {
            get;
        }
        #endregion
    }
}
