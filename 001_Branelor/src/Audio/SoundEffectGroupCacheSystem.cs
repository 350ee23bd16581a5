/*
 * Declares a sound-effect cache type that adds no members to StringGroupItemCacheSystem.
 */
namespace Branelor.Audio
{
	public class SoundEffectGroupCacheSystem : StringGroupItemCacheSystem
	{
	}
}
