using System;
using System.Collections.Generic;
using System.Threading;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver
{
    /// <summary>
    /// Interface to define a command received
    /// </summary>
    public interface ICommandReceived
    {
        /// <summary>
        /// The Command unique identifier
        /// </summary>
        string CommandId { get; }
        
        /// <summary>
        /// The reply unique identifier
        /// </summary>
        string ReplyId { get; }
        
        /// <summary>
        /// The command parameters
        /// </summary>
        Dictionary<string, object> Parameters { get; }

        /// <summary>
        /// The command signature; (Command Name)
        /// </summary>
        string CommandSignature { get; }
        
        /// <summary>
        /// Date when this message expired (date when we received the message + the timeout)
        /// </summary>
        DateTime ExpirationDate { get; set; }

        /// <summary>
        /// Set when reply is received
        /// </summary>
        object Reply { get; }

        /// <summary>
        /// Call this when a reply is received for this command
        /// </summary>
        /// <returns></returns>
        EventWaitHandle StartWaitForReply();
        
        /// <summary>
        /// Sets the reply received
        /// </summary>
        /// <param name="reply"></param>
        void SetReply(object reply);
    }
}
