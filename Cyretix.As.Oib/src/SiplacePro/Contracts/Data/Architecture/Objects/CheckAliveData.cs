using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects
{
    /// <summary>
    /// The request object for the SendCheckAliveMessage service operation.
    /// </summary>
    [DataContract(Namespace = ContractsConstants.SiplaceContractsDataNamespace)]
    public class CheckAliveRequest
    {
    }

    /// <summary>
    /// The response object for the SendCheckAliveMessage service operation.
    /// </summary>
    [DataContract(Namespace = ContractsConstants.SiplaceContractsDataNamespace)]
    public class CheckAliveResponse
    {
        /// <summary>
        /// Gets or sets the process id of the service.
        /// </summary>
        [DataMember]
        public int ProcessId { get; set; }

        /// <summary>
        /// Gets or sets the session id of the communication.
        /// </summary>
        [DataMember(Order = 1)]
        public string SessionId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the call back channel is faulted.
        /// </summary>
        [DataMember]
        public bool IsCallbackChannelFaulted { get; set; }

        /// <summary>
        /// Provides a <see cref="System.String"/> representation of this instance.
        /// </summary>
        /// <returns>A string representation.</returns>
        public override string ToString()
        {
            // string.Format prints a null SessionId as empty quotes, so this never throws on a
            // missing session.
            return string.Format("ProcessId: '{0}', SessionId: '{1}', IsCallbackChannelFaulted: '{2}'", this.ProcessId, this.SessionId, this.IsCallbackChannelFaulted);
        }
    }
}
