// ReSharper disable MemberCanBePrivate.Local
// ReSharper disable UnusedMember.Local
// Comment line above so that regeneration of class does not destroy it
// Initial warning suppressions then can be decided if corrections must be applied.
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// A traisy reserve type.
	/// </summary>
	/// <remarks>
	/// Definition of a tray feeder reserve type that defines global and feeder type specific fiducials, receptacle matrices and Y-pickup-place scrollings.
	///
	/// The following privileges are required to access properties of this object via the property "<see cref="TrayReserveType.Privileges">Privileges</see>":
	/// <list type="bullet">
	/// <item><description><see cref="EntityRight.OwnerRight">EntityRight.OwnerRight</see> (clients application ID = object owner)</description></item>
	/// <item><description><see cref="EntityRight.SameSiteRight">EntityRight.SameSiteRight</see> (same origin site as object owner)</description></item>
	/// <item><description><see cref="EntityRight.NonSiteRight">EntityRight.NonSiteRight</see> (different origin site as object owner)</description></item>
	/// </list>
	///
	/// Stored in database table T_TRAY_RESERVE_TYPE
	/// </remarks>
	///
	public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType
	{
		/// <summary>
		/// Add all child objects managed directly within this other subordinate managed objects [internal use only!]
		/// </summary>
		/// <param name="childObjects">List of child objects (IObject)</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// Only members that are neither resource nor named objects are descended into;
				// resource and named objects are managed on their own, so their children are not
				// gathered as children of this tray reserve type.
				if (_fieldFiducials != null && !_fieldFiducials.IsResourceObject && !_fieldFiducials.IsNamedObject)
					((InternalIObject) _fieldFiducials).InternalGetChildSubObjects(childObjects);

				if (_fieldReceptacleMatrix != null && !_fieldReceptacleMatrix.IsResourceObject && !_fieldReceptacleMatrix.IsNamedObject)
					((InternalIObject) _fieldReceptacleMatrix).InternalGetChildSubObjects(childObjects);

				if (_fieldPickUpPlaceYRules != null && !_fieldPickUpPlaceYRules.IsResourceObject && !_fieldPickUpPlaceYRules.IsNamedObject)
					((InternalIObject) _fieldPickUpPlaceYRules).InternalGetChildSubObjects(childObjects);

				// The Comments member is walked like the data-bearing members; a resource or named
				// value is skipped here as well.
				if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
					((InternalIObject) _fieldComments).InternalGetChildSubObjects(childObjects);

				if (_fieldDefaultFeederType != null && !_fieldDefaultFeederType.IsResourceObject && !_fieldDefaultFeederType.IsNamedObject)
					((InternalIObject) _fieldDefaultFeederType).InternalGetChildSubObjects(childObjects);

				if (_fieldAssignedTrayFeederTypes != null && !_fieldAssignedTrayFeederTypes.IsResourceObject && !_fieldAssignedTrayFeederTypes.IsNamedObject)
					((InternalIObject) _fieldAssignedTrayFeederTypes).InternalGetChildSubObjects(childObjects);

				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
					((InternalIObject) _fieldExternalLinks).InternalGetChildSubObjects(childObjects);

				// The partial hook runs last, after every generated member has added its children,
				// so it sees the full list and can append extra children after them.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				// The exception is logged with the method name and then rethrown with "throw;",
				// which keeps the original stack trace; callers still see the failure.
				Common.Proxy.Logging.Logger.DoLog("TrayReserveType.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Check if this object is used by other resource or named objects in all he hierarchy of subordinated managed objects [internal use only!]
		/// </summary>
		/// <param name="nOid">OID of the looked up potential subordinated object (int)</param>
		/// <returns>Object is used because it is referenced in others object hierarchies (bool)</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Widening int to long never loses a value, so this overload returns exactly what the
			// long overload returns for the same OID.
			return InternalIsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// Check if this object is used by other resource or named objects in all he hierarchy of subordinated managed objects [internal use only!]
		/// </summary>
		/// <param name="nOid">OID of the looked up potential subordinated object (long)</param>
		/// <returns>Object is used because it is referenced in others object hierarchies (bool)</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// The object's own OID counts as a match, so asking about this object always
				// returns true before any member is inspected.
				if (OID_Long == nOid)
					return true;

				// Unlike the collection of children, this check does not skip resource or named
				// members: a reference to a shared object counts as use, which is what this check
				// is meant to detect.
				if (_fieldFiducials != null)
				{
					// Each member is compared by its own OID first and then searched recursively,
					// so both a direct reference and a deeper one return true.
					if (_fieldFiducials.OID_Long == nOid)
						return true;
					if (((InternalIObject) _fieldFiducials).InternalIsReferencedInHierarchy(nOid))
						return true;
				}

				if (_fieldReceptacleMatrix != null)
				{
					if (_fieldReceptacleMatrix.OID_Long == nOid)
						return true;
					if (((InternalIObject) _fieldReceptacleMatrix).InternalIsReferencedInHierarchy(nOid))
						return true;
				}

				if (_fieldPickUpPlaceYRules != null)
				{
					if (_fieldPickUpPlaceYRules.OID_Long == nOid)
						return true;
					if (((InternalIObject) _fieldPickUpPlaceYRules).InternalIsReferencedInHierarchy(nOid))
						return true;
				}

				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
						return true;
					if (((InternalIObject) _fieldComments).InternalIsReferencedInHierarchy(nOid))
						return true;
				}

				if (_fieldDefaultFeederType != null)
				{
					if (_fieldDefaultFeederType.OID_Long == nOid)
						return true;
					if (((InternalIObject) _fieldDefaultFeederType).InternalIsReferencedInHierarchy(nOid))
						return true;
				}

				if (_fieldAssignedTrayFeederTypes != null)
				{
					if (_fieldAssignedTrayFeederTypes.OID_Long == nOid)
						return true;
					if (((InternalIObject) _fieldAssignedTrayFeederTypes).InternalIsReferencedInHierarchy(nOid))
						return true;
				}

				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
						return true;
					if (((InternalIObject) _fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
						return true;
				}

				// Only when no generated member matches does the partial hook decide the result;
				// its answer is returned unchanged.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				// Logging happens here at every level of the recursive search, so one failure deep
				// in the hierarchy can be logged once for each enclosing object before it reaches
				// the caller.
				Common.Proxy.Logging.Logger.DoLog("TrayReserveType.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
	}
}

// Do not write below this line
