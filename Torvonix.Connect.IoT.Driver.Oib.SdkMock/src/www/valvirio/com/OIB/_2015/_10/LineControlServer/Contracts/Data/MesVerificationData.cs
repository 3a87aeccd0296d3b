// Data contracts of this service that no part declared. Each class holds the members that the
// code calls; the code that uses one of them adds its members here.
using System.Runtime.Serialization;

namespace www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data
{
    /// <summary>
    /// VerificationResult is carried as a plain int. The VerificationResult enum at the end of this
    /// file names its values 0, 1 and 2, and an unset member stays at the int default of 0.
    /// </summary>
    [DataContract]
    public class MesVerificationResult
    {
        [DataMember]
        public int VerificationResult { get; set; }
        /// <summary>
        /// Reason is free text sent next to the number. Nothing here ties it to a particular result
        /// value.
        /// </summary>
        [DataMember]
        public string Reason { get; set; }
    }

    /// <summary>
    /// An empty contract serializes with no members, so a request of this type carries no data of
    /// its own. VerifyRecipeForAutoProgramDownloadRequest below is empty in the same way.
    /// </summary>
    [DataContract]
    public class VerifyPcbForAutoProgramDownloadRequest
    {
    }

    /// <summary>
    /// The request names the machine through DeviceLocator and the recipe through a separate data
    /// object. The Zenverix printer request below has the same shape with its own data type.
    /// </summary>
    [DataContract]
    public class VerifyRecipeActivationOnProcessLensRequest
    {
        [DataMember]
        public DeviceLocator DeviceLocator { get; set; }
        [DataMember]
        public ProcessLensRecipeVerificationData ProcessLensRecipeVerificationData { get; set; }
    }

    [DataContract]
    public class VerifyRecipeActivationOnZenverixPrinterRequest
    {
        [DataMember]
        public DeviceLocator DeviceLocator { get; set; }
        [DataMember]
        public ZenverixPrinterRecipeVerificationData ZenverixPrinterRecipeVerificationData { get; set; }
    }

    /// <summary>
    /// DownloadVerificationData is an array, so one request can carry several entries for the same
    /// LineName. An unset array serializes as null, not as an empty list.
    /// </summary>
    [DataContract]
    public class VerifyRecipeDownloadRequest
    {
        [DataMember]
        public string LineName { get; set; }
        [DataMember]
        public DownloadVerificationData[] DownloadVerificationData { get; set; }
    }

    [DataContract]
    public class VerifyRecipeForAutoProgramDownloadRequest
    {
    }

    [DataContract]
    public class DownloadVerificationData
    {
        /// <summary>
        /// Lane is the only number in this class; the order, schedule and recipe fields are all
        /// strings.
        /// </summary>
        [DataMember]
        public int Lane { get; set; }
        [DataMember]
        public string OrderId { get; set; }
        [DataMember]
        public string ProductionSchedule { get; set; }
        [DataMember]
        public string ProductionScheduleElementId { get; set; }
        [DataMember]
        public string Recipe { get; set; }
    }

    /// <summary>
    /// All four locator members are strings, MachineId included, so no numeric format is enforced.
    /// </summary>
    [DataContract]
    public class DeviceLocator
    {
        [DataMember]
        public string LineName { get; set; }
        [DataMember]
        public string MachineName { get; set; }
        [DataMember]
        public string MachineId { get; set; }
        [DataMember]
        public string MachineType { get; set; }
    }

    /// <summary>
    /// This class has the same members as ProcessLensRecipeVerificationData below, but they are
    /// separate types and neither can be assigned to the other. DateModified is a string, so the
    /// serializer checks no date format.
    /// </summary>
    [DataContract]
    public class ZenverixPrinterRecipeVerificationData
    {
        [DataMember]
        public int ConveyorLane { get; set; }
        [DataMember]
        public string DateModified { get; set; }
        [DataMember]
        public string ProductId { get; set; }
        [DataMember]
        public string ProductName { get; set; }
    }

    [DataContract]
    public class ProcessLensRecipeVerificationData
    {
        [DataMember]
        public int ConveyorLane { get; set; }
        [DataMember]
        public string DateModified { get; set; }
        [DataMember]
        public string ProductId { get; set; }
        [DataMember]
        public string ProductName { get; set; }
    }

    /// <summary>
    /// Result of a verification, sent as its number in <see cref="MesVerificationResult"/>.
    /// </summary>
    public enum VerificationResult
    {
        /// <summary>
        /// Approved is 0, the default of an int, so a MesVerificationResult whose
        /// VerificationResult was never set reads as Approved.
        /// </summary>
        Approved = 0,
        Rejected = 1,
        Error = 2
    }
}
