using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis
{
    /// <summary>
    /// Head.
    /// </summary>
    [DataContract(Name = "Head", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class Head
    {
        /// <summary>
        /// Head is Bypassed.
        /// </summary>
        [DataMember(Order = 0)]
        public Boolean Bypassed;

        /// <summary>
        /// GantryNumber.
        /// </summary>
        [DataMember(Order = 0)]
        public Int32 GantryNumber;

        /// <summary>
        /// HeadNumber.
        /// </summary>
        [DataMember(Order = 0)]
        public Int32 HeadNumber;

        /// <summary>
        /// HeadType.
        /// </summary>
        [DataMember(Order = 0)]
        public String HeadType;

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object. </returns>
        public override string ToString()
        {
            // Builds a multi-line text for logs only.
            var result = new StringBuilder();

            // Any formatting error is swallowed and the lines built so far are returned.
            try
            {
                result.AppendFormatSafeLine("[Head]:");
                result.AppendFormatSafeLine("HeadNumber: {0}", HeadNumber);
                result.AppendFormatSafeLine("GantryNumber: {0}", GantryNumber);
                result.AppendFormatSafeLine("HeadType: {0}", HeadType);
                result.AppendFormatSafeLine("Bypassed: {0}", Bypassed);
            }
            catch
            {
            }
            return result.ToString();
        }
    }
}
