namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;

	using StockSharp.Localization;

	/// <summary>
	/// Error on operations with MICEX Native API.
	/// </summary>
	public class ApiException : ApplicationException
	{
		private ApiErrorCodes _errorCode;

		/// <summary>
		/// Internal, so only code in this assembly can construct it. The message combines the error
		/// code and the operation name.
		/// </summary>
		internal ApiException(ApiErrorCodes e, string op)
			: base(LocalizedStrings.Str3435Params.Put(e, op))
		{
			ErrorCode = e;
		}

		/// <summary>
		/// The error code, returned by the native API method.
		/// </summary>
		public ApiErrorCodes ErrorCode
		{
			get { return _errorCode; }
			set { _errorCode = value; }
		}
	}
}
