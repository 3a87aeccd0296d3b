using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// Representation of a site
    /// </summary>
    [DataContract(Name = "Site", Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class Site : Isa95Base
    {
        /// <summary>
        /// These are private, but the DataMember attribute still puts them on the wire under the
        /// given names.
        /// </summary>
        [DataMember(Name = "ProductionLines", IsRequired = true)]
        private ListCollection<ProductionLine> m_ProductionLines = new ListCollection<ProductionLine>();
        [DataMember(Name = "Areas", IsRequired = true)]
        private ListCollection<Area> m_Areas = new ListCollection<Area>();
        #region Constructor

        /// <summary>
        /// Constructor for Site
        /// </summary>
        public Site()
        {
            // This is set only for objects built locally. Received objects get the type from the
            // message.
            m_nObjectType = ObjectType.Site;
        }
        #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets or sets the collection of WorkCells inside Site or its children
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
        /// Gets or sets the collection of ProductionLines of Site
        /// </summary>
        public ListCollection<ProductionLine> ProductionLines
        {
            get
            {
                return m_ProductionLines;
            }

            set
            {
                m_ProductionLines = value;
            }
        }

        /// <summary>
        /// Gets or sets the collection of Areas of Site
        /// </summary>
        public ListCollection<Area> Areas
        {
            get
            {
                return m_Areas;
            }

            set
            {
                m_Areas = value;
            }
        }
        #endregion Properties

        /// <summary>
        /// Provides a human readable output of Site.
        /// </summary>
        /// <returns>A string containing the Site object as human readable output</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}", base.ToString());
                // Each of these labels starts with an extra apostrophe, so lines in the log read
                // like "'Areas: '2'".
                sb.AppendFormatSafe("'Areas: '{0}', ", Areas.LogCount());
                sb.AppendFormatSafe("'ProductionLines: '{0}', ", ProductionLines.LogCount());
                // Areas and ProductionLines are counted before WorkCells. If one of them is null,
                // the later counts are missing from the output.
                sb.AppendFormatSafe("'WorkCells: '{0}'", WorkCells.LogCount());
            }
            catch
            {
                // Ignore this exception by intention since this function is intended to never throw an exception.
            }

            return sb.ToString();
        }
    }
}
