using System;

namespace Taldetec.Api.Data {
	/// <summary>
	/// Represents class with methods and other class definitions that allows data exchange.
	/// </summary>
	public class DataExchange {
		/// <summary>
		/// Represents not defined numeric int value.
		/// </summary>
		public const int NotDefinedInt = Int32.MinValue;

		/// <summary>
		/// Represents any possible numeric int value.
		/// </summary>
		public const int AnyInt = Int32.MinValue+1;

		/// <summary>
		/// Represents not defined numeric double value.
		/// </summary>
		public const double NotDefinedDouble = -2E+31;

		/// <summary>
		/// Represents not defined date value.
		/// </summary>
		public static readonly DateTime NotDefinedDate = new DateTime(1900, 1, 1);

		/// <summary>
		/// Represents not defined time value.
		/// </summary>
		public static readonly TimeOfDay NotDefinedTime = TimeOfDay.ErrorTime;
	}
}
