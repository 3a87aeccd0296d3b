using System;

using System.Linq;
using System.Text;
using System.Runtime.Serialization;

using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;
using Cyretix.As.Oib.Common.Utilities;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois
{
    /// <summary>
    /// Indicates when and on which conveyor and for which processing area a recipe change happened.
    /// </summary>
    [Serializable]
    [DataContract(Name = "RecipeChange",
        Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public sealed class RecipeChange
    {
        /// <summary>
        /// Use ConveyorInt instead
        /// Enum that determines on which conveyor the board was processed.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use ConveyorInt instead")]
        public ConveyorType Conveyor;

        /// <summary>
        /// Processing area (0 = outside, 1 = mefpa, 2 = bpf).
        /// </summary>
        [DataMember(Order = 0)]
        public byte ProcessingArea;

        /// <summary>
        /// Use SubConveyorInt instead
        /// Enum that determines on which (sub-)conveyor the board was processed.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use SubConveyorInt instead")]
        public SubConveyorType SubConveyor;

        /// <summary>
        /// Time stamp (UTC time).
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime StationTime;

        /// <summary>
        /// LineJobGuid
        /// </summary>
        [DataMember(Order = 0)]
        public string LineJobGuid;

        /// <summary>
        /// Enum that determines on which conveyor the board was processed.
        /// </summary>
        [DataMember(Order = 1)]
        public int ConveyorInt { get; set; }

        /// <summary>
        /// Enum that determines on which (sub-)conveyor the board was processed.
        /// </summary>
        [DataMember(Order = 1)]
        public int SubConveyorInt { get; set; }

        /// <summary>
        /// Fill new properties for old monitoring service usage
        /// </summary>
        /// <remarks>
        /// It copies set properties from non deprecated (but already obsolete) members to the replacement members to be
        /// and copies it to fit the behaviour of the former contract.
        public void FillNewPropertiesForOldMonService()
        {
            // 0 in the new field means unset. A nonzero legacy enum value is copied across as its
            // number.
            if (ConveyorInt == 0 && Conveyor != 0)
            {
                ConveyorInt = (int) Conveyor;
            }

            // Same rule as the conveyor: an explicitly sent nonzero SubConveyorInt is never
            // overwritten.
            if (SubConveyorInt == 0 && SubConveyor != 0)
            {
                SubConveyorInt = (int) SubConveyor;
            }
        }

        /// <summary>
        /// Prints only the replacement conveyor fields. The obsolete enums do not appear.
        /// </summary>
        public override string ToString()
        {
                StringBuilder sbLog = new StringBuilder();

                try
                {
                    sbLog.AppendFormatSafeLine("[RecipeChange]:");
                    sbLog.AppendFormatSafeLine("ProcessingArea: {0}", ProcessingArea);
                    sbLog.AppendFormatSafeLine("ConveyorInt: {0}", ConveyorInt);
                    sbLog.AppendFormatSafeLine("SubConveyorInt: {0}", SubConveyorInt);
                    sbLog.AppendFormatSafeLine("LineJobGuid: {0}", LineJobGuid);
                    // Uses the current culture's default DateTime format. The Kind is not shown,
                    // so UTC and local values look alike.
                    sbLog.AppendFormatSafeLine("StationTime: {0}", StationTime);

                }
                catch (Exception)
                {
                }

                return sbLog.ToString();
            
        }

        /// <summary>
        /// Only StationTime needs converting. New DateTime members must be added here.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            StationTime = DateTimeHelper.ToUtc(StationTime);
        }
    }
}
