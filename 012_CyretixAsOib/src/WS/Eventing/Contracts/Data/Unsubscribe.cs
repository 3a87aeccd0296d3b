using System.Runtime.Serialization;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    ///     Defines a contract data for a unsubscribe action
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Unsubscribe
    {
        /// <summary>
        ///     Constructs an instance of <see cref="Unsubscribe" />
        /// </summary>
        public Unsubscribe()
        {
        }

        /// <summary>
        /// Constructs an instance of <see cref="Unsubscribe" /> as a copy of another instance
        /// </summary>
        /// <param name="unsubscribe">Instance to copy</param>
        public Unsubscribe(Unsubscribe unsubscribe)
        {
            // Copy takes nothing over from the source, so this matches the default constructor.
            Copy(unsubscribe);
        }

        /// <summary>
        /// Copies the state of the source instance to the current instance
        /// </summary>
        /// <param name="unsubscribe">Instance to copy</param>
        public void Copy(Unsubscribe unsubscribe)
        {
        }
    }
}
