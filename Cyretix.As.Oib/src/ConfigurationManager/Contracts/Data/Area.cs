using System.Diagnostics;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;

namespace  Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// Class Area.
    /// </summary>
    [DataContract(Name = "Area", Namespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class Area : Isa95Base
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Area"/> class.
        /// </summary>
        public Area()
        {
            // Fixes the object type for every Area instance, including one the
            // DataContractSerializer creates.
            this.m_nObjectType = ObjectType.Area;
        }

        /// <summary>
        /// Production line list.
        /// </summary>
        [DataMember(Name = "ProductionLines", IsRequired = true)]
        private ListCollection<ProductionLine> m_ProductionLines = new ListCollection<ProductionLine>();

        /// <summary>
        /// Gets and sets the production line list.
        /// </summary>
        public ListCollection<ProductionLine> ProductionLines
        {
            [DebuggerStepThrough]
            get { return m_ProductionLines; }
            [DebuggerStepThrough]
            set { m_ProductionLines = value; }
        }

        /// <summary>
        /// Gets and sets the cell list.
        /// </summary>
        [DataMember(Name = "WorkCells", IsRequired = true)]
        public ListCollection<WorkCell> WorkCells
        {
            [DebuggerStepThrough]
            get { return m_WorkCells; }
            [DebuggerStepThrough]
            set { m_WorkCells = value; }
        }

        /// <summary>
        /// Storage zone list.
        /// </summary>
        [DataMember(Name = "StorageZones", IsRequired = true)]
        private ListCollection<StorageZone> m_StorageZones = new ListCollection<StorageZone>();

        /// <summary>
        /// Gets and sets the storage zone list.
        /// </summary>
        public ListCollection<StorageZone> StorageZones
        {
            [DebuggerStepThrough]
            get { return m_StorageZones; }
            [DebuggerStepThrough]
            set { m_StorageZones = value; }
        }

        /// <summary>
        /// Provides a string representation of this object
        /// </summary>
        /// <returns>string instance</returns>
        public override string ToString()
        {
            // The counts are appended after the base text, and any failure leaves the part built
            // so far.
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}", base.ToString());
                sb.AppendFormatSafe("#ProductionLines: '{0}', ", ProductionLines.LogCount());
                sb.AppendFormatSafe("#WorkCells: '{0}', ", WorkCells.LogCount());
                sb.AppendFormatSafe("#StorageZones: '{0}'", StorageZones.LogCount());
            }
            catch
            {
                // Building of log info should never cause any harm
            }

            return sb.ToString();
        }
    }
}
