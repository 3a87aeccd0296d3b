/*
 * Decides whether an object id occurs anywhere in a tray reserve type's object tree. It checks the
 * object's own OID, then walks seven child fields in a fixed order. Each non-null child first
 * searches its own subtree through InternalIObject and is then compared by its OID through
 * IObject. When nothing matches, OnInternalIsReferencedInHierarchy gives the answer.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{


	public sealed partial class TrayReserveType : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType
	{
		
		/// <summary>
		/// Returns true at the first match, so later children in the order are not visited. For
		/// example, if nOid equals the Comments child's OID, the Fiducials and ReceptacleMatrix
		/// checks run first, then the subtree of Comments is searched, and if that finds nothing,
		/// its own OID matches.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid) {
			try {
				if ((OID == nOid)) {
					return true;
				}
				// A null child is skipped and adds no match.
				if ((_fieldFiducials != null)) {
					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFiducials)).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
					// The child's own OID is compared after its subtree, so both the child and
					// anything below it count as referenced.
					if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldFiducials)).OID == nOid)) {
						return true;
					}
				}
				if ((_fieldReceptacleMatrix != null)) {
					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldReceptacleMatrix)).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
					if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldReceptacleMatrix)).OID == nOid)) {
						return true;
					}
				}
				if ((_fieldComments != null)) {
					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldComments)).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
					if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldComments)).OID == nOid)) {
						return true;
					}
				}
				if ((_fieldDefaultFeederType != null)) {
					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldDefaultFeederType)).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
					if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldDefaultFeederType)).OID == nOid)) {
						return true;
					}
				}
				if ((_fieldAssignedTrayFeederTypes != null)) {
					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldAssignedTrayFeederTypes)).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
					if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldAssignedTrayFeederTypes)).OID == nOid)) {
						return true;
					}
				}
				if ((_fieldExternalLinks != null)) {
					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldExternalLinks)).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
					if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldExternalLinks)).OID == nOid)) {
						return true;
					}
				}
				if ((_fieldPickUpPlaceYRules != null)) {
					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldPickUpPlaceYRules)).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
					if ((((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldPickUpPlaceYRules)).OID == nOid)) {
						return true;
					}
				}
				// No field matched, so the result is whatever this hook returns.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (global::System.Exception dc) {
				// The failure is logged at Error level and rethrown with a bare throw, which keeps
				// the original stack trace for the caller.
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, dc, new object[0]);
				throw;
			}
		}
	}
}
