using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// Representation of a workcell
    /// </summary>
    [DataContract(Name = "WorkCell", Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class WorkCell : Isa95Base
    {
        #region Constructor

        /// <summary>
        /// Constructor for WorkCell
        /// </summary>
        public WorkCell()
        {
            m_nObjectType = ObjectType.WorkCell;
        }
        #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets or sets the collection of subworkcells inside WorkCell
        /// </summary>
        [DataMember(Name = "SubWorkCells")]
        public ListCollection<WorkCell> SubWorkCells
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
        #endregion Properties

        /// <summary>
        /// Provides a human readable output of the WorkCell.
        /// </summary>
        /// <returns>A string containing the WorkCell object as human readable output</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}", base.ToString());
                // If SubWorkCells is null, the text built so far is kept.
                sb.AppendFormatSafe("#SubWorkCells: '{0}'", SubWorkCells.LogCount());
            }
            catch
            {
                // Ignore this exception by intention since this function is intended to never throw an exception.
            }

            return sb.ToString();
        }
    }
}
