/*
 * A machine location with its location kind, an integer MC location ID and a list of static
 * attachable heads; Gantry holds a list of these, and the head list is null until assigned.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class Location : ObjectBase
    {
        #region public properties
        /// <summary>
        /// Written fully qualified because this class is itself named Location, which would
        /// otherwise clash with the type of the same name in Business.Types.
        /// </summary>
        public Business.Types.Location LocationType
        {
            get; set;
        }

		public int MCLocationID { get; set; }
        /// <summary>
        /// List of AttachableHeads
        /// </summary>
        public List<StaticAttachableHead> StaticAttachableHeads
        {
            get; set;
        }
        #endregion
    }
}
