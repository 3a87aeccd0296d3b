using System.Collections.Generic;
using System.Threading;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver
{
    /// <summary>
    /// Interface to define a request handler
    /// </summary>
    public interface IRequestReplyHandler
    {
        /// <summary>
        /// Queues a new request
        /// </summary>
        /// <param name="request">The request to queue</param>
        EventWaitHandle QueueRequest(IEventOccurrence request);

        /// <summary>
        /// Queues a new request
        /// </summary>
        /// <param name="id">Request id</param>
        /// <param name="eventId">Event id</param>
        /// <param name="properties">Event message properties</param>
        EventWaitHandle QueueRequest(string id, string eventId, Dictionary<string, object> properties);

        /// <summary>
        /// Call this if a request timeouts
        /// </summary>
        void RequestTimeout(string id);

        /// <summary>
        /// Process a reply received
        /// </summary>
        /// <param name="reply">The reply received</param>
        EventWaitHandle ReplyReceived(ICommandReceived reply);

        /// <summary>
        /// Gets a reply for a specific replyId
        /// </summary>
        /// <param name="replyId"></param>
        /// <returns></returns>
        ICommandReceived GetReply(string replyId);
    }
}
