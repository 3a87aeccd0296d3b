namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver
{
    /// <summary>
    /// Interface to define a Driver command
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// The command name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Validate if the parameters are valid for this command
        /// </summary>
        /// <param name="commandData"></param>
        /// <returns></returns>
        bool Validate(ICommandReceived commandData);

        /// <summary>
        /// Execute the command code
        /// </summary>
        /// <param name="commandData"></param>
        /// <returns></returns>
        object Execute(ICommandReceived commandData);
    }
}
