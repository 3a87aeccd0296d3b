/*
 * A tape feeder type with an integer code and its list of fixed reserves, which starts empty and
 * cannot be replaced.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class TapeFeederType : ObjectBase
    {
		public int Code { get; set; }

        #region public properties
        public List<TapeFixedReserve> TapeFixedReserves
        {
            get;
        } = new List<TapeFixedReserve>();
		#endregion
	}
}
