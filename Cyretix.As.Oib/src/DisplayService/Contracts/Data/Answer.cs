using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Data
{
	#region class Answer

	[ DataContract( Name = "Answer", Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriData ) ]
	public class Answer
	{
		[ DataMember ]
		public string AnswerText;

		[ DataMember ]
		public string AnswerID;

		/// <summary>
		/// Allow sub-answers as context information for an Answer.
		/// They have to be defined earlier and can be used by an index of the field.
		/// </summary>
		[ DataMember ][Obsolete("Please use SubAnswersNew instead")]
		public List< string > SubAnswers = new List< string >();

		[ DataMember( Order = 1 ) ]
		public List< SubAnswer > SubAnswersNew = new List< SubAnswer >();

		/// <summary>
		/// Allow a set of sub answers that can be defined for an answer.
		/// </summary>
		/// <param name="answer">Display text of the answer.</param>
		/// <param name="subanswers">List of subanswers.</param>
		[Obsolete("Please use constructor Answer(string answer, List<SubAnswer> subanswers) instead.")]
		public Answer( string answer, List< string > subanswers )
		{
			this.AnswerText = answer;
			// A null subanswers list throws NullReferenceException in the loop below. This
			// overload has no null check.
			this.SubAnswers = subanswers;
			this.AnswerID = Guid.NewGuid().ToString();

			foreach ( string subanswer in subanswers )
				SubAnswersNew.Add( new SubAnswer( subanswer ) );
		}


		/// <summary>
		/// Same as <see cref="Answer( string answer, List{ string} subanswers )"/>, just with a set, user defined ID
		/// </summary>
		/// <param name="answer">Display text of the answer.</param>
		/// <param name="subanswers">List of subanswers.</param>
		/// <param name="answerID">Uniquie ID for this answer</param>
		[ Obsolete( "Please use constructor Answer(string answer, List<SubAnswer> subanswers, Guid answerID) instead." ) ]
		public Answer( string answer, List< string > subanswers, Guid answerID )
		{
			this.AnswerText = answer;
			// Guid.Empty is treated as "no ID" and replaced with a new Guid, so AnswerID is never
			// the empty Guid.
			if ( answerID == Guid.Empty )
				answerID = Guid.NewGuid();
			this.SubAnswers = subanswers;
			foreach ( string subanswer in subanswers )
				SubAnswersNew.Add( new SubAnswer( subanswer ) );
			this.AnswerID = answerID.ToString();
		}


		public Answer( string answer )
			: this( answer, new List<SubAnswer>(), Guid.NewGuid() )
		{
		}

		public Answer( string answer, Guid answerID )
			: this( answer, new List<SubAnswer>(), answerID )
		{
		}

		public Answer( string answer, List<SubAnswer> subanswers )
			: this( answer, subanswers, Guid.NewGuid() )
		{
		}

		public Answer( string answer, List<SubAnswer> subanswers, Guid answerID )
		{
			AnswerText = answer;
			if ( answerID == Guid.Empty )
				answerID = Guid.NewGuid();
			// With null subanswers, both lists keep their empty initializers.
			if (subanswers!=null)
			{
				// The caller's list is stored by reference, not copied.
				this.SubAnswersNew = subanswers;
				foreach ( SubAnswer subanswer in subanswers )
					SubAnswers.Add( subanswer.SubAnswerText );
			}
			AnswerID = answerID.ToString();
		}

		/// <summary>
		/// AnswerID as a Guid.
		/// </summary>
		public Guid Guid
		{
			get
			{
				// Returns Guid.Empty when AnswerID is null, empty or not a valid Guid, and never
				// throws.
				if ( ! string.IsNullOrEmpty( this.AnswerID ) )
				{
					try
					{
						return new Guid( this.AnswerID );
					}
					catch
					{
					}
				}
				return Guid.Empty;
			}
			set { this.AnswerID = value.ToString(); }
		}
		

		#region override ToString

		public override string ToString()
		{
			var sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe( "AnswerText: '{0}',", AnswerText );
				// Falls back to the obsolete list only when SubAnswersNew is null, which can
				// happen after deserialization.
				if ( SubAnswersNew != null )
					sb.AppendFormatSafe( " SubAnswersNew: '{0}',", SubAnswersNew.Log() );
				else
					sb.AppendFormatSafe( " SubAnswers: '{0}'," ,SubAnswers.Log());
				sb.AppendFormatSafe( " AnswerID: '{0}'," , AnswerID);

			}
			catch
			{
			}
			return sb.ToString();
		}

		#endregion
	}

	#endregion
}
