/*
 * One search hit: its Id, DisplayName, ObjectClasses Type and extra display text.
 */
namespace LordeTro.Shared.Domain.Interfaces {
	public interface IObjectSearchResult
    {
        string Id { get; set; }
		string DisplayName { get; set; } 
		ObjectClasses Type { get; set; }
		string AdditionalDisplayInfo { get; set; }
    }
}
