/*
 * Converts one verification record into a ServiceAndMaintenanceData event when the record's Type
 * is among the identifiers given to the constructor, shaping the event value according to
 * ValueType; any other record yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data;
using www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.DataParsers
{
    public class VerificationDataParser
    {
        public string ParameterName { get; private set; }
        public ParserValueType ValueType { get; private set; }
        /// <summary>
        /// Verification type codes this parser accepts; only membership is checked, so duplicates
        /// have no effect.
        /// </summary>
        private List<int> Identifiers = new List<int>();


        public VerificationDataParser(int[] identifiers, string parameterName, ParserValueType valueType)
        {
            Identifiers.AddRange(identifiers);
            ParameterName = parameterName;
            ValueType = valueType;
        }

        public EventOccurrence HandleValue(IDriverLogger log, IStationData station, ILineData line, VerificationData verificationData, string uniqueId)
        {
            if (Identifiers.Contains(verificationData.Type))
            {
                object eventValue;
                switch (ValueType)
                {
                    case ParserValueType.DoubleValue:
                        eventValue = verificationData.Value;
                        break;
                    case ParserValueType.StatusOkNOk:
                        // Any status other than Ok becomes NOK.
                        eventValue = verificationData.Status == ExecutionStatusType.Ok ? "OK" : "NOK";
                        break;
                    default:
                        log.Warning(string.Format("Unable to handle value type '{0}' for 'VerificationData'", ValueType));
                        // An unhandled value type still produces an event, with an empty value
                        // after the warning.
                        eventValue = "";
                        break;
                }

				// Station and line are embedded as their JSON projections, the timestamp uses the
				// sortable 's' format, which carries no time zone offset, and the whole record
				// goes along as ExtraData.
				return new EventOccurrence(
                    "Maintenance.Event.ServiceAndMaintenanceData",
                    new Dictionary<string, dynamic>()
                    {
                        { "EventType", "VerificationData" },
                        { "UniqueId", uniqueId },
                        { "Line", line.ToJson() },
                        { "Station", station.ToJson() },                        
                        { "EventName", ParameterName },
                        { "EventValue", eventValue },
                        { "Timestamp", verificationData.LastRunTime.ToString("s") },
                        { "ExtraData", verificationData },
                    });
            }

            // Null means the record's type is not one this parser handles.
            return null;
        }

    }
}
