/*
 * Delegate type for callbacks that receive a system instance.
 */
namespace Branelor
{
	public delegate void InjectSystemDelegate(IBaseSystem system);
}
