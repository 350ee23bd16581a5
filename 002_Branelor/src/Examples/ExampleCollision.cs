/*
 * Entry point that only runs the base API initialization.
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
