/*
 * Pass-through hooks run after each server call: each returns its proxy result unchanged, so
 * PopulateRules and GetMatchedComponentShapeName return exactly what the server sent, null
 * included.
 */
using System.ComponentModel.Design;
using System.ServiceModel;
using System.Net.Sockets;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
public sealed partial class CadImportMappingRule
{
		#region Business Rules

		private bool OnPopulateRulesBusinessRuleCheck(bool ret)
		{
			return ret;
		}
		private string OnGetMatchedComponentShapeNameBusinessRuleCheck(string proxyReturn, string strValueToCompareForMatch)
		{
			return proxyReturn;
		}

		#endregion Business Rules
}
}
