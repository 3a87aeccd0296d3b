using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses
{
    /// <summary>
    /// Class for hosting common data related to the monitoring line, such as feeding data, pick and place accuracy.
    /// </summary>
    [Serializable]
    public abstract class LineBase : MonitoringData
    {
        /// <summary>
        /// Full path of the line.
        /// </summary>
        public string FullPath
        {
            get
            {
                // The path is kept in the shared base data, so the value read here is whatever
                // BaseData currently holds.
                return BaseData.LineFullPath;
            }
            set
            {
                BaseData.LineFullPath = value;
            }
        }

        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns> String.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Any exception while formatting is swallowed and the text built so far is returned,
            // so ToString never throws.
            try
            {
                sb.Append("[LineBase]: ");
                sb.AppendFormatSafe("FullPath: {0}, ", FullPath);
                sb.AppendFormatSafe(base.ToString());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
