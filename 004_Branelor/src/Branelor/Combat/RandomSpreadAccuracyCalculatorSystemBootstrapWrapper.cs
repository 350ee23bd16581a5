/*
 * Menu-only subclass exposing RandomSpreadAccuracyCalculatorSystemBootstrap in the editor's Add
 * Component menu, inheriting everything.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Random Spread Accuracy Calculator System")]
    public class RandomSpreadAccuracyCalculatorSystemBootstrapWrapper : RandomSpreadAccuracyCalculatorSystemBootstrap {
    }
}
