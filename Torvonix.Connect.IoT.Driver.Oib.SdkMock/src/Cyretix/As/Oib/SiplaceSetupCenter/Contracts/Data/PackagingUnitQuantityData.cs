using System;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// One quantity change of a packaging unit at a component location. QuanityCorrection is a
	/// public field, so renaming it changes the serialized name.
	/// </summary>
	public class PackagingUnitQuantityData
	{
        /// <summary>
        /// PackagingUnit
        /// </summary>
        public PackagingUnit PackagingUnit;

        /// <summary>
        /// ComponentLocation
        /// </summary>
        public ComponentLocation ComponentLocation;

        /// <summary>
        /// QuanityCorrection
        /// </summary>
        public int QuanityCorrection;

        /// <summary>
        /// Date
        /// </summary>
        public DateTime Date;

        /// <summary>
        /// Machine
        /// </summary>
        public int Source;

        /// <summary>
        /// The station quantity change reason
        /// </summary>
        public int StationQuantityChangeReason;

        /// <summary>
        /// The operator
        /// </summary>
        public string Operator;
    }
}
