/*
 * Attaches a delegate to a view-model event, and later detaches it, finding the event on
 * TViewModel by name through reflection. Wire and Unwire call the Arrive and Leave actions. These
 * default to the reflection-based OnArrive and OnLeave but can be replaced.
 */
namespace SELROZO.Anywhere.Core
{
    using System;
    using Interfaces;

    public class StandardEventMap<TViewModel, TDelegate> : IEventMap
    {
        private readonly string _theEventName;

        public TDelegate Action { get; set; }

        public Action<TViewModel, TDelegate> Arrive { get; set; }

        public Action<TViewModel, TDelegate> Leave { get; set; }

        public StandardEventMap(TDelegate action, string theEventName)
        {
            _theEventName = theEventName;

            Action = action;
            Arrive = OnArrive;
            Leave = OnLeave;
        }

        public void Wire(object viewModel)
        {
            // The object must be a TViewModel, or the cast throws InvalidCastException.
            Arrive((TViewModel)viewModel, Action);
        }

        public void Unwire(object viewModel)
        {
            // Removal matches by delegate equality, so Action must still hold the delegate that
            // was passed to Wire.
            Leave((TViewModel)viewModel, Action);
        }

        private void OnArrive(TViewModel vm, TDelegate h)
        {
            var eventInfo = GetEventInfo();

            var m = GetDelegate(h);

            eventInfo.AddEventHandler(vm, m);
        }

        private void OnLeave(TViewModel vm, TDelegate h)
        {
            var eventInfo = GetEventInfo();

            var m = GetDelegate(h);

            eventInfo.RemoveEventHandler(vm, m);
        }

        private static Delegate GetDelegate(TDelegate h)
        {
            // A value that is not a Delegate, null included, throws MvvmException.
            if (!(h is Delegate i))
            {
                throw new Exceptions.MvvmException("TDelegate is not a delegate.");
            }

            return i;
        }

        private System.Reflection.EventInfo GetEventInfo()
        {
            // GetEvent(string) finds public events only, and a missing name throws MvvmException
            // on every Wire or Unwire.
            var viewModelsEvent = typeof(TViewModel).GetEvent(_theEventName);
            if (viewModelsEvent != null)
            {
                return viewModelsEvent;
            }

            throw new Exceptions.MvvmException("The ViewModel " + typeof(TViewModel).Name + " does not contain an event " + _theEventName + ". Make sure that your EventHandler is an event.");
        }
    }
}
