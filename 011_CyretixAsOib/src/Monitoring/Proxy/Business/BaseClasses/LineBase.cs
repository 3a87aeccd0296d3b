using System;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses
{
    /// <summary>
    /// Base class providing function common to all line data contract based business classes
    /// </summary>
    [Serializable]
    public abstract class LineBase : MonitoringData
    {
        #region Public Properties

        /// <summary>
        /// Returns data member 'FullPath' belonging to the base data contract class
        /// </summary>
        public string FullPath
        {
            // Reads and writes go straight to BaseData, so they throw if BaseData is null.
            get { return BaseData.LineFullPath; }
            set { BaseData.LineFullPath = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var retVal = new System.Text.StringBuilder();
            // Any exception is swallowed and the text appended so far is returned, so logging this
            // object never throws but may give a partial string.
            try
            {
                retVal.Append("[LineBase]: ");
                retVal.AppendFormatSafe("FullPath: {0}, ", FullPath);
                retVal.AppendFormatSafe(base.ToString());
            }
            catch
            {
            }
            return retVal.ToString();
        }
        #endregion
    }
}
