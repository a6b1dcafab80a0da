using LordeTro.Shared.Domain.Interfaces;

namespace LordeTro.Shared.Domain.Models.ObjectSearchers
{
	/// <summary>
	/// Builds the results of the searchers.
	/// </summary>
	public static class ObjectBuilder
	{
		public static IObjectSearchResult ForSearcher(ObjectClasses objectType, string displayName, string id, string additionalDisplayInfo)
		{
			return new ObjectSearchResult(objectType, id, displayName, additionalDisplayInfo);
		}
	}
}
