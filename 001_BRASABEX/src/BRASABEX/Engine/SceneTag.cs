/*
 * Collects string constants for tag names such as Untagged, so callers share one spelling of each.
 */
namespace BRASABEX.Engine
{
	public class SceneTag
	{
		public const string UnTag = "Untagged";
		public const string IgnoreObj = "IgnoreObj";
		public const string More_Important = "More_Important";
		public const string Most_Important = "Most_Important";
		public const string KeyScene = "KeyScene";
	}
}
