/*
 * Turns the screen filter effect on or off with one flag.
 */
namespace Branelor.Rendering
{
    public interface IScreenFilterSystem : IBaseSystem
    {
        void Apply(bool apply);
    }
}
