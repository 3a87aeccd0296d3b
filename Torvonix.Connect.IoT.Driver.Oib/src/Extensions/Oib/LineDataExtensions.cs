/*
 * Builds a line-data record for a work cell from several sources: the work cell's path attribute,
 * the names of its nearest production line, area and site ancestors, the OID and path of the given
 * line node, and a service endpoint looked up by the configuration manager. GetLineData relies on
 * GetParentOfType, which walks the Parent chain upward until it finds an ancestor whose base
 * object type matches.
 */
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.Oib;
using System;

namespace Torvonix.Connect.IoT.Driver.Oib.Extensions.Oib
{
	public static class LineDataExtensions
	{
		/// <summary>
		/// Gets the line data.
		/// </summary>
		/// <param name="workCell">The work cell.</param>
		/// <param name="line">The line.</param>
		/// <param name="oibCore">The oib core.</param>
		/// <param name="oibConfigurationManager">The oib configuration manager.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">workCell</exception>
		public static ILineData GetLineData(this Isa95Base workCell, Isa95Base line, IOibCore oibCore, IOibConfigurationManager oibConfigurationManager)
		{
			// Only workCell is checked, while line, oibCore and oibConfigurationManager are
			// dereferenced directly and must be non-null.
			if (workCell == null)
			{
				throw new ArgumentNullException(nameof(workCell));
			}
			// Each ancestor name is null when no ancestor of that type exists.
			ILineData lineData = new LineData
			{
				FullPath = workCell.CustomAttributes["SIPLACEProPath"],
				Name = oibCore.ResolveLineName(workCell.CustomAttributes["SIPLACEProPath"]),
				FriendlyName = workCell.GetParentOfType(ObjectType.ProductionLine)?.Name,
				Area = workCell.GetParentOfType(ObjectType.Area)?.Name,
				Site = workCell.GetParentOfType(ObjectType.Site)?.Name,
				Isa95Path = line.Path,
				OID = line.OID
			};

			// When no endpoint is found, this stores an empty string instead of null.
			lineData.SiplaceProEndPoint = oibConfigurationManager.FindServiceEndpoint("SIPLACE.Pro.SPI", "net.tcp", "", line.Path, true, "")?.ToString() ?? String.Empty;

			return lineData;
		}

		/// <summary>
		/// The search starts at the parent, so the start element itself is never returned even if
		/// it matches, and it returns null once the root is passed.
		/// </summary>
		public static Isa95Base GetParentOfType(this Isa95Base startElement, ObjectType objectType)
		{
			if (startElement.Parent != null)
			{
				var parent = startElement.Parent;
				if (parent.ObjectTypeBase == objectType)
				{
					return parent;
				}
				else
				{
					return GetParentOfType(parent, objectType);
				}
			}
			else
			{
				return null;
			}
		}
	}
}
