/*
 * Entry point that runs only the base initialization, with no code of its own.
 */
using Branelor.UI;

namespace Branelor.Examples
{
    public class SceneSelect : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();
        }

    }
}
