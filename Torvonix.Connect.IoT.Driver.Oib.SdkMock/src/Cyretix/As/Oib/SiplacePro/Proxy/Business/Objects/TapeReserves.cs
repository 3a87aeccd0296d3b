using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Reserve on a tape feeder. The component may be null.
    /// </summary>
    public class TapeReserve : ObjectBase
    {
        #region Properties

        /// <summary>
        /// Gets the component assigned to the reserve. (May be 'null')
        /// </summary>
        /// <value>The component.</value>
        public Component Component
        {
            get;
        }

        #endregion
    }

    /// <summary>
    /// Has no members. It is used as the key of TapeFeeder.TapeReserves.
    /// </summary>
    public class TapeFixedReserve : ObjectBase
    {
    }
}
