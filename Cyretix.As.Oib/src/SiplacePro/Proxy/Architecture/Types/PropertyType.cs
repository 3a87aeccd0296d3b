/*
 * Kind of model property: Undefined (0), then primitive, aggregate, composite, coupler, reference,
 * union or collection.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types
{
    public enum PropertyType
    {
	    Undefined,
	    Primitive,
	    Aggregate,
	    Composite,
	    Coupler,
	    Reference,
	    Union,
	    Collection
	}
}
