/*
 * Serializable record of one splice event: table location, track, division, component name and the
 * time it happened. ToString prints each value on its own line under a header for logs.
 * ConvertTimesToUTC rewrites SpliceTime in place through the ToUtc extension.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;

namespace Cyretix.As.Oib.Monitoring.Contracts.Data.Ois
{
    [Serializable]
    [DataContract(Name = "SpliceEvent", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class SpliceEvent
    {
        [DataMember]
        public byte TableLocation {get;set;}

        [DataMember]
        public short Track { get; set; }

        [DataMember]
        public short Division { get; set; }

        [DataMember]
        public string ComponentName { get; set; }

		[DataMember]
        public DateTime SpliceTime
        {
            get;
            set;
        }

        public override string ToString()
        {
            StringBuilder log = new StringBuilder();
            // On failure the lines appended before the exception are still returned, because the
            // builder is read after the catch.
            try
            {
                log.AppendFormatSafeLine("[SpliceEvent]:");
                log.AppendFormatSafeLine("SpliceTime: {0}", SpliceTime);
                log.AppendFormatSafeLine("Table: {0}", TableLocation);
                log.AppendFormatSafeLine("Track: {0}", Track);
                log.AppendFormatSafeLine("Division: {0}", Division);
                log.AppendFormatSafeLine("ComponentName: {0}", ComponentName);
            }
            catch (Exception)
            {
                // ignoring all errors (ToString() may be used in Log() functions
            }
            return log.ToString();
        }

        public void ConvertTimesToUTC()
        {
            // Overwrites the stored value, so a second call applies ToUtc again to the already
            // converted time.
            SpliceTime = SpliceTime.ToUtc();
        }
    }
}
