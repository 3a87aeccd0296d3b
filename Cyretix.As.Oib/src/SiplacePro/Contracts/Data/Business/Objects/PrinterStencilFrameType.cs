/*
 * Describes a stencil frame type as a named object: comment texts, external links, the version
 * string of its last update, overall width, thickness and depth, and the widths of the frame and
 * of the mesh on each of the four sides. ToString joins them into one comma-separated line for
 * logs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = @"PrinterStencilFrameType", Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterStencilFrameType
        : NamedObjectBase
    {
        /// <summary>
        /// Both comment forms are data members here and neither is marked obsolete, so both travel
        /// in the serialized form, while ToString reports only this long-keyed one.
        /// </summary>
        [DataMember()]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }
        /// <summary>
        /// Its pair keys are int where Comments_CR_Long uses long, and nothing in this class copies
        /// one into the other.
        /// </summary>
        [DataMember()]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }
        [DataMember()]
        
        public List<ExternalLink> ExternalLinks { get; set; }
        [DataMember()]
        public string LastUpdateInDoraVersion { get; set; }
        /// <summary>
        /// No member declares an Order, so the serializer writes them all alphabetically rather
        /// than in declaration order.
        /// </summary>
        [DataMember()]
        public double Width { get; set; }
        [DataMember()]
        public double Thickness { get; set; }
        [DataMember()]
        public double Depth { get; set; }
        [DataMember()]
        public double FrameFrontSideWidth { get; set; }
        [DataMember()]
        public double FrameRearSideWidth { get; set; }
        [DataMember()]
        public double FrameLeftSideWidth { get; set; }
        [DataMember()]
        public double FrameRightSideWidth { get; set; }
        /// <summary>
        /// Mesh widths are kept beside the frame widths for the same four sides, and no check here
        /// relates a mesh width to its frame width or to Width and Depth.
        /// </summary>
        [DataMember()]
        public double MeshFrontSideWidth { get; set; }
        [DataMember()]
        public double MeshRearSideWidth { get; set; }
        [DataMember()]
        public double MeshLeftSideWidth { get; set; }
        [DataMember()]
        public double MeshRightSideWidth { get; set; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe(@"{0}, ", base.ToString());
                // The label reads "Comments_Long", which differs from the property name.
                builder.AppendFormatSafe(@"Comments_Long: {0}, ", ((object)Comments_CR_Long).Log());
                builder.AppendFormatSafe(@"ExternalLinks: {0}, ", ((object)ExternalLinks).Log());
                builder.AppendFormatSafe(@"LastUpdateInDoraVersion: {0}, ", LastUpdateInDoraVersion);
                builder.AppendFormatSafe(@"Width: {0}, ", Width);
                builder.AppendFormatSafe(@"Thickness: {0}, ", Thickness);
                builder.AppendFormatSafe(@"Depth: {0}, ", Depth);
                builder.AppendFormatSafe(@"FrameFrontSideWidth: {0}, ", FrameFrontSideWidth);
                builder.AppendFormatSafe(@"FrameRearSideWidth: {0}, ", FrameRearSideWidth);
                builder.AppendFormatSafe(@"FrameLeftSideWidth: {0}, ", FrameLeftSideWidth);
                builder.AppendFormatSafe(@"FrameRightSideWidth: {0}, ", FrameRightSideWidth);
                builder.AppendFormatSafe(@"MeshFrontSideWidth: {0}, ", MeshFrontSideWidth);
                builder.AppendFormatSafe(@"MeshRearSideWidth: {0}, ", MeshRearSideWidth);
                builder.AppendFormatSafe(@"MeshLeftSideWidth: {0}, ", MeshLeftSideWidth);
                builder.AppendFormatSafe(@"MeshRightSideWidth: {0}, ", MeshRightSideWidth);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
