/*
 * Connects an event on the attached view to an ICommand. EventName is resolved by reflection
 * against the view's runtime type, and a delegate built from OnEvent is subscribed to that event.
 * Attaching subscribes, renaming removes the old subscription and adds a new one, and detaching
 * removes it. The two private fields record the one live subscription so it can be removed later.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    /// <summary>
    /// Runs Command when the attached view raises the event named by EventName. The command gets
    /// CommandParameter when one is set, else the event's arguments.
    /// </summary>
    public class EventToCommandBehavior : BehaviorBase<View>
    {
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), null,
                propertyChanged: OnEventNameChanged);

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior), null);

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior), null);

        /// <summary>
        /// These hold the delegate and event currently subscribed. Both are null whenever no event
        /// is wired.
        /// </summary>
        private Delegate _handler;
        private EventInfo _eventInfo;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            // RegisterEvent does nothing if EventName is blank or AssociatedObject is still null
            // at this point.
            RegisterEvent(EventName);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            // The handler is removed before the base detach logic runs.
            DeregisterEvent();
            base.OnDetachingFrom(bindable);
        }

        /// <summary>
        /// When no view is attached, the new name is only stored, and OnAttachedTo uses it later.
        /// Otherwise the old subscription is removed before the new one is added, so at most one
        /// handler is ever wired.
        /// </summary>
        private static void OnEventNameChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var behavior = (EventToCommandBehavior)bindable;
            if (behavior.AssociatedObject == null)
            {
                return;
            }

            behavior.DeregisterEvent();
            behavior.RegisterEvent((string)newValue);
        }

        private void RegisterEvent(string name)
        {
            if (string.IsNullOrWhiteSpace(name) || AssociatedObject == null)
            {
                return;
            }

            // An unknown event name throws ArgumentException, while a null or blank name is
            // ignored by the check above.
            _eventInfo = AssociatedObject.GetType().GetRuntimeEvent(name)
                ?? throw new ArgumentException($"EventToCommandBehavior: can't find an event named '{name}'.");

            // OnEvent takes (object, object), so CreateDelegate can bind it to handler types with
            // reference-type arguments such as EventHandler<FocusEventArgs>.
            var method = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent));
            _handler = method.CreateDelegate(_eventInfo.EventHandlerType, this);
            _eventInfo.AddEventHandler(AssociatedObject, _handler);
        }

        private void DeregisterEvent()
        {
            if (_eventInfo != null && _handler != null && AssociatedObject != null)
            {
                _eventInfo.RemoveEventHandler(AssociatedObject, _handler);
            }

            // Both fields are cleared even when removal was skipped because no view was attached.
            _eventInfo = null;
            _handler = null;
        }

        private void OnEvent(object sender, object eventArgs)
        {
            // A non-null CommandParameter takes priority. Only when it is null does the command
            // receive the raw event args.
            var parameter = CommandParameter ?? eventArgs;

            // CanExecute gets the same parameter Execute will get. When it returns false, the
            // event is dropped.
            if (Command != null && Command.CanExecute(parameter))
            {
                Command.Execute(parameter);
            }
        }
    }
}
