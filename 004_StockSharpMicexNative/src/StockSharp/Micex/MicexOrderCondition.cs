namespace StockSharp.Micex
{
	using System;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	using Ecng.Collections;
	using Ecng.Serialization;

	using StockSharp.Localization;
	using StockSharp.Messages;

	/// <summary>
	/// Необходимые дополнительные условия при условие заявки.
	/// </summary>
	[Serializable]
	[DataContract]
	[DisplayNameLoc(LocalizedStrings.Str2264Key, "Micex")]
	public class MicexOrderCondition : OrderCondition
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MicexOrderCondition"/>.
		/// </summary>
		public MicexOrderCondition()
		{
		}

		/// <summary>
		/// Возможные ограничения на время заявки.
		/// </summary>
		[DataMember]
		[CategoryLoc(LocalizedStrings.Str225Key)]
		[DisplayNameLoc(LocalizedStrings.Str3400Key)]
		[DescriptionLoc(LocalizedStrings.Str3401Key)]
		public DateTime? ActivationTime
		{
			// Stored in the shared Parameters dictionary under this key. When the key is absent it
			// reads back as null, so an unset condition means no activation time.
			get { return (DateTime?)Parameters.TryGetValue("ActivationTime"); }
			set { Parameters["ActivationTime"] = value; }
		}

		/// <summary>
		/// Активировать заявку во время клиринга.
		/// </summary>
		[DataMember]
		[CategoryLoc(LocalizedStrings.Str225Key)]
		[DisplayNameLoc(LocalizedStrings.Str3402Key)]
		[DescriptionLoc(LocalizedStrings.Str3403Key)]
		public bool? ActivateAtClose
		{
			get { return (bool?)Parameters.TryGetValue("ActivateAtClose"); }
			// Assigning null keeps the key with a null value rather than removing it. The getter
			// returns null either way.
			set { Parameters["ActivateAtClose"] = value; }
		}
	}
}
