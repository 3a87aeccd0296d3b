using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common;

using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData.Objects
{
    /// <summary>
    /// The structure of the BoardPanel property of a ProcessDataDriverListenerEvent json source obect as received from OIB ProcessData DriverEvent.
    /// </summary>
    public class BoardPanelData
    {
        /// <summary>
        /// BoardPanelData ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// BoardPanelData PanelPath
        /// </summary>
        public string PanelPath { get; set; }

        /// <summary>
        /// Converts BoardPanelData object to json format 
        /// </summary>
        /// <returns> object </returns>
        public object ToJson() =>
            new 
            {
                Id,
                PanelPath,
            };

        /// <summary>
        /// Parameterized constructor for BoardPanelData class 
        /// </summary>
        /// <param name="boardPanel">BoardPanel object for Driver Instance</param>
        public BoardPanelData(BoardPanel boardPanel)
        {
            // The source object must not be null; this constructor dereferences it with no guard,
            // so a null BoardPanel throws NullReferenceException.
            Id = boardPanel.Id;
            // PanelPath is copied by reference and may be null; ToJson then emits it as null
            // rather than omitting it.
            PanelPath = boardPanel.PanelPath;
        }
    }
}
