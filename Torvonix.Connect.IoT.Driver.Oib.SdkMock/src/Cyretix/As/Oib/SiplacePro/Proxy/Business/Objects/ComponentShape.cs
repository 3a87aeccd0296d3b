/*
 * Component shape object that adds no members to ObjectBase and has only an empty parameterless
 * constructor.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public class ComponentShape : ObjectBase
	{
		#region Constructors

        /// <summary>
        /// Defaultconstructors for Reflection
        /// </summary>
        public ComponentShape()
        {
        }
        #endregion
	}
}
