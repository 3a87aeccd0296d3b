/*
 * Error categories for the component model: parameter, not implemented, string length, three range
 * kinds, database and read-only access.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types
{
    public enum ComponentModelError
    {
	    InvalidParameter, 
	    NotImplemented, 
	    StringLength, 
	    Range, 
	    RangeMin, 
	    RangeMax, 
	    DatabaseError, 
	    ReadOnlyAccess 
	}
}
