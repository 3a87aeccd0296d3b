/*
 * One packaging unit result: an integer result state, the unit concerned and its messages.
 */
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    public class PackagingUnitResult
    {
        public int ResultState { get; set; }

        public PackagingUnit PackagingUnit { get; set; }

        public List<PackagingUnitResultMessage> Messages { get; set; }
    }
}
