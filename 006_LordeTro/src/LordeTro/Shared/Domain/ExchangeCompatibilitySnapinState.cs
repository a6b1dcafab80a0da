namespace LordeTro.Shared.Domain
{
	/// <summary>
	/// Uninitialized is the first member, so it is the default (0) value.
	/// </summary>
	public enum ExchangeCompatibilitySnapinState
	{
		/// <summary>
		/// The Exchange Compatibility Snapin has not yet been initialized.
		/// </summary>
		Uninitialized,

		/// <summary>
		/// The Exchange Compatibility Snapin has been initialized.
		/// </summary>
		Initialized,

		/// <summary>
		/// The Exchange Compatibility Snapin failed initialization.
		/// </summary>
		Failed,

		/// <summary>
		/// The Exchange Compatibility Snapin is not installed.
		/// </summary>
		Absent
	}
}
