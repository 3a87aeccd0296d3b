namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces {
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    
    
    /// <summary>
    /// A device that can be assigned to a recipe.
    /// </summary>
    public interface IDownloadableDevice {
        
        /// <summary>
        /// Identity of the device.
        /// </summary>
        Identity Identity {
            get;
        }
        
        /// <summary>
        /// Describes if the feeder/track assigned to a recipe is downloadable or not.
        /// </summary>
        /// <remarks>
        ///  Feeders/tracks get their state after a optimization. Recipes can use only the feeders/tracks which are downloadable (> 0).
        /// </remarks>
        bool RecipeDownload {
            // This is read-only, and the state is set during optimization.
            get;
        }
    }
}
