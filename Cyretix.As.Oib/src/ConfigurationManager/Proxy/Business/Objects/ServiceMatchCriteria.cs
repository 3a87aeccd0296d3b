/*
 * Holds a set of service search criteria in which each filter value is paired with a Check flag
 * that says whether the filter is active. Assigning a filter property also turns its flag on, so a
 * caller only needs to touch the flags to switch a filter off again or to turn one on without a
 * value. The SIPLACEPro object id is reached through an int property and a long property, and both
 * read and write the same field. GetHashCode folds every value and flag into one number, and
 * ToString lists only the active filters plus the search options, which are always shown.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
	public class ServiceMatchCriteria
	{
		private string _serviceName;
		public string ServiceName
		{
			get
			{
				return _serviceName;
			}
			// Any assignment, including null, sets CheckServiceName, so a null name becomes an
			// active criterion unless the flag is cleared afterwards.
			set
			{
				_serviceName = value;
				CheckServiceName = true;
			}
		}
		public bool CheckServiceName { get; set; }

		private string _serviceVersion;
		public string ServiceVersion
		{
			get
			{
				return _serviceVersion;
			}
			set
			{
				_serviceVersion = value;
				CheckServiceVersion = true;
			}
		}
		public bool CheckServiceVersion { get; set; }

		private string _product;
		public string Product
		{
			get
			{
				return _product;
			}
			set
			{
				_product = value;
				CheckProduct = true;
			}
		}
		public bool CheckProduct { get; set; }

		private bool _grouped;
		public bool Grouped
		{
			get
			{
				return _grouped;

			}
			set
			{
				_grouped = value;
				CheckGrouped = true;
			}
		}
		public bool CheckGrouped { get; set; }

		private string _endpoint;
		public string Endpoint
		{
			get
			{
				return _endpoint;
			}
			set
			{
				_endpoint = value;
				CheckEndpoint = true;
			}
		}
		public bool CheckEndpoint { get; set; }

		private string _healthCheckEndpoint;
		public string HealthCheckEndpoint
		{
			get
			{
				return _healthCheckEndpoint;
			}
			set
			{
				_healthCheckEndpoint = value;
				CheckHealthCheckEndpoint = true;
			}
		}
		public bool CheckHealthCheckEndpoint { get; set; }

		private string _siplaceProPath;
		public string SIPLACEProPath
		{
			get
			{
				return _siplaceProPath;
			}
			set
			{
				_siplaceProPath = value;
				CheckSIPLACEProPath = true;
			}
		}
		/// <summary>
		/// Setting this does not set any flag. It is only reported together with the path when
		/// CheckSIPLACEProPath is on.
		/// </summary>
		public string SIPLACEProObjectType { get; set; }

		public bool CheckSIPLACEProPath { get; set; }

		/// <summary>
		/// Shared store for both OID properties, so a write through either one is seen by the other
		/// and sets the same CheckSIPLACEProOID flag.
		/// </summary>
		private long _siplaceProOID;
		[Obsolete("Please use SIPLACEProOID_Long instead")]
		public int SIPLACEProOID
		{
			get
			{
				// Narrowing cast of the shared long, so only values within int range read back
				// unchanged here.
				return (int)_siplaceProOID;
			}
			set
			{
				_siplaceProOID = value;
				CheckSIPLACEProOID = true;
			}
		}

		public long SIPLACEProOID_Long
		{
			get
			{
				return _siplaceProOID;
			}
			set
			{
				_siplaceProOID = value;
				CheckSIPLACEProOID = true;
			}
		}
		/// <summary>
		/// Like SIPLACEProObjectType, this sets no flag. It appears in ToString under both the OID
		/// and the path checks.
		/// </summary>
		public string SIPLACEProDBId { get; set; }
		public bool CheckSIPLACEProOID { get; set; }

		public Dictionary<string, string> CustomProperties { get; set; }
		public bool CheckCustomProperties { get; set; }

		public bool DoNotReturnDefaultServices { get; set; }

		public int ConfigurationToStartWithSearching { get; set; }

		public bool SearchForEndpointSubstring { get; set; }

		public bool SearchForHealthCheckEndpointSubstring { get; set; }

		/// <summary>
		/// Adds each value's hash and each flag as 0 or 1. For example, ServiceName null with
		/// CheckServiceName true contributes 0 + 1. CustomProperties contributes the dictionary
		/// object's own hash, not a hash of its entries.
		/// </summary>
		public override int GetHashCode()
		{
			var hashCode =
					Math.Abs(
						(ServiceName == null ? 0 : ServiceName.GetHashCode()) + (CheckServiceName ? 1 : 0) +
						(ServiceVersion == null ? 0 : ServiceVersion.GetHashCode()) + (CheckServiceVersion ? 1 : 0) +
						(Product == null ? 0 : Product.GetHashCode()) + (CheckProduct ? 1 : 0) +
						(Grouped ? 1 : 0) + (CheckGrouped ? 1 : 0) +
						(Endpoint == null ? 0 : Endpoint.GetHashCode()) + (CheckEndpoint ? 1 : 0) +
						(HealthCheckEndpoint == null ? 0 : HealthCheckEndpoint.GetHashCode()) + (CheckHealthCheckEndpoint ? 1 : 0) +
						(SIPLACEProPath == null ? 0 : SIPLACEProPath.GetHashCode()) +
                        (SIPLACEProObjectType == null ? 0 : SIPLACEProObjectType.GetHashCode()) +
						(CheckSIPLACEProPath ? 1 : 0) +
						SIPLACEProOID_Long.GetHashCode() + (SIPLACEProDBId == null ? 0 : SIPLACEProDBId.GetHashCode()) + (CheckSIPLACEProOID ? 1 : 0) +
						(CustomProperties == null ? 0 : CustomProperties.GetHashCode()) +
						(CheckCustomProperties ? 1 : 0) +
						(DoNotReturnDefaultServices ? 1 : 0) +
						ConfigurationToStartWithSearching +
						(SearchForEndpointSubstring ? 1 : 0) +
						(SearchForHealthCheckEndpointSubstring ? 1 : 0)
					);

			return hashCode;
		}

		public override string ToString()
		{
			// Output starts with this prefix even when no criterion is active.
			var ret = new StringBuilder("ActiveCriteria: ");

			// Any exception thrown while formatting is swallowed, and the text built up to that
			// point is returned.
			try
			{
				if (CheckServiceName)
				{
					ret.AppendFormatSafe("ServiceName: {0}, ", ServiceName);
				}

				if (CheckServiceVersion)
				{
					ret.AppendFormatSafe("ServiceVersion: {0}, ", ServiceVersion);
				}

				if (CheckEndpoint)
				{
					ret.AppendFormatSafe("Endpoint: {0}, ", Endpoint);
				}

				if (CheckHealthCheckEndpoint)
				{
					ret.AppendFormatSafe("HealthCheckEndpoint: {0}, ", HealthCheckEndpoint);
				}

				if (CheckProduct)
				{
					ret.AppendFormatSafe("Product: {0}, ", Product);
				}

				if (CheckGrouped)
				{
					ret.AppendFormatSafe("Grouped: {0}, ", Grouped);
				}

				if (CheckCustomProperties)
				{
					// Unlike the other entries, this one adds no trailing separator, so the next
					// entry follows directly.
					ret.AppendFormatSafe("CustomProperties: {0}", CustomProperties.Log());
				}

				if (CheckSIPLACEProOID)
				{
					ret.AppendFormatSafe("SIPLACEProDBId: {0}, {1}, ", _siplaceProOID, SIPLACEProDBId);
				}

				if (CheckSIPLACEProPath)
				{
					ret.AppendFormatSafe("SIPLACEPro Details: {0}, {1}, {2}, ", SIPLACEProObjectType, SIPLACEProPath, SIPLACEProDBId);
				}

				// The four search options below are written whatever the Check flags are.
				ret.AppendFormatSafe("DoNotReturnDefaultServices: {0}, ", DoNotReturnDefaultServices);
				ret.AppendFormatSafe("ConfigurationToStartWithSearching: {0}, ", ConfigurationToStartWithSearching);
				ret.AppendFormatSafe("SearchForEndpointSubstring: {0}, ", SearchForEndpointSubstring);
				ret.AppendFormatSafe("SearchForHealthCheckEndpointSubstring: {0}", SearchForHealthCheckEndpointSubstring);
			}
			catch
			{

			}
			return ret.ToString();
		}
	}
}
