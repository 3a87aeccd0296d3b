/*
 * A track area holding its feeder through the IFeeder interface; Table keys these by integer.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class TrackArea : ObjectBase
    {
        #region Properties
        public IFeeder Feeder { get; set; }
        #endregion
    }
}
