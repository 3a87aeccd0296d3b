/*
 * Base for driver commands that runs the subclass's ExecuteCommand on a thread-pool task and
 * blocks the caller until a reply arrives or a timeout expires. The result, or any exception
 * raised while executing, is stored on the received command through SetReply and read back after
 * the wait. The caller therefore gets either the result or the rethrown exception.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Microsoft.Extensions.DependencyInjection;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver
{
    public abstract class CommandBase : ICommand
    {
        private IDriverLogger m_Log = null;
        private ICommunicationSettings m_CommunicationSettings = null;
        protected IServiceProvider Provider { get; private set; }
        public string Name { get; set; }
        public CommandBase(IServiceProvider provider)
        {
            Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_CommunicationSettings = provider.GetRequiredService<ICommunicationSettings>();
        }

        public bool Validate(ICommandReceived commandData)
        {
            return ValidateCommand(commandData);
        }

        public object Execute(ICommandReceived commandData)
        {
            EventWaitHandle waitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
            // The timeout in milliseconds comes from the command's 'Internal.Timeout' parameter,
            // with the communication settings' DefaultCommandTimeout passed as the fallback.
            // Negative values clamp to 0, so -500 becomes 0.
            int commandTimeout = Math.Max(0, commandData.Parameters.Get<int>("Internal.Timeout", m_CommunicationSettings.DefaultCommandTimeout));
            Task.Run(new Func<Task<object>>(() =>
            {
                try
                {
                    commandData.SetReply(this.ExecuteCommand(commandData));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to execute command '{commandData.CommandId}': {ex.Message}\r\n{ex.StackTrace}");
                    commandData.SetReply(ex);
                }
                // The handle is set on both the success and the failure path, so the waiting
                // caller is released either way.
                waitHandle.Set();
                return null;
            }));

            // A timeout of 0 becomes -1, which makes the wait infinite. When the wait times out,
            // the reply is never read.
            if (!waitHandle.WaitOne(commandTimeout > 0 ? commandTimeout : -1))
            {
                throw new Exception($"Timeout occurred ({commandTimeout} ms) while waiting for the reply for the command '{commandData.CommandId}'");
            }

            if (commandData.Reply is Exception)
            {
                throw (commandData.Reply as Exception);
            }

            return commandData.Reply;
        }


        #region internal methods

        protected abstract bool ValidateCommand(ICommandReceived commandData);

        protected abstract object ExecuteCommand(ICommandReceived commandData);

        #endregion
    }
}
