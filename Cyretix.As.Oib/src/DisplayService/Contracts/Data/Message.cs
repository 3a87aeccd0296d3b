namespace Cyretix.As.Oib.DisplayService.Contracts.Data
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using Common.Utilities;
	using System.ComponentModel;
	using Cyretix.As.Oib.DisplayService.Contracts.Data.Types;

	/// <summary>
	/// A message, which is already prepared for a display, must be handled by display service.
	/// </summary>
	[DataContract(Name = "Message", Namespace = "http://www.siplace.com/OIB/2012/05/DisplayService/Contracts/Data")]
	public class Message
	{
		#region DataMembers

		[DataMember]
		public ClientRegistration ClientRegistration;

		[DataMember]
		public String MessageText;

		[DataMember]
		public String ExtendedDescription;

		/// <summary>
		/// Hides the asterisk for an empty extended description. 
		/// </summary>
		[DataMember]
		[DefaultValueAttribute(false)]		
		public Boolean ExtendedDescriptionDefault = false;

		[DataMember]
		public Types.AcknowledgementType AcknowledgementType;

		/// <summary>
		/// Initializers like this one run only on construction; DataContract deserialization skips
		/// them, so a sender that omits the member yields false, not true.
		/// </summary>
		[DataMember]
		[DefaultValueAttribute(true)]
		public Boolean CallbackRequested = true;

		/// <summary>
		/// Gets or sets the priority of the message. Default value is Int32.MinValue.
		/// </summary>
		[DataMember]
		[DefaultValueAttribute(Int32.MinValue)]
		public Int32 Priority = Int32.MinValue;

		/// <summary>
		/// Gets or sets the severity level of the message. Default value is SeverityLevel.Undefined.
		/// </summary>
		[DataMember]
		[DefaultValueAttribute(SeverityLevel.Undefined)]
		public SeverityLevel SeverityLevel = SeverityLevel.Undefined;

		[DataMember]
		public DateTime CreationTimeUTC;

		[DataMember]
		public String MessageGUID;

		/// <summary>
		/// Also not run on deserialization, so a received message without Answers has a null list.
		/// </summary>
		[DataMember]
		public List<Answer> Answers = new List<Answer>();

		/// <summary>
		/// Index of the default answer.
		/// </summary>
		[DataMember(Order=1)]
		public Int32 DefaultAnswerIndex;

		#endregion DataMembers

		/// <summary>
		/// Reads MessageGUID leniently: null, empty or unparsable text gives Guid.Empty instead of
		/// throwing, so callers must treat Guid.Empty as "no id". The setter always writes the
		/// standard hyphenated form.
		/// </summary>
		public Guid Guid
		{
			get
			{
				if (!String.IsNullOrEmpty(MessageGUID))
				{
					try
					{
						return new Guid(MessageGUID);
					}
					catch
					{ }
				}

				//Couldn't convert to guid --> return empty guid
				return Guid.Empty;
			}
			set { MessageGUID = value.ToString(); }
		}

		/// <summary>
		/// Builds a log line; any failure while formatting is swallowed and the text built so far
		/// is returned, so logging never throws.
		/// </summary>
		public override String ToString()
		{
			var sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("ClientRegistration: '{0}',", ClientRegistration);
				sb.AppendFormatSafe(" MessageText: '{0}',", MessageText);
				sb.AppendFormatSafe(" ExtendedDescription: '{0}',", ExtendedDescription);
				sb.AppendFormatSafe(" ExtendedDescriptionDefault: '{0}',", ExtendedDescriptionDefault);
				sb.AppendFormatSafe(" AcknoledgementType: '{0}',", AcknowledgementType);
				sb.AppendFormatSafe(" CallbackRequested: '{0}',", CallbackRequested);
				sb.AppendFormatSafe(" Priority: '{0}',", Priority);
				sb.AppendFormatSafe(" SeverityLevel: '{0}'", SeverityLevel);
				sb.AppendFormatSafe(" CreationTimeUTC: '{0}'", CreationTimeUTC);
				sb.AppendFormatSafe(" MessageGUID: '{0}'", MessageGUID);
				// Answers is dereferenced here; a null list after deserialization throws, and the
				// catch cuts the output off from this point on.
				sb.AppendFormatSafe(" Answers: '{0}'", Answers.Log());
				sb.AppendFormatSafe(" DefaultAnswerIndex: '{0}'", DefaultAnswerIndex);
			}
			catch { }
			return sb.ToString();
		}
	}
}
