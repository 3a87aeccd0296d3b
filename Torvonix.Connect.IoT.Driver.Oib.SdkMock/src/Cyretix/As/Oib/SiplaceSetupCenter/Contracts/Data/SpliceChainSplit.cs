/*
 * Pairs the split-off packaging unit with the remaining one from a splice chain split.
 */
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class SpliceChainSplit
	{
        public PackagingUnit Split;
        public PackagingUnit Remaining;
    }
}
