/*
 * Copies one entry of a service import result into a read-only object and formats it as a single
 * line for logs.
 */
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using DcImportJsonResult = Cyretix.As.Oib.UserManagement.Proxy.References.ImportJsonResult;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class ImportJsonResult
    {
        public ImportJsonResult()
        {
               
        }

        internal ImportJsonResult(DcImportJsonResult dcResult)
        {
            FailureDescription = dcResult.FailureDescription;
            // Numeric fields from the record are cast directly to OperationType and EntityType.
            OperationType = (OperationType) dcResult.OperationType;
            EntityType = (EntityType) dcResult.EntityTypeInt;
            Value = dcResult.Value;
            Succeeded = dcResult.Succeeded;
        }

        public string FailureDescription { get; }

        public OperationType OperationType { get; }

        public EntityType EntityType { get; }

        public string Value { get; }

        public bool Succeeded { get; }

        public override string ToString()
        {
            var sb = new StringBuilder();

            // Formatting errors are swallowed and the partial text is returned.
            try
            {
                sb.AppendFormatSafe("EntityType: {0}", EntityType);

                sb.AppendFormatSafe(", OperationType: {0}", OperationType);

                sb.AppendFormatSafe(", Value: {0}", Value);

                sb.AppendFormatSafe(", Succeeded: {0}", Succeeded);

                // The failure text is shown only for failed entries. For example, a succeeded
                // entry ends at "Succeeded: True" even when FailureDescription holds text.
                if (!Succeeded)
                {
                    sb.AppendFormatSafe(", FailureDescription: {0}", FailureDescription);
                }
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
