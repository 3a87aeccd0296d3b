/*
 * Carries the settings for one board side: a PrinterProgramData, the PrinterBoardEdges tree, a
 * list of optional PrinterFiducialPlacement entries, several long reference values and several
 * int-coded settings. It is pure data. Its only behaviour is ToString, which writes the base text
 * and then each member in declaration order as "Name: value, " pairs. Nested objects go to the
 * formatter as they are, while the fiducial list first passes through the Log extension.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "PrinterBoardSide", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterBoardSide : NonServerObjectBase
    {
        #region public Members
        [DataMember]
        public PrinterProgramData PrinterProgram { get; set; }
        [DataMember]
        public int UseSupportVacuumWhilePrinting_Int { get; set; }
        [DataMember]
        public int FirstOrSecondPass_Int { get; set; }
        [DataMember]
        public double UnderClearance { get; set; }
        [DataMember]
        public PrinterBoardEdges Edges { get; set; }
        [DataMember]
        public List<PrinterFiducialPlacement> OptionalFiducials { get; set; }
        /// <summary>
        /// DedicatedBoardSupport_Long and DedicatedBoardSupport180_Long are two independent
        /// serialized values. Nothing in this class derives one from the other.
        /// </summary>
        [DataMember]
        public long DedicatedBoardSupport_Long { get; set; }
        [DataMember]
        public long DedicatedBoardSupport180_Long { get; set; }
        [DataMember]
        public long StencilImage_Long { get; set; }
        [DataMember]
        public int VacuumSource_Int { get; set; } 
        [DataMember]
        public bool HoldStencil { get; set; }
        #endregion

        #region public override methods
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        override public string ToString()
        {
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            try
            {
                message.AppendFormatSafe("{0}, ", base.ToString());
                message.AppendFormatSafe("PrinterProgram: {0}, ", PrinterProgram);
                message.AppendFormatSafe("UseSupportVacuumWhilePrinting_Int: {0}, ", UseSupportVacuumWhilePrinting_Int);
                message.AppendFormatSafe("FirstOrSecondPass_Int: {0}, ", FirstOrSecondPass_Int);
                message.AppendFormatSafe("UnderClearance: {0}, ", UnderClearance);
                message.AppendFormatSafe("Edges: {0}, ", Edges);
                // Only this member is converted with Log() before formatting. If that call throws,
                // the catch below drops every later member, so the three long values,
                // VacuumSource_Int and HoldStencil would be missing from the output.
                message.AppendFormatSafe("OptionalFiducials: {0}, ", OptionalFiducials.Log());
                message.AppendFormatSafe("DedicatedBoardSupport_Long: {0}, ", DedicatedBoardSupport_Long);
                message.AppendFormatSafe("DedicatedBoardSupport180_Long: {0}, ", DedicatedBoardSupport180_Long);
                message.AppendFormatSafe("StencilImage_Long: {0}, ", StencilImage_Long);
                message.AppendFormatSafe("VacuumSource_Int: {0}, ", VacuumSource_Int);
                message.AppendFormatSafe("HoldStencil: {0}, ", HoldStencil);
            }
            catch { }

            return message.ToString();

        }
        #endregion
    }
}
