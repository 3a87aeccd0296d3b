using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// Representation of a production line
    /// </summary>
    [DataContract(Name = "ProductionLine", Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class ProductionLine : Isa95Base
    {
        /// <summary>
        /// Constructor of ProductionLine
        /// </summary>
        public ProductionLine()
        {
            // The deserializer runs no constructors, so on received objects this value comes only
            // from the ObjectType element in the message.
            m_nObjectType = ObjectType.ProductionLine;
        }

        /// <summary>
        /// Gets or sets the collection of WorkCells of ProductionLine
        /// </summary>
        [DataMember(Name = "WorkCells", IsRequired = true)]
        public ListCollection<WorkCell> WorkCells
        {
            get
            {
                return m_WorkCells;
            }

            set
            {
                m_WorkCells = value;
            }
        }
        
        /// <summary>
        /// Provides a human readable output of ProductionLine.
        /// </summary>
        /// <returns>A string containing the ProductionLine object as human readable output</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}", base.ToString());
                // This is the last item, so it has no trailing separator. A subclass that appends
                // after it must add one.
                sb.AppendFormatSafe("#WorkCells: '{0}'", WorkCells.LogCount());
            }
            catch
            {
                // Ignore this exception by intention since this function is intended to never throw an exception.
            }

            return sb.ToString();
        }
    }
}
