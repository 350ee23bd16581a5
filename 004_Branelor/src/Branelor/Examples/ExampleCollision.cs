/*
 * Entry point that runs only the base initialization, with no code of its own.
 */
using UnityEngine;

namespace Branelor.Examples
{
    public class ExampleCollision : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();
        }
    }
}
