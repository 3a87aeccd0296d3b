using System;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;

namespace Torvonix.Connect.IoT.Driver.Oib.Extensions.Oib
{
    /// <summary>
    /// Contains extension methods related to data about production lines.
    /// </summary>
    public static class LineDataExtensions
    {
        /// <summary>
        /// Converts the specified <paramref name="workCell"/> to a <see cref="ILineData"/> object.
        /// </summary>
        /// <param name="workCell">The work cell.</param>
        /// <param name="line">The Isa95Base.</param>
        /// <param name="oibCore">The oib core.</param>
        /// <param name="oibConfigurationManager">IOibConfigurationManager.</param>
        /// <returns>A <see cref="ILineData"/> object that contains the converted data.</returns>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="workCell"/> is null.</exception>
        public static ILineData GetLineData(this Isa95Base workCell, Isa95Base line, IOibCore oibCore, IOibConfigurationManager oibConfigurationManager)
        {
            if (workCell is null)
            {
                throw new ArgumentNullException(nameof(workCell));
            }

            // FullPath and Name both come from the SIPLACEProPath attribute. FriendlyName, Area
            // and Site stay null when no ancestor of that type exists.
            ILineData result = new LineData
            {
                FullPath = workCell.CustomAttributes["SIPLACEProPath"],
                Name = oibCore.ResolveLineName(workCell.CustomAttributes["SIPLACEProPath"]),
                FriendlyName = workCell.GetParentOfType(ObjectType.Line)?.Name,
                Area = workCell.GetParentOfType(ObjectType.Area)?.Name,
                Site = workCell.GetParentOfType(ObjectType.Site)?.Name,
                Isa95Path = line.Path,
                OID = line.OID
            };

            // The endpoint is looked up by the line's path, not the work cell's. When nothing is
            // found the value is an empty string, never null.
            result.SiplaceProEndPoint = oibConfigurationManager.FindServiceEndpoint("SIPLACE.Pro.SPI", "net.tcp", "", line.Path, true, "")?.ToString() ?? "";
            return result;
        }   

        /// <summary>
        /// Gets the nearest ancestor of the specified type.
        /// </summary>
        /// <param name="startElement">The element to start the search.</param>
        /// <param name="objectType">Type of the object.</param>
        /// <returns>The nearest ancestor of the given type, or null when none is found.</returns>
        public static Isa95Base GetParentOfType(this Isa95Base startElement, ObjectType objectType)
        {
            // This walks up the Parent chain recursively, and the start element itself is never
            // matched. Example: for cell -> line -> area -> site, asking for Area returns the area
            // after two steps. A root element gives null.
            if (!(startElement.Parent is null))
            {
                var result = startElement.Parent;
                if (result.ObjectTypeBase == objectType)
                {
                    return result;
                }

                return result.GetParentOfType(objectType);
            }

            return null;
        }       
    }
}
