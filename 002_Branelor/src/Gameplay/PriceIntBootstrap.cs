/*
 * Binds PriceInt to the generic EntityDataBootstrap and adds no behavior of its own.
 */
using UnityEngine;

namespace Branelor.Gameplay
{
    [AddComponentMenu("")]
    public class PriceIntBootstrap : EntityDataBootstrap<PriceInt>
    {

    }
}
