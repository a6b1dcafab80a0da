namespace LordeTro.Shared.Domain.Interfaces {
	public interface IObjectSearchResult
    {
        string Id { get; set; }
		string DisplayName { get; set; } 
		/// <summary>
		/// Type uses ObjectClasses, so an unset value is Unknown (0).
		/// </summary>
		ObjectClasses Type { get; set; }
		string AdditionalDisplayInfo { get; set; }
    }
}
