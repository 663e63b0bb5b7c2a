/*
 * TinyMessenger message carrying a CycleEventType, sent from the app object.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Core.Messaging.Messages
{
    public class AppLifeCycleMessage: GenericTinyMessage<CycleEventType>
    {
        public AppLifeCycleMessage(object app, CycleEventType eventType) : base(app, eventType)
        {
        }
    }
}
