/*
 * Holds the error and the security of a failed market-data subscription, plus a free-form
 * extension dictionary, and raises a property-change notification whenever any of the three is
 * assigned.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Ecng.Common;
using Ecng.ComponentModel;
using Ecng.Serialization;

using StockSharp.BusinessEntities;
using StockSharp.Logging;

using QuickFix;
#endregion

namespace StockSharp.Quik
{
	/// <summary>
	/// Data on the failed subscriptions to market data.
	/// </summary>
	public class QuotesFail : NotifiableObject, IExtendableEntity
	{
		private Exception _error;

		/// <summary>
		/// The error details.
		/// </summary>
		[InnerSchemaAttribute]
		public Exception Error
		{
			get { return _error; }
			set
			{
				_error = value;
				// Raised on every assignment, even when the new value equals the old one, so bound
				// views refresh after each set.
				NotifyPropertyChanged("Error");
			}
		}

		/// <summary>
		/// Starts null and is never created in this class, so callers must assign a dictionary
		/// before adding entries.
		/// </summary>
		private IDictionary<object, object> _extensionInfo;

		/// <summary>
		/// Extended info.
		/// </summary>
		[XmlIgnore]
		public IDictionary<object, object> ExtensionInfo
		{
			get { return _extensionInfo; }
			set
			{
				_extensionInfo = value;
				NotifyPropertyChanged("ExtensionInfo");
			}
		}

		private Security _security;

		/// <summary>
		/// Security.
		/// </summary>
		[InnerSchemaAttribute]
		public Security Security
		{
			get { return _security; }
			set
			{
				_security = value;
				NotifyPropertyChanged("Security");
			}
		}
	}
}
