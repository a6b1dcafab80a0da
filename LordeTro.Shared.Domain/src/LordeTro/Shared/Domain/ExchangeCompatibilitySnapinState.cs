namespace LordeTro.Shared.Domain
{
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
