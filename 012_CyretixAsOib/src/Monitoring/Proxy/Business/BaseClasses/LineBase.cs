/*
 * Abstract base for line-level monitoring data; it exposes the line's full path and puts it in
 * front of the inherited text form.
 */
using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses
{
    [Serializable()]
    public abstract class LineBase : MonitoringData
    {
        /// <summary>
        /// There is no backing field: reads and writes go straight to the contract object's
        /// LineFullPath, so a change is visible to anything that shares that object.
        /// </summary>
        public String FullPath
        {
            get { return BaseData.LineFullPath; }
            set { BaseData.LineFullPath = value; }
        }

        #region object
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append("[LineBase]: ");

                sb.AppendFormatSafe("FullPath: {0}, ", FullPath);

                sb.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
                // Ignored on purpose
            }

            return sb.ToString();
        }
        #endregion
    }
}
