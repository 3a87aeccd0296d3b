/*
 * After deserialization, binds the camera type to the session that is being initialized, registers
 * it in that session's static object cache if it is a resource object, and then restores its
 * parent links.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using System.Runtime.Serialization;
    
    
    public sealed partial class CameraType {
        
        void IDeserializationCallback.OnDeserialization(object sender) {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if ((_session != null) && this.IsResourceObject) {
                _session.ObjectCache.AddStaticObject(this.OID, this);
            }
            SetParentsAfterDeserialization();
        }
    }
}
