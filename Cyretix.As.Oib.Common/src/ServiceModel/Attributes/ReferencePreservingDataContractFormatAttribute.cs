/*
 * Operation attribute that applies a reference-preserving data contract serializer behavior on
 * both the client and the service side. Each apply method builds a fresh
 * ReferencePreservingDataContractSerializerOperationBehavior from the operation description and
 * forwards to its matching IOperationBehavior method; AddBindingParameters and Validate do
 * nothing.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;

namespace Cyretix.As.Oib.Common.ServiceModel.Attributes
{
    public class ReferencePreservingDataContractFormatAttribute : System.Attribute, IOperationBehavior
    {
        #region IOperationBehavior Members

        public void AddBindingParameters(OperationDescription description, BindingParameterCollection parameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription description, ClientOperation proxy)
        {
            // The cast to IOperationBehavior reaches the method even if the behavior implements
            // the interface explicitly.
            ReferencePreservingDataContractSerializerOperationBehavior rdsob = new ReferencePreservingDataContractSerializerOperationBehavior(description);
            ((IOperationBehavior)rdsob).ApplyClientBehavior(description, proxy);
        }

        public void ApplyDispatchBehavior(OperationDescription description, DispatchOperation dispatch)
        {
            ReferencePreservingDataContractSerializerOperationBehavior rdsob = new ReferencePreservingDataContractSerializerOperationBehavior(description);
            ((IOperationBehavior)rdsob).ApplyDispatchBehavior(description, dispatch);
        }

        public void Validate(OperationDescription description)
        {
        }

        #endregion
    }
}
