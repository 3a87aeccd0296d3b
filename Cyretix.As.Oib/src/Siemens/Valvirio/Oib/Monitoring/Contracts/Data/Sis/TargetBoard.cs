using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis
{
    /// <summary>
    /// Target board of the Setup.
    /// </summary>
    [DataContract(Name = "TargetBoard", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class TargetBoard
    {
        /// <summary>
        /// BoardFullPath.
        /// </summary>
        [DataMember(Order = 0)]
        public String BoardFullPath;

        /// <summary>
        /// BoardName.
        /// </summary>
        [DataMember(Order = 0)]
        public String BoardName;

        /// <summary>
        /// BoardSide.
        /// 
        /// BoardSideInt should be used in new clients.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use BoardSideInt instead")]
        public BoardSideType BoardSide;

        /// <summary>
        /// lComponentCount.
        /// </summary>
        [DataMember(Order = 1)]
        public Int32 lComponentCount;

        /// <summary>
        /// LotSize.
        /// </summary>
        [DataMember(Order = 0)]
        public Int32 LotSize;

        /// <summary>
        /// OrderId.
        /// </summary>
        [DataMember(Order = 0)]
        public String OrderId;

        /// <summary>
        /// PanelLotSize.
        /// </summary>
        [DataMember(Order = 2)]
        public Int32 PanelLotSize;

        /// <summary>
        /// SubConveyor.
        ///
        /// SubConveyorInt should be used in new clients.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use SubConveyorInt instead")]
        public SubConveyorType SubConveyor;

        /// <summary>
        /// BoardSideInt.
        /// </summary>
        [DataMember(Order = 3)]
        public Int32 BoardSideInt
        {
            // An auto-property, so DataContractSerializer serializes it under the name
            // BoardSideInt, the same as a field would be.
            get;
            set;
        }

        /// <summary>
        /// SubConveyorInt.
        /// </summary>
        [DataMember(Order = 3)]
        public Int32 SubConveyorInt
        {
            get;
            set;
        }

        /// <summary>
        /// Fills new properties using their old counterparts.
        /// For backwards compatibility, mainly related to using this Monitoring Data structure with old MonSer versions.
        /// </summary>
        public void FillNewPropertiesForOldMonService()
        {

            // Each int is filled only when it is still 0 and the old enum is nonzero, so a value
            // already sent by a newer service always wins.
            if (SubConveyorInt == 0 && SubConveyor != 0)
            {
                // For example, a SubConveyor whose numeric value is 2 gives SubConveyorInt = 2.
                SubConveyorInt = (int) SubConveyor;
            }

            if (BoardSideInt == 0 && BoardSide != 0)
            {
                BoardSideInt = (int) BoardSide;
            }
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object. </returns>
        public override string ToString()
        {
            var result = new StringBuilder();

            // Errors while formatting are swallowed so that logging a board can never throw.
            try
            {
                result.AppendFormatSafeLine("[TargetBoard]:");
                result.AppendFormatSafeLine("LotSize: {0}", LotSize);
                result.AppendFormatSafeLine("BoardName: {0}", BoardName);
                result.AppendFormatSafeLine("BoardFullPath: {0}", BoardFullPath);
                result.AppendFormatSafeLine("OrderId: {0}", OrderId);
                result.AppendFormatSafeLine("BoardSideInt: {0}", BoardSideInt);
                result.AppendFormatSafeLine("SubConveyorInt: {0}", SubConveyorInt);
                // The log label keeps the member name lComponentCount exactly as it is spelled.
                result.AppendFormatSafeLine("lComponentCount: {0}", lComponentCount);
                result.AppendFormatSafeLine("PanelLotSize: {0}", PanelLotSize);
            }
            catch
            {
            }
            return result.ToString();
        }
    }
}
