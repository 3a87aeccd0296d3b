/*
 * Turns a service import response into a read-only summary: the import type, one ImportJsonResult
 * per returned entry, and a ToString for logging.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using DcImportJsonResponse = Cyretix.As.Oib.UserManagement.Proxy.References.ImportJsonResponse;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class ImportJsonResponse
    {
        public ImportJsonResponse()
        {
               
        }

        internal ImportJsonResponse(DcImportJsonResponse response)
        {
            // The numeric import type is cast straight to ImportJsonType. A null result list
            // leaves ImportJsonResults empty rather than null.
            ImportType = (ImportJsonType) response.ImportType;

            if (response.ImportJsonResults != null)
            {
                foreach (var importResults in response.ImportJsonResults)
                {
                    ImportJsonResults.Add(new ImportJsonResult(importResults));
                }    
            }
                
        }

        public List<ImportJsonResult> ImportJsonResults { get; } = new List<ImportJsonResult>();

        public ImportJsonType ImportType { get; }

        public override string ToString()
        {
            var sb = new StringBuilder();

            // Any exception while formatting is swallowed, so ToString returns whatever text was
            // built before it.
            try
            {
                sb.AppendFormatSafe("ImportType: {0}", ImportType);

                sb.AppendFormatSafe(", ImportJsonResults: {0}", ImportJsonResults.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
