/*
 * Contract for view models covering busy state, title, next route, an initialization flag,
 * lifecycle callbacks, a flyout toggle, and typed TinyMessenger subscribe and publish, plus page
 * push and pop notifications.
 */
using System.Threading.Tasks;

namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface INavigationViewModel
    {
        bool IsBusy { get; set; }

        string Title { get; set; }

        string NextRoute { get; set; }

        bool HasBeenInitialized { get; set; }

        Task Initialize();

        Task ViewAppearing();

        Task ShutDown();

        Task OnStart();

        Task OnSleep();

        Task OnResume();

        void EnableFlyout(bool enabled);

        bool BackgroundActive { get; }

        void Subscribe<TMessage>(System.Action<TMessage> deliveryAction) where TMessage : class, TinyMessenger.ITinyMessage;

        void Publish<TMessage>(TMessage message) where TMessage : class, TinyMessenger.ITinyMessage;

        Task PublishAsync<TMessage>(TMessage message) where TMessage : class, TinyMessenger.ITinyMessage;

        void PagePushed();

        void PagePopped();
    }

    /// <summary>
    /// Internal contract that carries only the push and pop notifications.
    /// </summary>
    internal interface IPageLifetime
    {
        void PagePopped();

        void PagePushed();
    }

    /// <summary>
    /// Parameter contract exposing a string key; typed INavigationContext.Push requires it.
    /// </summary>
    public interface IParameter
    {
        string Key { get; }
    }

}
