/*
 * Keeps a registry of command handlers keyed by name and runs received commands through it,
 * merging concurrent requests that share a command signature into one execution. Execute looks up
 * and validates the handler. Then, under a lock on the signature dictionary, it either claims the
 * signature by adding an empty queue or, if a queue already exists, enqueues the command and
 * waits. The claiming caller runs the handler, and ProcessQueue removes the queue and hands the
 * same reply or exception to every waiting command.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

namespace Torvonix.Connect.IoT.Driver.Oib.Driver
{
    /// <summary>
    /// Pairs a received command with a manual-reset handle that starts unsignaled; once set, it
    /// stays signaled for every waiter until reset.
    /// </summary>
    internal class CommandProcessingQueue
    {
        public EventWaitHandle EventWaitHandle { get; private set; }
        public ICommandReceived CommandReceived { get; private set; }

        public CommandProcessingQueue(ICommandReceived commandReceived)
        {
            this.CommandReceived = commandReceived;
            this.EventWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);

        }
    }
    public class CommandsHandler : ICommandsHandler
    {
        private IDriverLogger m_Log;

        ICommunicationSettings _settings;

        private ConcurrentDictionary<string, ICommand> m_RegisteredCommands = new ConcurrentDictionary<string, ICommand>();

        /// <summary>
        /// Holds one queue per signature that is currently executing. A key exists only from the
        /// moment a caller claims the signature in Execute until ProcessQueue removes it.
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentQueue<ICommandReceived>> _queuedCommands = new ConcurrentDictionary<string, ConcurrentQueue<ICommandReceived>>();

        public CommandsHandler(IDriverLogger logger, ICommunicationSettings settings)
        {
            m_Log = logger;
            _settings = settings;
        }

        /// <summary>
        /// Registering a name that is already present replaces the earlier handler, and Unregister
        /// logs the removal first.
        /// </summary>
        public void Register(ICommand command)
        {
            if (m_RegisteredCommands.ContainsKey(command.Name))
            {
                Unregister(command.Name);
            }

            m_Log.Info($"Registering handler for command '{command.Name}'");
            m_RegisteredCommands.AddOrUpdate(command.Name, command);
        }

        public void Unregister(string commandName)
        {
            m_Log.Warning($"Unregistering a previously handler for command '{commandName}'");
            m_RegisteredCommands.TryRemove(commandName);
        }

        public bool Exists(string commandName)
        {

            return m_RegisteredCommands.ContainsKey(commandName);
        }

        public ICommand Get(string commandName)
        {
            return m_RegisteredCommands.GetValue(commandName);
        }

        public void Clear()
        {
            m_RegisteredCommands.Clear();
        }

        /// <summary>
        /// Throws when no handler matches CommandId, since a null from Get counts as unsupported,
        /// or when the handler's Validate rejects the command.
        /// </summary>
        public object Execute(ICommandReceived command)
        {
            ICommand internalCommand = Get(command.CommandId);

            if (internalCommand == null)
            {
                m_Log.Error($"Command is not supported '{command.CommandId}'.");
                throw new System.Exception($"Command is not supported '{command.CommandId}'.");
            }

            string internalId = Guid.NewGuid().ToString().Left("-");

            m_Log.Debug($"Validating Command -> '{command.CommandId}' [{internalId}]");
            if (!internalCommand.Validate(command))
            {
                m_Log.Error($"Received command '{command.CommandId}' is not valid. [{internalId}]");
                throw new Exception($"Received command '{command.CommandId}' is not valid.");
            }

            // The timeout in milliseconds comes from the 'Internal.Timeout' parameter, falling
            // back to DefaultCommandTimeout, and negatives clamp to 0. For example, -50 gives 0,
            // which the wait below treats as no limit, while 3000 gives a 3 s wait.
            var timeout = Math.Max(0, command.Parameters.Get<int>("Internal.Timeout", _settings.DefaultCommandTimeout));
            command.ExpirationDate = DateTime.UtcNow.AddMilliseconds(timeout);

            bool isQueueing = true;
            ConcurrentQueue<ICommandReceived> queue;
            EventWaitHandle replyHandle = null;

            // The check-and-add shares a lock with ProcessQueue's removal, so a caller cannot
            // enqueue into a queue that has already been drained and then wait with no reply
            // coming.
            lock (_queuedCommands)
            {
                if (!_queuedCommands.TryGetValue(command.CommandSignature, out queue))
                {
                    _queuedCommands.AddOrUpdate(command.CommandSignature, new ConcurrentQueue<ICommandReceived>());
                    // This caller now owns the signature and executes the handler itself.
                    isQueueing = false;
                }
                else
                {
                    // The wait handle exists before the command is queued, so a reply forwarded
                    // at once still signals it.
                    replyHandle = command.StartWaitForReply();
                    queue.Enqueue(command);
                }
            }

            if (isQueueing)
            {
                m_Log.Debug($"[Cache] Command Validated -> Enqueueing Command '{command.CommandId}' (signature {command.CommandSignature}, queue size: '{queue.Count}' items) [{internalId}]");

                Stopwatch sw = new Stopwatch();
                sw.Start();
                // A timeout of 0 maps to -1, an infinite wait. On timeout the command is left in
                // the queue, but this caller has already thrown.
                if (!replyHandle.WaitOne(timeout > 0 ? timeout : -1))
                {
                    m_Log.Debug($"[Cache] Command '{command.CommandId}' timeout after '{timeout}' ms [{internalId}]");
                    throw new Exception($"[Cache] Timeout occurred while waiting for the reply for the command '{command.CommandId}'");
                }

                sw.Stop();
                object reply = command.Reply;
                // The executing caller forwards its exception as the reply, so a failure is
                // rethrown to every waiting caller as well.
                if (reply is Exception)
                {
                    m_Log.Error($"[Cache] Failed to executed Command (queued) -> '{command.CommandId}' ({sw.ElapsedMilliseconds} ms) [{internalId}]: {((Exception)reply).Message}");
                    throw (Exception)reply;
                }
                m_Log.Debug($"[Cache] Executed Command (queued) -> '{command.CommandId}' ({sw.ElapsedMilliseconds} ms) [{internalId}]");
                return command.Reply;
            }

            // Command was not queued... executing


            m_Log.Debug($"Command Validated -> Executing Command '{command.CommandId}' [{internalId}]");
            Stopwatch executionStopwatch = new Stopwatch();
            executionStopwatch.Start();
            try
            {
                var reply = internalCommand.Execute(command);
                executionStopwatch.Stop();
                m_Log.Debug($"Executed Command -> '{command.CommandId}' ({executionStopwatch.ElapsedMilliseconds} ms) [{internalId}]");

                ProcessQueue(internalId, command.CommandSignature, reply);

                return reply;
            }
            catch (Exception ex) { 
            
                m_Log.Error($"Failed to execute Command -> '{command.CommandId}' ({executionStopwatch.ElapsedMilliseconds} ms) [{internalId}]: {ex.Message}");
                // Propage exception since the end user can only notice that something has happened if we inform it back
                m_Log.Error(ex.ToString());

                // Waiting callers must also be released on failure; otherwise each would block
                // until its own timeout.
                ProcessQueue(internalId, command.CommandSignature, ex);

                throw;
            }

        }

        /// <summary>
        /// Removing the queue under Execute's lock means no caller can enqueue after this point,
        /// and the next caller with that signature starts a fresh execution. The waits in Execute
        /// end only if SetReply signals the handle that StartWaitForReply returned.
        /// </summary>
        private void ProcessQueue(string internalId, string signature, object reply)
        {
            ConcurrentQueue<ICommandReceived> queue;
            bool removed;
            lock (_queuedCommands)
            {
                removed = _queuedCommands.TryRemove(signature, out queue);
            }
            if (removed)
            {
                if (queue.Count > 0)
                {
                    m_Log.Debug($"Forwarding the reply to the '{queue.Count}' enqueued commands based on reply of [{internalId}]");

                    while (queue.TryDequeue(out ICommandReceived queueCommand))
                    {
                        queueCommand.SetReply(reply);
                    }

                }
            }
        }
    }
}
