/*
 * Reports whether an object ID belongs to this tray reserve type or to anything in the tree of
 * objects it references. It checks its own ID, then seven child fields in a fixed order,
 * descending into each child, and finally defers to a hook. Any exception is logged and rethrown.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Structs;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Enums;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Compare;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections.Enums;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Enums;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Properties;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Query;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Enums;

	/// <summary>
	/// TrayReserveType business class
	/// </summary>
	public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType
	{
		/// <summary>
		/// InternalIsReferencedInHierarchy
		/// </summary>
		/// <param name="nOid">nOid</param>
		/// <returns>bool</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			// The search stops at the first match. For example, if nOid is the comments object's
			// ID, the fiducials, receptacle matrix and pick-up rules are searched first, and true
			// is returned before the default feeder type is looked at.
			try
			{
				// The object's own ID counts as a match, so asking about itself is always true.
				if (OID_Long == nOid)
				{
					return true;
				}
				// A null child field is skipped and adds no match rather than an error.
				if (_fieldFiducials != null)
				{
					if (_fieldFiducials.OID_Long == nOid)
					{
						return true;
					}
					// The ID test above covers only the child itself; this call searches the
					// child's own referenced objects through the internal interface that declares
					// the method.
					if (((InternalIObject)_fieldFiducials).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldReceptacleMatrix != null)
				{
					if (_fieldReceptacleMatrix.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldReceptacleMatrix).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldPickUpPlaceYRules != null)
				{
					if (_fieldPickUpPlaceYRules.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldPickUpPlaceYRules).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldDefaultFeederType != null)
				{
					if (_fieldDefaultFeederType.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldDefaultFeederType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldAssignedTrayFeederTypes != null)
				{
					if (_fieldAssignedTrayFeederTypes.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldAssignedTrayFeederTypes).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				// When neither this object nor any set child matches, the result is whatever this
				// hook returns.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("TrayReserveType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				// The bare throw keeps the original stack trace after logging.
				throw;
			}
		}
	}
}
