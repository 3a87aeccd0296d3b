/*
 * Wraps a Business.Types.TableType flags value as an object. ID reads as Undefined (0) until set.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Table type object.
    /// </summary>
    public class TableType : ObjectBase
    {
        #region Properties

        public Types.TableType ID
        {
            get; set;
        }

        #endregion
    }
}
