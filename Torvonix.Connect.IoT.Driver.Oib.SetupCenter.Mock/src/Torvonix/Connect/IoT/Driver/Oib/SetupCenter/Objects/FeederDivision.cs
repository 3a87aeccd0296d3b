using Newtonsoft.Json;

namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Objects
{
    /// <summary>
    /// Class that holds the information of a FeederDivision
    /// </summary>
    public class FeederDivision
    {

        /// <summary>
        /// Feeder division Number
        /// </summary>
        public int DivisionNumber { get; set; }
        
        /// <summary>
        /// Feeder Division CycleCount
        /// </summary>
        public int CycleCount { get; set; }

        /// <summary>
        /// To be used in JsonHandler. We cannot use JSON annotations because ExtensionsBase 9 uses older framework for Ex Dll.
        /// </summary>
        /// <returns></returns>
        public object ToJson() =>
            new
            {
                DivisionNumber,
                CycleCount
            };

    }
}
