/*
 * Implements the tree plumbing of the grid proxy: searching for objects by OID or server id,
 * collecting child server objects and sub-objects, testing whether an OID occurs in the hierarchy,
 * undoing property changes, and applying create, delete and update notifications from the server.
 * Each recursive walk visits the same two children in the same order, the missing-grid list first
 * and then the lead, before handing over to an On* hook; the searches stop at the first hit. The
 * public methods validate arguments, add logging and delegate to the matching Internal* method,
 * and children are reached through the same Internal* methods via an InternalIObject cast. Each
 * int overload widens its argument to long and forwards it. Undo and the notification handlers
 * write straight into the backing fields rather than going through the property setters, and only
 * the lead needs extra parent and cache bookkeeping when it is replaced.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class GroupGrid 
	{

		#region Internal methodes
		/// <summary>
		/// Internal implementation of the FindObject method
		///
		/// <b>NOTE:</b>This method should not be called by the public.  It's public access is required to support
		/// Interface access to this method.  
		/// </summary>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.") ]
		public override IObject InternalFindObject(int nOid)
		{
			// Widening int to long never loses information, so a negative or large OID keeps its
			// value (for example -7 becomes -7L), and the whole search runs once, in the long
			// overload.
			return InternalFindObject((long)nOid);
		}
		
		/// <summary>
		/// Internal implementation of the FindObject method
		///
		/// <b>NOTE:</b>This method should not be called by the public.  It's public access is required to support
		/// Interface access to this method.  
		/// </summary>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		public override IObject InternalFindObject(long nOid)
		{	
			// The try block only adds an error log entry; the bare throw rethrows the same
			// exception object with its stack trace intact, so callers see the original failure
			// and not a wrapper.
			try
			{
				// The grid itself is checked first, so a search for its own OID returns
				// immediately without touching either child or the hook.
				if (OID_Long == nOid)
				{
					return this;
				}

				// obj is shared by both child branches but is always read straight after being
				// assigned, so a null result from the list branch never affects the test in the
				// lead branch.
				IObject obj = null;
				// The list reference stays null until LoadData or one of the notification
				// constructors creates it, so on a grid that has not been filled yet this branch
				// is skipped instead of failing.
				if (_fieldGroupGridsMissing != null)
				{
					// The list proxy carries its own OID and can be the target itself, so it is
					// compared before its items are searched.
					if (_fieldGroupGridsMissing.OID_Long == nOid)
					{
						return _fieldGroupGridsMissing;
					}

					// The cast to InternalIObject reaches the list's internal search, which
					// recurses into its items. Every level repeats this pattern, so the whole
					// search is depth-first, with the list's subtree visited before the lead's.
					obj = ((InternalIObject)_fieldGroupGridsMissing).InternalFindObject(nOid);
					// The first non-null result wins. If an OID occurred in both subtrees, the
					// object under the list would be returned and the lead's subtree would not be
					// searched.
					if (obj != null)
					{
						return obj;
					}
				}
				// _fieldLead is typed as ObjectBase and holds one of the concrete lead classes, or
				// null when the grid currently has no lead.
				if (_fieldLead != null)
				{
					// A direct match on the lead's own OID avoids a recursive call into the lead.
					if (_fieldLead.OID_Long == nOid)
					{
						return _fieldLead;
					}

					// The recursion into the lead only happens after the whole list subtree has
					// come back empty.
					obj = ((InternalIObject)_fieldLead).InternalFindObject(nOid);
					if (obj != null)
					{
						return obj;
					}
				}

				// The hook runs only when neither this grid nor either child matched. Its result
				// is returned unchanged, so a null from the hook is what the public FindObject
				// reports as not found.
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				// Every level of the walk catches, logs and rethrows, so a failure deep in the
				// tree produces one error entry per enclosing Internal* call, plus one more from
				// the public wrapper.
				Logger.DoLog("GroupGrid.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		
		/// <summary>
		/// Internal implementation of the FindObjectDeep method
		///
		/// <b>NOTE:</b>This method should not be called by the public.  It's public access is required to support
		/// Interface access to this method.  
		/// </summary>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			// The int overload widens and forwards, so the deep search logic exists only in the
			// long overload below.
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Internal implementation of the FindObjectDeep method
		///
		/// <b>NOTE:</b>This method should not be called by the public.  It's public access is required to support
		/// Interface access to this method.  
		/// </summary>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		public override IObject InternalFindObjectDeep(long nOid)
		{	
			// The try block only adds logging; the exception itself is rethrown unchanged.
			try
			{
				IObject obj = null;
				// Same order as InternalFindObject: self, list, lead, then the hook. The two
				// searches therefore agree on every object this grid holds directly and differ
				// only in how the children and the hook search further down.
				if (OID_Long == nOid)
				{
					return this;
				}
				// The null check lets the deep search run on a grid whose list has not yet been
				// created.
				if (_fieldGroupGridsMissing != null)
				{
					if (_fieldGroupGridsMissing.OID_Long == nOid)
					{
						return _fieldGroupGridsMissing;
					}

					// Children are searched with their own deep variant, so the choice between the
					// shallow and the deep search is kept all the way down the tree.
					obj = ((InternalIObject)_fieldGroupGridsMissing).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				// The lead is searched only after the list subtree has returned null.
				if (_fieldLead != null)
				{
					if (_fieldLead.OID_Long == nOid)
					{
						return _fieldLead;
					}

					// The lead's own deep search is used here, so any objects the lead holds are
					// searched in the same way.
					obj = ((InternalIObject)_fieldLead).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}

				// The deep hook is reached only when nothing in the two child subtrees matched,
				// and its result is returned as is.
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				// The error is logged at this level and then passed up unchanged to the caller,
				// which may log it again.
				Logger.DoLog("GroupGrid.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw ;
			}
		}

		/// <summary>
		/// Internal implementation of the InternalFindServerObject method
		///
		/// <b>NOTE:</b>This method should not be called by the public.  It's public access is required to support
		/// Interface access to this method.  
		/// </summary>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.") ]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			// Widening to long keeps every int value, so callers of the int overload get exactly
			// the same lookup.
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Internal implementation of the InternalFindServerObject method
		///
		/// <b>NOTE:</b>This method should not be called by the public.  It's public access is required to support
		/// Interface access to this method.  
		/// </summary>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		public override IObject InternalFindServerObject(long nServerObjectId)
		{	
			// Unlike the OID searches, this method never compares the id with this grid or with
			// its children. The id is only passed down, so a match must come from a child's own
			// lookup or from the hook.
			try
			{
				IObject obj = null;
				if (_fieldGroupGridsMissing != null)
				{
					// The list is asked first, and a non-null answer ends the search before the
					// lead is consulted.
					obj = ((InternalIObject)_fieldGroupGridsMissing).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldLead != null)
				{
					// The lead is consulted only when the list found nothing, or when the list
					// does not exist yet.
					obj = ((InternalIObject)_fieldLead).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}

				// When neither child finds the id, the result depends entirely on the hook, which
				// may return null.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				// The exception is logged and rethrown unchanged, so the public FindServerObject
				// wrapper logs it once more.
				Logger.DoLog("GroupGrid.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		/// Internal implementation of the GetChildServerObjects method
		///
		/// <b>NOTE:</b>This method should not be called by the public.  It's public access is required to support
		/// Interface access to this method.  
		/// </summary>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{	
			// The try block exists only to log a failure before rethrowing it.
			try
			{
				// The increment changes only this call's copy of the int, so every child receives
				// the caller's level plus one. For example, called with 2, the list, the lead and
				// the hook all receive 3, and the caller's variable stays 2.
				nHierarchyLevel++;
				// Resource objects are not descended into, so nothing below a resource object is
				// collected through this grid.
				if (_fieldGroupGridsMissing != null && !_fieldGroupGridsMissing.IsResourceObject)
				{
					((InternalIObject)_fieldGroupGridsMissing).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The lead is walked with the same flag, level and dictionary as the list, so both
				// add their results to the one shared dictionary.
				if (_fieldLead != null && !_fieldLead.IsResourceObject)
				{
					((InternalIObject) _fieldLead).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// The hook receives the same dictionary and the already incremented level, so
				// anything it adds sits at the same depth as the children's entries.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				// A failure is logged here and rethrown, so a partly filled dictionary is left to
				// the caller to deal with.
				Logger.DoLog("GroupGrid.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		/// Internal implementation of the GetChildSubObjects method
		///
		/// <b>NOTE:</b>This method should not be called by the public.  It's public access is required to support
		/// Interface access to this method.  
		/// </summary>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{	
			// The try block only logs and rethrows; entries already added before a failure remain
			// in the caller's list.
			try
			{
				// The grid adds itself before its children, so the list is filled in pre-order:
				// this grid, then the missing-grid list's subtree, then the lead's subtree, then
				// whatever the hook adds.
				childObjects.Add(this);

				// Resource objects and named objects are not expanded, so they and everything
				// below them are left out of this collection.
				if (_fieldGroupGridsMissing != null && !_fieldGroupGridsMissing.IsResourceObject && !_fieldGroupGridsMissing.IsNamedObject)
				{
					((InternalIObject)_fieldGroupGridsMissing).InternalGetChildSubObjects(childObjects);
				}
				// The same resource and named filter applies to the lead, which is walked after
				// the list.
				if (_fieldLead != null && !_fieldLead.IsResourceObject && !_fieldLead.IsNamedObject)
				{
					((InternalIObject) _fieldLead).InternalGetChildSubObjects(childObjects);
				}

				// The hook runs last and appends to the same list after both children have added
				// their entries.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				// The error is logged before the exception is passed to GetChildSubObjects, which
				// logs it again.
				Logger.DoLog("GroupGrid.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		/// Internal implementation of the IsReferencedInHierarchy method
		///
		/// <b>NOTE:</b>This method should not be called by the public.  It's public access is required to support
		/// Interface access to this method.  
		/// </summary>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.") ]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Widening to long is exact for every int, so the answer matches the long overload for
			// the same number.
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// Internal implementation of the IsReferencedInHierarchy method
		///
		/// <b>NOTE:</b>This method should not be called by the public.  It's public access is required to support
		/// Interface access to this method.  
		/// </summary>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{	
			// The try block only logs and rethrows, so a failure anywhere below surfaces unchanged
			// to the caller.
			try
			{
				// A match on the grid's own OID counts as referenced, just as InternalFindObject
				// returns the grid itself for its own OID.
				if (OID_Long == nOid)
				{
					return true;
				}
				// The checks run in the same order as the searches, and the first true result ends
				// the walk.
				if (_fieldGroupGridsMissing != null)
				{
					if (_fieldGroupGridsMissing.OID_Long == nOid)
					{
						return true;
					}

					// The list's own hierarchy check recurses into its items.
					if (((InternalIObject)_fieldGroupGridsMissing).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				// The lead branch is reached only when the list branch found no reference.
				if (_fieldLead != null)
				{
					if (_fieldLead.OID_Long == nOid)
					{
						return true;
					}

					// The check inside the lead's hierarchy runs only after the lead's own OID did
					// not match.
					if (((InternalIObject)_fieldLead).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				// When nothing matched, the hook alone decides the answer.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				// The error is logged with this method's name before the exception continues
				// upward.
				Logger.DoLog("GroupGrid.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw ;
			}
		}

		/// <summary>
		/// Implementation of the FindObject method
		///
		/// <p>
		///	</p>
		/// </summary>
		///	
		/// <param name="nOid">
		///	The nOid parameter specifies the OID to search for.
		///	</param>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.") ]
		public override IObject FindObject(int nOid)
		{
			// The int overload forwards to the long overload, so the debug and result logging
			// happen once, in the long overload.
			return FindObject((long)nOid);
		}
		
		/// <summary>
		/// Implementation of the FindObject method
		/// </summary>
		///	
		/// <param name="nOid">
		///	The nOid parameter specifies the OID to search for.
		///	</param>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		public override IObject FindObject(long nOid)
		{	
			// retVal is declared outside the try block so that the finally block can report what
			// was found.
			IObject retVal = null;
			// Only the start message is gated on the debug level; the result message in the
			// finally block is written on every call.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GroupGrid[{1}]:FindObject({0})", nOid, OID_Long);
			}

			// The try block lets the error be logged here while the finally block still records
			// the outcome.
			try
			{
				// All of the search work, including the self-check and the child recursion,
				// happens in InternalFindObject.
				retVal = InternalFindObject(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				// The exception is rethrown with the bare throw, so its original stack trace is
				// kept.
				Logger.DoLog("GroupGrid.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw ;
			}
			finally
			{
				// The finally block runs after the return value is computed and also when the
				// search throws. In the throw case retVal is still null, so the not-found message
				// is logged next to the error entry.
				if (retVal != null)
				{
					// GetType().Name gives the runtime class, so a found lead is reported under
					// its concrete lead class and not under ObjectBase.
					Logger.DoLog("GroupGrid[{2}].FindObject({0}) found object type: {1}", 
						nOid, retVal.GetType().Name, OID_Long);
				}
				else
				{
					// The not-found message names the requested OID and the OID of this grid, so
					// the grid that was searched can be told apart from the object that was
					// sought.
					Logger.DoLog("GroupGrid[{1}].FindObject({0}) did not find Object", 
						nOid, OID_Long);
				}
			}
		}

		/// <summary>
		/// Implementation of the FindObjectDeep method
		///
		/// <p>
		///	</p>
		/// </summary>
		///	
		/// <param name="nOid">
		///	The nOid parameter specifies the OID to search for.
		///	</param>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			// Widening keeps the OID's exact value, so the deep search runs only in the long
			// overload.
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Implementation of the FindObjectDeep method
		/// </summary>
		///	
		/// <param name="nOid">
		///	The nOid parameter specifies the OID to search for.
		///	</param>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		public override IObject FindObjectDeep(long nOid)
		{	
			// The scope object is created first and disposed on every way out of the block,
			// including the return inside the try block and a rethrown exception.
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
			// retVal lives inside the scope but outside the try block, so the finally block can
			// still read it.
			IObject retVal = null;
			if (Logger.IsDebugEnabled)
			{
				// The start message is gated on the debug level, while the outcome message in the
				// finally block is not.
				Logger.DoLog("Starting GroupGrid[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			// Errors are logged here and rethrown, and the finally block then records that nothing
			// was found.
			try
			{
				// InternalFindObjectDeep does the recursive work; this wrapper adds only the
				// logging.
				retVal = InternalFindObjectDeep(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				// The rethrow keeps the original exception, so callers can still inspect its type
				// and error code.
				Logger.DoLog("GroupGrid.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw ;
			}
			finally
			{
				// The finally block runs before the scope is disposed, so the outcome message is
				// written while the scope is still active.
				if (retVal != null)
				{
					// The concrete runtime type name is logged for a hit, which shows which lead
					// class or other child class matched.
					Logger.DoLog("GroupGrid[{2}].FindObjectDeep({0}) found object type: {1}", 
						nOid, retVal.GetType().Name, OID_Long);
				}
				else
				{
					// This branch also runs when the internal search threw, because retVal has not
					// been assigned in that case.
					Logger.DoLog("GroupGrid[{1}].FindObjectDeep({0}) did not find Object", 
						nOid, OID_Long);
				}
			}
			}
		}
		/// <summary>
		/// Implementation of the GetChildServerObjects method
		///
		/// <p>
		///	</p>
		/// </summary>
		///	
		/// <param name="bOnlyIncludeLoaded">
		///	The bOnlyIncludeLoaded parameter 
		///	</param>
		///
		/// <param name="nHierarchyLevel">
		///	The nHierarchyLevel parameter 
		///	</param>
		///
		/// <param name="dictServerObjects">
		///	The dictServerObjects parameter 
		///	</param>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{	
			// The scope wraps the null check too, so the ArgumentNullException is thrown from
			// inside it and the scope is still disposed.
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
			// The check comes before any logging and before the walk, so a null dictionary fails
			// fast and the finally block below never reads Count from a null reference.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			// The start message records the caller's level before the internal walk increments it.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GroupGrid[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}

			try
			{
				// The internal walk adds this grid's children to the caller's dictionary in place;
				// nothing is returned.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				// The exception is logged and rethrown, and the finally block still logs the count
				// reached so far.
				Logger.DoLog("GroupGrid.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw ;
			}
			finally
			{
				// Count is the dictionary's total size, so entries the caller added before this
				// call are included. For example, a dictionary that held 5 entries and gained 2
				// here is reported as returning 7 objects.
				Logger.DoLog("GroupGrid[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", 
					bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
			}
		}
		/// <summary>
		/// Implementation of the GetChildSubObjects method
		///
		/// <p>
		///	</p>
		/// </summary>
		///	
		/// <param name="childObjects">
		///	The childObjects parameter 
		///	</param>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		public override void GetChildSubObjects(List<IObject> childObjects)
		{	
			// Unlike the other public wrappers, this one opens no logging scope and logs no
			// result; it only validates the argument and logs a failure.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				// The caller's list is filled in place, starting with this grid itself.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				// The exception is logged and rethrown; entries already appended stay in the
				// caller's list.
				Logger.DoLog("GroupGrid.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		
		/// <summary>
		/// Implementation of the FindServerObject method
		///
		/// <p>
		///	</p>
		/// </summary>
		///	
		/// <param name="nServerObjectId">
		///	The nServerObjectId parameter 
		///	</param>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			// The int id is widened to long without change, so the long overload does all the
			// logging and the lookup.
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Implementation of the FindServerObject method
		///
		/// <p>
		///	</p>
		/// </summary>
		///	
		/// <param name="nServerObjectId">
		///	The nServerObjectId parameter 
		///	</param>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		public override IObject FindServerObject(long nServerObjectId)
		{	
			// retVal is kept outside the try block so the finally block can tell a hit from a
			// miss.
			IObject retVal = null;
			// Only the start message is gated on the debug level; the outcome in the finally block
			// is always logged.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GroupGrid[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			// The try block logs and rethrows any failure from the child lookups or the hook.
			try
			{
				// The lookup passes the id to the children and the hook only, and never compares
				// it with this grid.
				retVal = InternalFindServerObject(nServerObjectId);
				return retVal;
			}
			catch (Exception ex)
			{
				// The bare throw rethrows the original exception after this log entry.
				Logger.DoLog("GroupGrid.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw ;
			}
			finally
			{
				// When the lookup threw, retVal is still null here, so the not-found message is
				// written after the error entry.
				if (retVal != null)
				{
					// The runtime type name of the hit is logged, not the declared IObject type.
					Logger.DoLog("GroupGrid[{2}].FindServerObject({0}) found object type: {1}", 
						nServerObjectId, retVal.GetType().Name, OID_Long);
				}
				else
				{
					// A null result from the hook is reported here as a miss, with the id and this
					// grid's OID.
					Logger.DoLog("GroupGrid[{1}].FindServerObject({0}) did not find Object", 
						nServerObjectId, OID_Long);
				}
			}
		}
		
		/// <summary>
		/// Implementation of the IsReferencedInHierarchy method
		///
		/// <p>
		///	</p>
		/// </summary>
		///	
		/// <param name="nOid">
		///	The nOid parameter 
		///	</param>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Widening to long is exact, so the answer is the same as for the long overload with
			// the same number.
			return IsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// Implementation of the IsReferencedInHierarchy method
		///
		/// <p>
		///	</p>
		/// </summary>
		///	
		/// <param name="nOid">
		///	The nOid parameter 
		///	</param>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		public override bool IsReferencedInHierarchy(long nOid)
		{	
			// The scope is disposed on every exit, including the return inside the try block and a
			// rethrow.
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
			// retVal starts as false, so when the walk throws, the finally block logs false before
			// the exception leaves the method.
			bool retVal = false;
			// The start message depends on the debug level, while the result message below does
			// not.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GroupGrid[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			// The try block only logs errors; the result itself comes from the internal method.
			try
			{
				// A true result may come from this grid's own OID, from either child subtree, or
				// from the hook.
				retVal = InternalIsReferencedInHierarchy(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				// The exception is logged and rethrown unchanged after the result has been
				// recorded in the finally block.
				Logger.DoLog("GroupGrid.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw ;
			}
			finally
			{
				// The logged result is whatever retVal holds when the block exits, so a thrown
				// exception is logged as false.
				Logger.DoLog("GroupGrid[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
			}
			}
		}
		#endregion
		#region Undo
		/// <summary>
		/// Implementation of the Undo support for the ProxyArch rollback
		///
		/// <p>
		///	</p>
		/// </summary>
		///	
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Generated code.")]
		void IUndo.Undo( UndoOperation operation )
		{
			// Only the first entry of the operation is read, so one call restores exactly one
			// property.
			UndoProperty undoProperty = operation[0];

			// The property id selects the case below, and therefore which backing field is
			// restored.
			PropertyId id = undoProperty.Id;
			// objTemp holds the value recorded by RollbackManager.Set in the property setter, that
			// is, the field's value before the change, boxed as object.
			Object objTemp = undoProperty.Value;
			// Each case logs the current and recorded values and then writes the recorded value
			// straight into the backing field. This bypasses the property setter, so no server
			// call and no new rollback record are made.
			switch(id)
			{
				// Angle is restored as a raw double, the same value the setter stored in the
				// field.
				case PropertyId.GroupGrid_Angle:
				{
					// The second argument tags the entry as an Undo entry, so undo traces can be
					// picked out of the log.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAngle + "] Orig Value = [" + objTemp + "].", "Undo");

					// The current value is boxed before the field is overwritten, so objTemp ends
					// up holding the value that was just replaced.
					Object objToReturn = _fieldAngle;
					// Unboxing must match the boxed type exactly: a recorded boxed int would throw
					// InvalidCastException here, so the rollback record for this property has to
					// hold a double.
					_fieldAngle = (double)objTemp ;
					objTemp = objToReturn;
					break;
				}

				// The offset cases follow the same swap pattern as Angle, each with its own double
				// field.
				case PropertyId.GroupGrid_OffsetX:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + objTemp + "].", "Undo");

					Object objToReturn = _fieldOffsetX;
					// The double unbox requires the recorded value to be a boxed double.
					_fieldOffsetX = (double)objTemp ;
					objTemp = objToReturn;
					break;
				}

				case PropertyId.GroupGrid_OffsetY:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + objTemp + "].", "Undo");

					Object objToReturn = _fieldOffsetY;
					_fieldOffsetY = (double)objTemp ;
					objTemp = objToReturn;
					break;
				}

				// GroupPitch restores the field only; a later Reload would overwrite it with the
				// server's value.
				case PropertyId.GroupGrid_GroupPitch:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldGroupPitch + "] Orig Value = [" + objTemp + "].", "Undo");

					Object objToReturn = _fieldGroupPitch;
					_fieldGroupPitch = (double)objTemp ;
					objTemp = objToReturn;
					break;
				}

				// Pitch is swapped back in the same way, with no validation of the recorded value.
				case PropertyId.GroupGrid_Pitch:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldPitch + "] Orig Value = [" + objTemp + "].", "Undo");

					Object objToReturn = _fieldPitch;
					_fieldPitch = (double)objTemp ;
					objTemp = objToReturn;
					break;
				}

				// The recorded limit is written back as it was stored, with no range check.
				case PropertyId.GroupGrid_PitchLimitError:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldPitchLimitError + "] Orig Value = [" + objTemp + "].", "Undo");

					Object objToReturn = _fieldPitchLimitError;
					_fieldPitchLimitError = (double)objTemp ;
					objTemp = objToReturn;
					break;
				}

				// The Y limit is kept in its own field, so restoring it does not touch
				// PitchLimitError.
				case PropertyId.GroupGrid_PitchLimitErrorY:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldPitchLimitErrorY + "] Orig Value = [" + objTemp + "].", "Undo");

					Object objToReturn = _fieldPitchLimitErrorY;
					_fieldPitchLimitErrorY = (double)objTemp ;
					objTemp = objToReturn;
					break;
				}

				// The symmetry flag is a bool, so the recorded value must be a boxed bool.
				case PropertyId.GroupGrid_SymetricalPitchLimits:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSymetricalPitchLimits + "] Orig Value = [" + objTemp + "].", "Undo");

					Object objToReturn = _fieldSymetricalPitchLimits;
					// Unboxing to bool throws InvalidCastException if the record holds any other
					// type.
					_fieldSymetricalPitchLimits = (bool)objTemp ;
					objTemp = objToReturn;
					break;
				}

				// Alignment is an int field, so the recorded value must be a boxed int.
				case PropertyId.GroupGrid_Alignment:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAlignment + "] Orig Value = [" + objTemp + "].", "Undo");

					Object objToReturn = _fieldAlignment;
					// A recorded boxed long or double would throw InvalidCastException here rather
					// than being converted.
					_fieldAlignment = (int)objTemp ;
					objTemp = objToReturn;
					break;
				}

				// The lead type is restored as the enum value that the setter recorded.
				case PropertyId.GroupGrid_LeadType:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldLeadType + "] Orig Value = [" + objTemp + "].", "Undo");

					Object objToReturn = _fieldLeadType;
					// The cast names the enum by its full namespace, which is the same LeadType
					// type as the field's.
					_fieldLeadType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType)objTemp ;
					objTemp = objToReturn;
					break;
				}

				// The lead is the only case here that needs more than a field swap, because a lead
				// is a child object with a parent link and a cache entry.
				case PropertyId.GroupGrid_Lead:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldLead + "] Orig Value = [" + objTemp + "].", "Undo");

					// Comparing as object forces a reference comparison, so the old lead is
					// detached only when the recorded lead is a different instance; restoring the
					// same instance leaves its parent link intact.
					if (_fieldLead != null && (object)_fieldLead != (object)(ObjectBase)objTemp)
					{
						// The lead being replaced loses its parent and its sub-object cache entry
						// before the field changes.
						_fieldLead.RemoveFromSubObjectCacheAndSetParentNull();
					}

					// The replaced lead is kept in objToReturn and later moved into objTemp.
					ObjectBase objToReturn = _fieldLead;
					// A recorded null is a valid cast and leaves the grid without a lead; in that
					// case the block below is skipped.
					_fieldLead = (ObjectBase)objTemp ;

					// Only a non-null restored lead is attached; a null one needs no parent or
					// cache work.
					if (_fieldLead != null)
					{
						// The restored lead is re-parented to this grid and re-registered in the
						// sub-object cache, mirroring what the Lead setter does when a new lead is
						// assigned.
						_fieldLead.SetParent(this, false, true);
						_fieldLead.AddToServerObjectSubObjectCache(this);
					}

					objTemp = objToReturn;
					break;
				}

				// OffsetZ uses the same double swap as the other offsets.
				case PropertyId.GroupGrid_OffsetZ:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + objTemp + "].", "Undo");

					Object objToReturn = _fieldOffsetZ;
					_fieldOffsetZ = (double)objTemp ;
					objTemp = objToReturn;
					break;
				}

				// Ids that are not properties of this grid go to OnCustomUndo, whose return value
				// replaces objTemp.
				default:
				{
					objTemp = OnCustomUndo(id, objTemp);
					break;
				}
			}
		}
		#endregion

		#region Notification support

		/// <summary>
		/// Applies a server notification that a sub-object was created under one of this grid's
		/// associations, creating or forwarding to the matching child.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// The association id arrives as an int and is cast to AssociationId; a value with no
			// matching member still casts and falls through to the default branch.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				// Creations in the missing-grid association are handed to the list proxy, which
				// handles its own items.
				case AssociationId.GroupGrid_m_spGroupGridsMissing:
				{
					// The list is called without a null check, so it must already exist when the
					// notification arrives; LoadData and the notification constructors create it.
					_fieldGroupGridsMissing.ProcessCreateNotification(notificationCreate);
					break;
				}
				// Lead creations choose the concrete lead class from the object type carried by
				// the notification.
				case AssociationId.GroupGrid_m_spLead:
				{
					// Each type code is tested on its own against a distinct constant, so at most
					// one branch runs, and a code not listed here leaves the lead unchanged.
					if (notificationCreate.ObjectType_Int == 209)
					{
						// A lead is created only when none is held or the held lead has OID 0; an
						// existing lead with a nonzero OID is kept, so a repeated notification
						// does not replace it.
						if (_fieldLead == null || _fieldLead.OID_Long == 0)
							_fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadBallCircle>(SessionInstance, notificationCreate, this);
					}
					// Same rule as above: only an empty or zero-OID lead slot is filled, with the
					// class that matches this type code.
					if (notificationCreate.ObjectType_Int == 89)
					{
						if (_fieldLead == null || _fieldLead.OID_Long == 0)
							_fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadGullwing>(SessionInstance, notificationCreate, this);
					}
					if (notificationCreate.ObjectType_Int == 99)
					{
						if (_fieldLead == null || _fieldLead.OID_Long == 0)
							_fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadJBend>(SessionInstance, notificationCreate, this);
					}
					// The factory receives this grid as the parent, so the new lead is created
					// under the grid.
					if (notificationCreate.ObjectType_Int == 158)
					{
						if (_fieldLead == null || _fieldLead.OID_Long == 0)
							_fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadWraparound>(SessionInstance, notificationCreate, this);
					}
					if (notificationCreate.ObjectType_Int == 252)
					{
						if (_fieldLead == null || _fieldLead.OID_Long == 0)
							_fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadBlob>(SessionInstance, notificationCreate, this);
					}
					if (notificationCreate.ObjectType_Int == 250)
					{
						if (_fieldLead == null || _fieldLead.OID_Long == 0)
							_fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadColumn>(SessionInstance, notificationCreate, this);
					}
					// An existing lead whose OID is nonzero is never replaced here, even when the
					// notification carries a different type.
					if (notificationCreate.ObjectType_Int == 257)
					{
						if (_fieldLead == null || _fieldLead.OID_Long == 0)
							_fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadCorner>(SessionInstance, notificationCreate, this);
					}
					if (notificationCreate.ObjectType_Int == 251)
					{
						if (_fieldLead == null || _fieldLead.OID_Long == 0)
							_fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadPolygonCircle>(SessionInstance, notificationCreate, this);
					}
					if (notificationCreate.ObjectType_Int == 276)
					{
						if (_fieldLead == null || _fieldLead.OID_Long == 0)
							_fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadCenteringPin>(SessionInstance, notificationCreate, this);
					}
					// The remaining codes repeat the same fill-if-empty check, each with its own
					// lead class.
					if (notificationCreate.ObjectType_Int == 318)
					{
						if (_fieldLead == null || _fieldLead.OID_Long == 0)
							_fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadRectangle>(SessionInstance, notificationCreate, this);
					}
					if (notificationCreate.ObjectType_Int == 393)
					{
						if (_fieldLead == null || _fieldLead.OID_Long == 0)
							_fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadPinRectangle>(SessionInstance, notificationCreate, this);
					}
					if (notificationCreate.ObjectType_Int == 394)
					{
						if (_fieldLead == null || _fieldLead.OID_Long == 0)
							_fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadPinRound>(SessionInstance, notificationCreate, this);
					}
					// The break ends the Lead case whether or not any type code matched.
					break;
				}
				default:
				{
					// Association ids this grid does not handle go to the custom hook, so
					// partial-class code can handle further associations.
					OnCustomProcessCreateNotification(notificationCreate);
					break;
				}
			}

		}

		/// <summary>
		/// Handles a server notification that a sub-object was deleted, and returns true when this
		/// grid owned it.
		/// </summary>
		internal override Boolean ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// The list is asked first, and a true reply ends the method. The list is dereferenced
			// without a null check, so it must exist before delete notifications arrive.
			if (_fieldGroupGridsMissing.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;

			// With no lead there is nothing to compare, so control goes straight to the hook.
			if (_fieldLead != null)
			{
				// Only the lead's own OID is matched here; objects below the lead are not searched
				// by this method.
				if (_fieldLead.OID_Long == nDeleteSubObjectOid)
				{
					// When the grid has a named server parent, the lead is also removed from that
					// parent through RemoveSubObject.
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldLead);
					}
					// Clearing the field is the only change made to the grid; no rollback record
					// is created, so Undo cannot restore this lead.
					_fieldLead = null;
					return true;
				}
			}

			// Unmatched OIDs are passed to the hook, whose answer becomes the method's result.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies a batch of server property updates to this grid's backing fields.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are processed in their order in the notification, so for two packets
			// carrying the same property, the later one is processed after the earlier.
			foreach ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket data in notificationUpdate.Packets )
			{
				// Each packet carries its own version, which is handed to SetVersionAndUpdate
				// together with the field passed by ref, so the field is updated in place rather
				// than through the property setter.
				int nVersion = data.Version;

				// The property id arrives as an int and is cast to PropertyId; an id with no case
				// below goes to the default branch.
				switch ((PropertyId)data.PropertyId_Int)
				{
					case PropertyId.GroupGrid_Angle:
					{
						// NewValue is unboxed to the field's exact type; a packet carrying a
						// different boxed numeric type would throw InvalidCastException.
						SetVersionAndUpdate(PropertyId.GroupGrid_Angle, nVersion, ref _fieldAngle, (double)data.NewValue);
						break;
					}

					case PropertyId.GroupGrid_OffsetX:
					{
						// Writing through the ref field skips the setter, so no server call and no
						// rollback record are made for a server-side change.
						SetVersionAndUpdate(PropertyId.GroupGrid_OffsetX, nVersion, ref _fieldOffsetX, (double)data.NewValue);
						break;
					}

					case PropertyId.GroupGrid_OffsetY:
					{
						SetVersionAndUpdate(PropertyId.GroupGrid_OffsetY, nVersion, ref _fieldOffsetY, (double)data.NewValue);
						break;
					}

					case PropertyId.GroupGrid_GroupPitch:
					{
						// GroupPitch is updated from the packet directly, with no range check on
						// the client side.
						SetVersionAndUpdate(PropertyId.GroupGrid_GroupPitch, nVersion, ref _fieldGroupPitch, (double)data.NewValue);
						break;
					}

					case PropertyId.GroupGrid_Pitch:
					{
						SetVersionAndUpdate(PropertyId.GroupGrid_Pitch, nVersion, ref _fieldPitch, (double)data.NewValue);
						break;
					}

					case PropertyId.GroupGrid_PitchLimitError:
					{
						// The X limit and the Y limit arrive as separate packets and update
						// separate fields.
						SetVersionAndUpdate(PropertyId.GroupGrid_PitchLimitError, nVersion, ref _fieldPitchLimitError, (double)data.NewValue);
						break;
					}

					case PropertyId.GroupGrid_PitchLimitErrorY:
					{
						SetVersionAndUpdate(PropertyId.GroupGrid_PitchLimitErrorY, nVersion, ref _fieldPitchLimitErrorY, (double)data.NewValue);
						break;
					}

					case PropertyId.GroupGrid_SymetricalPitchLimits:
					{
						// The symmetry flag must arrive as a boxed bool for this unbox to succeed.
						SetVersionAndUpdate(PropertyId.GroupGrid_SymetricalPitchLimits, nVersion, ref _fieldSymetricalPitchLimits, (bool)data.NewValue);
						break;
					}

					case PropertyId.GroupGrid_Alignment:
					{
						// Alignment must arrive as a boxed int; other numeric types are not
						// converted.
						SetVersionAndUpdate(PropertyId.GroupGrid_Alignment, nVersion, ref _fieldAlignment, (int)data.NewValue);
						break;
					}

					case PropertyId.GroupGrid_LeadType:
					{
						// The lead type packet is unboxed straight to the enum and stored in the
						// field.
						SetVersionAndUpdate(PropertyId.GroupGrid_LeadType, nVersion, ref _fieldLeadType, (LeadType)data.NewValue);
						break;
					}

					case PropertyId.GroupGrid_OffsetZ:
					{
						// OffsetZ follows the same versioned in-place update as the other doubles.
						SetVersionAndUpdate(PropertyId.GroupGrid_OffsetZ, nVersion, ref _fieldOffsetZ, (double)data.NewValue);
						break;
					}

					// Packets for the Lead association and for the missing-grid list have no case
					// here, nor do unknown ids, so all of them go to
					// OnCustomProcessUpdateNotification.
					default:
					{
						OnCustomProcessUpdateNotification(data);
						break;
					}
				}
			}
		}

		#endregion
	}
}
