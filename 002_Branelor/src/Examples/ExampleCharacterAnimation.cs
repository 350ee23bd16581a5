/*
 * Entry point whose InitApi only runs the base setup, adding nothing.
 */
using UnityEngine;

namespace Branelor.Examples
{
    public class ExampleCharacterAnimation : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();
        }
    }
}
