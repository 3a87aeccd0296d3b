/*
 * A station type with a name, a ResourceIDs value and a list of placing areas, which is null until
 * set; the chain runs StationType to PlacingArea to Gantry to Location.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class StationType : ObjectBase
    {
        #region public properties

        public string Name { get; set; }

        public ResourceIDs ResourceID { get; set; }

        public List<PlacingArea> PlacingAreas { get; set; }


        #endregion
    }
}
