/*
 * Component object whose shape is stored in an explicit backing field; the property's get and set
 * read and write that field directly.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class Component : Architecture.BaseClasses.ObjectBase
    {
        public ComponentShape ComponentShape { get { return _fieldComponentShape; } set { _fieldComponentShape = value; } }

        private ComponentShape _fieldComponentShape;
    }
}
