using System.Runtime.Serialization;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    ///     Represents the data of the message id expected by the <see cref="IEventing.GetStatus"/> web service method.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class GetStatus 
    {
        /// <summary>
        ///     Constructs an instance of <see cref="GetStatus"/>
        /// </summary>
        public GetStatus()
        {
        }

        /// <summary>
        ///     Constructs an instance of <see cref="GetStatus"/> as a copy of another instance
        /// </summary>
        /// <param name="status">Instance to copy</param>
        public GetStatus(GetStatus status)
        {
            // Copy reads nothing, so this gives the same result as the default constructor.
            Copy(status);
        }

        /// <summary>
        ///     Copies the source instance to the current
        /// </summary>
        /// <param name="status">Instance to copy</param>
        public void Copy(GetStatus status)
        {
        }
    }
}
