using System.Runtime.Serialization;
using System;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.DisplayService.Contracts.Data
{
	using Contracts;
	[DataContract(Name = "SubAnswer", Namespace = "http://www.siplace.com/OIB/2012/05/DisplayService/Contracts/Data")]
	public class SubAnswer
	{
		[DataMember]
		public string SubAnswerText;

		[DataMember]
		public string SubAnswerID;

		/// <summary>
		/// Indicates whether the user can edit the suban answer text or not. If not the text is greyed out.
		/// </summary>
		///  <value>
		/// 
		///		True: Editable field
		///		False: Not editable field
		///		
		///	</value>
		[DataMember(Order=1)]
		public bool TextEditable;
		
		public SubAnswer(string subanswer) : this(subanswer, Guid.NewGuid())
		{ }

		/// <summary>
		/// An empty Guid is replaced by a fresh one, so SubAnswerID is never empty after
		/// construction; with the one-argument constructor every sub-answer gets a new random id.
		/// </summary>
		public SubAnswer(string subanswer, Guid subanswerID)
		{
			SubAnswerText = subanswer;

			if (subanswerID == Guid.Empty)
			{
				subanswerID = Guid.NewGuid();
			}
			SubAnswerID = subanswerID.ToString();
		}

		/// <summary>
		/// Same lenient parse as Message.Guid: a missing or malformed SubAnswerID reads as
		/// Guid.Empty.
		/// </summary>
		public Guid Guid
		{
			get
			{
				if (!String.IsNullOrEmpty(SubAnswerID))
				{
					try
					{
						return new Guid(SubAnswerID);
					}
					catch
					{ }
				}

				//Couldn't convert to guid --> return empty guid
				return Guid.Empty;
			}
			set { SubAnswerID = value.ToString(); }
		}

		public override String ToString()
		{
			var sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("SubAnswerText: '{0}',", SubAnswerText);
				sb.AppendFormatSafe(" SubAnswerID: '{0}',", SubAnswerID);
				sb.AppendFormatSafe(" TextEditable: '{0}',", TextEditable);
			}
			catch { }
			return sb.ToString();
		}
	}
}
