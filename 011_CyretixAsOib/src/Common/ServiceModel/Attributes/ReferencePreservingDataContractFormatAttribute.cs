/*
 * Lets an operation contract be marked with an attribute that hands WCF client and dispatch setup
 * to a ReferencePreservingDataContractSerializerOperationBehavior built from that operation's
 * description. Binding parameters and validation are left untouched.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Cyretix.As.Oib.SiplacePro.Common.Architecture.Behavior;

namespace Cyretix.As.Oib.Common.ServiceModel.Attributes
{
    public class ReferencePreservingDataContractFormatAttribute : System.Attribute, IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription description, BindingParameterCollection parameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription description, System.ServiceModel.Dispatcher.ClientOperation proxy)
        {
            // A new behavior is built on each call from the same description, so the client and
            // dispatch sides never share an instance and the attribute itself holds no state.
            IOperationBehavior rpDatacontractSerializerBehavior = new ReferencePreservingDataContractSerializerOperationBehavior(description);
            rpDatacontractSerializerBehavior.ApplyClientBehavior(description, proxy);
        }

        public void ApplyDispatchBehavior(OperationDescription description, System.ServiceModel.Dispatcher.DispatchOperation dispatch)
        {
            IOperationBehavior rpDatacontractSerializerBehavior = new ReferencePreservingDataContractSerializerOperationBehavior(description);
            rpDatacontractSerializerBehavior.ApplyDispatchBehavior(description, dispatch);
        }

        public void Validate(OperationDescription description)
        {
        }
    }
}
