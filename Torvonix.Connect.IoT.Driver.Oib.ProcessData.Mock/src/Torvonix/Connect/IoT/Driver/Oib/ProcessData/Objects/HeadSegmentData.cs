using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common;


using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData.Objects
{
    /// <summary>
    /// The structure of the HeadSegment property of a ProcessDataDriverListenerEvent json source obect as received from OIB ProcessData DriverEvent.
    /// </summary>
    public class HeadSegmentData
    {
        /// <summary>
        /// HeadSegment CameraName
        /// </summary>
        public string CameraName { get; set; }
        /// <summary>
        /// HeadSegment GantryId
        /// </summary>
        public int GantryId { get; set; }
        /// <summary>
        /// HeadSegment Head
        /// </summary>
        public int Head { get; set; }
        /// <summary>
        /// HeadSegment HeadName
        /// </summary>
        public string HeadName { get; set; }
        /// <summary>
        /// HeadSegment Id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// HeadSegment NozzleTypeId
        /// </summary>
        public int NozzleTypeId { get; set; }
        /// <summary>
        /// HeadSegment SegmentNumber
        /// </summary>
        public int SegmentNumber { get; set; }
        /// <summary>
        /// HeadSegment UniqueGantryId
        /// </summary>
        public string UniqueGantryId { get; set; }
        /// <summary>
        /// HeadSegment UniqueHeadId
        /// </summary>
        public string UniqueHeadId { get; set; }
        /// <summary>
        /// HeadSegment UniqueSegmentId
        /// </summary>
        public string UniqueSegmentId { get; set; }

        /// <summary>
        /// Converts HeadSegment object to json format 
        /// </summary>
        /// <returns> object </returns>
        public object ToJson() =>
            new
            {
                CameraName,
                GantryId,
                Head,
                HeadName,
                Id,
                NozzleTypeId,
                SegmentNumber
            };

        /// <summary>
        /// Parameterized constructor for HeadSegmentData class 
        /// </summary>
        /// <param name="headSegment">HeadSegment object for Driver Instance</param>
        public HeadSegmentData(HeadSegment headSegment)
        {
            // The source must not be null. Only the seven fields set here are populated;
            // UniqueGantryId, UniqueHeadId and UniqueSegmentId are never assigned by this
            // constructor and ToJson never includes them, so they stay null unless set from
            // outside.
            CameraName = headSegment.CameraName;
            GantryId = headSegment.GantryId;
            Head = headSegment.Head;
            HeadName = headSegment.HeadName;
            Id = headSegment.Id;
            NozzleTypeId = headSegment.NozzleTypeId;
            // ToJson mirrors exactly this set of copied fields, so adding a field to the output
            // means assigning it here as well.
            SegmentNumber = headSegment.SegmentNumber;
        }
    }
}
