/*
 * Answers whether a given object id belongs to this grid board or to anything reachable beneath
 * it. The board's own id is checked first. Each non-null child field is then checked by its own id
 * and asked to search its own hierarchy, and the first match ends the search. If none match, an
 * overridable hook decides, and any exception is logged and rethrown.
 */
using System;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Messaging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class GridBoard : ServerObjectBase, IDeserializationCallback
	{
		#region IObject Implementation

		/// <summary>
		/// Example: if nOid equals the fiducials child's id, the method returns true at that check
		/// without visiting the panel types or any later field.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// if we are the object ourselves, return TRUE
				if (OID_Long == nOid)
					return true;

				// Null children are skipped, so an unset field never counts as a match.
				if (_fieldFiducials != null)
				{
					if (_fieldFiducials.OID_Long == nOid)
						return true;
					// The cast to the internal interface lets the child recurse into its own
					// children.
					if (((InternalIObject)_fieldFiducials).InternalIsReferencedInHierarchy(nOid) == true)
						return true;
				}
				if (_fieldGridPanelTypes != null)
				{
					if (_fieldGridPanelTypes.OID_Long == nOid)
						return true;
					if (((InternalIObject)_fieldGridPanelTypes).InternalIsReferencedInHierarchy(nOid) == true)
						return true;
				}
				if (_fieldGridPanels != null)
				{
					if (_fieldGridPanels.OID_Long == nOid)
						return true;
					if (((InternalIObject)_fieldGridPanels).InternalIsReferencedInHierarchy(nOid) == true)
						return true;
				}
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
						return true;
					if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid) == true)
						return true;
				}
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
						return true;
					if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid) == true)
						return true;
				}
				if (_fieldHeightMeasurementPoints != null)
				{
					if (_fieldHeightMeasurementPoints.OID_Long == nOid)
						return true;
					if (((InternalIObject)_fieldHeightMeasurementPoints).InternalIsReferencedInHierarchy(nOid) == true)
						return true;
				}
				if (_fieldVacuumToolList != null)
				{
					if (_fieldVacuumToolList.OID_Long == nOid)
						return true;
					if (((InternalIObject)_fieldVacuumToolList).InternalIsReferencedInHierarchy(nOid) == true)
						return true;
				}
				if (_fieldBarcodeFiducial != null)
				{
					if (_fieldBarcodeFiducial.OID_Long == nOid)
						return true;
					if (((InternalIObject)_fieldBarcodeFiducial).InternalIsReferencedInHierarchy(nOid) == true)
						return true;
				}
				// Reached only when no check above matched; the hook's return value becomes the
				// result.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				// The log records which method failed, and the bare rethrow passes the original
				// exception on to the caller.
				Logger.DoLog("GridBoard.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion IObject Implementation
	}
}
