namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver
{
    /// <summary>
    /// Interface to define the handling of commands
    /// </summary>
    public interface ICommandsHandler
    {
        /// <summary>
        /// Registers a new command
        /// </summary>
        /// <param name="command">The command to register</param>
        void Register(ICommand command);

        /// <summary>
        /// Unregister a command
        /// </summary>
        /// <param name="commandName">The command name to unregister</param>
        void Unregister(string commandName);

        /// <summary>
        /// Checks if a command exists
        /// </summary>
        /// <param name="commandName">The command name</param>
        /// <returns></returns>
        bool Exists(string commandName);

        /// <summary>
        /// Gets a command
        /// </summary>
        /// <param name="commandName">The command name</param>
        /// <returns></returns>
        ICommand Get(string commandName);

        /// <summary>
        /// Clears all existing commands
        /// </summary>
        void Clear();

        /// <summary>
        /// Executes a command
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        object Execute(ICommandReceived command);
    }
}
