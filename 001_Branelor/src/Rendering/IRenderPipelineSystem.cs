/*
 * Switches the active renderer by integer index and exposes the current one.
 */
namespace Branelor.Rendering
{
    public interface IRenderPipelineSystem : IBaseSystem
    {
        int renderer { get; }
        void SetRenderer(int index);
    }
}
