using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension
{
    /// <summary>
    /// Keeps one handler per line, keyed by the line full path. Contains says whether a handler is
    /// registered; IsSupported says whether the line is supported at all.
    /// </summary>
    public interface ILineHandlers<T> where T : IExtensionHandler
    {
        /// <summary>
        /// Adds a line handler
        /// </summary>
        /// <param name="lineFullPath">Line full path</param>
        /// <param name="handler">The handler to add</param>
        void Add(string lineFullPath, T handler);

        /// <summary>
        /// Gets the handler for a specific line
        /// </summary>
        /// <param name="lineFullPath"></param>
        /// <returns></returns>
        T Get(string lineFullPath = "");

        /// <summary>
        /// Checks if a specific line is supported for this handler
        /// </summary>
        /// <param name="lineFullPath"></param>
        /// <returns></returns>
        bool IsSupported(string lineFullPath);

        /// <summary>
        /// Checks if contains a handler for the specified line
        /// </summary>
        /// <param name="lineFullPath">Full path of the line</param>
        /// <returns></returns>
        bool Contains(string lineFullPath);

        /// <summary>
        /// Remove a line handler
        /// </summary>
        /// <param name="lineFullPath">The line to remove</param>
        void Remove(string lineFullPath);

        /// <summary>
        /// Gets all the registered handlers
        /// </summary>
        /// <returns></returns>
        IDictionary<string, T> GetAll();


        /// <summary>
        /// Gets all the registered handlers for those lines
        /// </summary>
        /// <returns></returns>
        List<T> GetAllValues();

        /// <summary>
        /// Gets all the registered lines
        /// </summary>
        /// <returns></returns>
        List<string> GetAllKeys();

        /// <summary>
        /// Clears all registered lines
        /// </summary>
        void Clear();

    }
}
