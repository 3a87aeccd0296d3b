/*
 * Converts exceptions into WCF typed faults for user-management calls, and reads those faults back
 * by walking their detail XML. The two Create methods wrap a message, an error code and an
 * optional inner exception into a FaultException whose FaultCode name is the error code's text.
 * The two Get methods recover the code and extended message from a received FaultException,
 * returning null when there is no detail or it is the other fault type. A separate static class
 * loads the embedded user-management XSD on first use and caches it.
 */
using System;
using System.Xml;
using Cyretix.As.Oib.UserManagement.Common;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.IO;
using System.ServiceModel.Dispatcher;
using Cyretix.As.Oib.Common.Proxy.Logging;


namespace Cyretix.As.Oib.UserManagement.Common.Utilities
{
	public class UserManagementFaultHelper
	{
		public static FaultException<UserManagementAuthenticationFault> CreateUMAuthenticationFault(string message, AuthenticationResult faultcode, Exception ex)
		{
			var fault = new UserManagementAuthenticationFault();
			// With no inner exception the extended message is empty and the reason ends in a bare
			// arrow, e.g. "Login failed->".
			fault.ExtendedMessage = (ex != null) ? ex.ToString() : "";
			fault.ErrorCode = faultcode;
			return new FaultException<UserManagementAuthenticationFault>(fault, message + "->" + ((ex != null) ? ex.Message : null), new FaultCode(fault.ErrorCode.ToString()));
		}

		public static FaultException<UserManagementFault> CreateUMFault(string message, int faultcode, Exception ex)
		{
			// An inner exception that is already a user-management fault is returned as is, so
			// rethrowing through several layers does not nest wrappers; message and faultcode are
			// then ignored.
			var existingFault = ex as FaultException<UserManagementFault>;
			if (existingFault != null)
			{
				return existingFault;
			}

			var fault = new UserManagementFault();
			// Without an inner exception the message doubles as the extended message, and the
			// reason carries no "->" suffix.
			if (ex == null)
			{
				fault.ExtendedMessage = message;
				fault.ErrorCode = faultcode;
				return new FaultException<UserManagementFault>(fault, message, new FaultCode(fault.ErrorCode.ToString()));
			}

			fault.ExtendedMessage = ex.ToString();
			fault.ErrorCode = faultcode;
			return new FaultException<UserManagementFault>(fault, message + "->" + ex.Message, new FaultCode(fault.ErrorCode.ToString()));
		}

		public static UserManagementAuthenticationFault GetUserManagemenAuthenticationFault(FaultException fe)
		{
			MessageFault mf = fe.CreateMessageFault();
			if (mf.HasDetail)
			{
				string errorCodeString = string.Empty;
				string extendedMessage = string.Empty;
				var reader = mf.GetReaderAtDetailContents();
				// Name is the qualified element name, so a prefixed detail element does not match
				// and the method returns null.
				if (reader.Name == "UserManagementAuthenticationFault")
				{
					// The two checks are separate ifs, not else-if: ReadNode consumes the
					// ErrorCode element and leaves the reader on the next one, so an
					// ExtendedMessage right after it is read in the same pass before Read moves
					// on.
					while (!reader.EOF)
					{
						if (reader.LocalName == "ErrorCode")
						{
							var literalData = new XmlDocument().ReadNode(reader);
							if (literalData != null) errorCodeString = literalData.ChildNodes[0].Value;
						}
						if (reader.LocalName == "ExtendedMessage")
						{
							var literalData = new XmlDocument().ReadNode(reader);
							// A self-closing ExtendedMessage has no child node; the
							// null-conditional then gives an empty string.
							if (literalData != null) extendedMessage = literalData.ChildNodes[0]?.Value ?? string.Empty;
						}
						reader.Read();
					}

					var ec = (AuthenticationResult) Enum.Parse(typeof (AuthenticationResult), errorCodeString);
					return new UserManagementAuthenticationFault
					{
						ErrorCode = ec,
						ExtendedMessage = extendedMessage,
					};
				}
			}
			return null;
		}

		public static UserManagementFault GetUserManagemenFault(FaultException fe)
		{
			MessageFault mf = fe.CreateMessageFault();
			if (mf.HasDetail)
			{
				string errorCodeString = string.Empty;
				string extendedMessage = string.Empty;
				var reader = mf.GetReaderAtDetailContents();
				if (reader.Name == "UserManagementFault")
				{
					while (!reader.EOF)
					{
						if (reader.LocalName == "ErrorCode")
						{
							var literalData = new XmlDocument().ReadNode(reader);
							if (literalData != null) errorCodeString = literalData.ChildNodes[0].Value;
						}
						if (reader.LocalName == "ExtendedMessage")
						{
							var literalData = new XmlDocument().ReadNode(reader);
							if (literalData != null) extendedMessage = literalData.ChildNodes[0].Value;
						}
						reader.Read();
					}


					return new UserManagementFault
					{
						ErrorCode = Convert.ToInt32(errorCodeString),
						ExtendedMessage = extendedMessage,
					};
				}
			}
			return null;
		}
	}

	public static class UserManagerXMLSchema
	{
		
		private static string s_schemaString;
		public static string SchemaString
		{
			get
			{
				// A missing resource leaves the field null, so the load is tried again on the next
				// access, while an exception caches an empty string for good.
				if (s_schemaString == null)
				{
					try
					{
						var cyretix = typeof (UserManagerXMLSchema).Assembly ;
						var resourceName = "Cyretix.As.Oib.UserManagement.Common.UserManagement.xsd" ;
						using (Stream resourceStream = cyretix.GetManifestResourceStream(resourceName))
						{
							if (resourceStream != null)
							{
								using (var sr = new StreamReader(resourceStream))
								{
									s_schemaString = sr.ReadToEnd();
								}
							}
						}
						Logger.DoLog(s_schemaString);
						s_schemaString = s_schemaString?.Trim();
					}
					catch (Exception ex)
					{
						Logger.DoLog("SchemaString getter", ex);
						s_schemaString = string.Empty;
					}
				}
				return s_schemaString;
			}
		}
	}
}
