/*
 * Callback type that receives the EventPoll that was added.
 */
using Branelor.Events;

namespace Branelor.Lorvafen
{
    public delegate void OnPollEventAdded(EventPoll pollEvent);
}
