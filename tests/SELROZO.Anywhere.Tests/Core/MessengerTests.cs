using SELROZO.Anywhere.Core.Messaging;
using SELROZO.Anywhere.Core.Messaging.Messages;
using TinyMessenger;

namespace SELROZO.Anywhere.Tests.Core;

public class MessengerTests
{
    [Fact]
    public async Task A_subscriber_gets_its_message_type_until_it_unsubscribes_or_disposes_its_token()
    {
        var hub = new TinyMessengerHub();
        var lifeCycle = new List<CycleEventType>();
        var refreshes = 0;
        var lifeCycleToken = hub.Subscribe<AppLifeCycleMessage>(m => lifeCycle.Add(m.Content));
        var refreshToken = hub.Subscribe<FlyoutRefreshMessage>(_ => refreshes++);

        hub.Publish(new AppLifeCycleMessage(this, CycleEventType.OnSleep));
        await hub.PublishAsync(new AppLifeCycleMessage(this, CycleEventType.OnResume));
        hub.Unsubscribe<AppLifeCycleMessage>(lifeCycleToken);
        hub.Publish(new AppLifeCycleMessage(this, CycleEventType.OnStart));
        hub.Publish(new FlyoutRefreshMessage(this));
        refreshToken.Dispose();
        hub.Publish(new FlyoutRefreshMessage(this));

        Assert.Equal(new[] { CycleEventType.OnSleep, CycleEventType.OnResume }, lifeCycle);
        Assert.Equal(1, refreshes);
    }

    [Fact]
    public void A_subscriber_to_a_base_message_type_gets_the_derived_messages()
    {
        var hub = new TinyMessengerHub();
        var senders = new List<object>();
        hub.Subscribe<TinyMessageBase>(m => senders.Add(m.Sender));

        hub.Publish(new FlyoutRefreshMessage("menu"));
        hub.Publish(new AppLifeCycleMessage("app", CycleEventType.OnStart));

        Assert.Equal(new object[] { "menu", "app" }, senders);
    }
}
