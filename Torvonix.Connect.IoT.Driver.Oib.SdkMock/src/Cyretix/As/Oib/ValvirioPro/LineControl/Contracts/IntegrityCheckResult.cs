using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts
{
    /// <summary>
    /// Gives the possible results of the integrity checker.
    /// </summary>
    [DataContract(Namespace = "http://www.placement-line.example/OIB/2008/05/ValvirioPro/LineControl/Contracts/Service")]
    public enum IntegrityCheckResult
    {
        /// <summary>
        /// Integrity check doesn't run.
        /// </summary>
        [EnumMember]
        SwitchedOff = 0,

        /// <summary>
        /// Data are OK, execution without relevant direct or time dependent changes in machine data w.r.t. placing results and headsteps and boundary conditions of the optimizer (load machine parameters, speed, lead time... ).
        /// </summary>
        [EnumMember]
        DataOk = 1,

        /// <summary>
        /// Data are OK, execution after recalculation of headsteps (data changes might modify the previously calculated headsteps).
        /// </summary>
        [EnumMember]
        DataOkHeadstepsRecalculated = 2,

        /// <summary>
        /// Data are not OK, execution after invalidation of headsteps --> user has to recalculate headsteps.
        /// </summary>
        [EnumMember]
        DataNotOk = 3,

        /// <summary>
        /// Headsteps are invalidated. The execution is stopped. The user should need to start new optimization for headsteps recalculation.
        /// </summary>
        [EnumMember]
        DataNotOkHeadstepRecalculationRecommended = 4,

        /// <summary>
        /// Reserved values keep the numbers 5 to 9 fixed in the data contract, so a new result
        /// should take one of these slots rather than renumber existing members.
        /// </summary>
        [EnumMember]
        Reserved1 = 5,

        [EnumMember]
        Reserved2 = 6,

        [EnumMember]
        Reserved3 = 7,

        [EnumMember]
        Reserved4 = 8,

        [EnumMember]
        Reserved5 = 9,
    }
}
