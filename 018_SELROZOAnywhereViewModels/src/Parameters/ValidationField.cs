/*
 * Wraps a bindable value with a validation function. Each real change to Value reruns the check,
 * updates IsValid and ErrorText, and then calls an optional callback.
 */
namespace SELROZO.Anywhere.ViewModels.Parameters
{
    using System;

    using SELROZO.Anywhere.Core;

    public class ValidationField<T> : Notifier
    {
        private readonly Action _callback;
        private string _errorText;
        private bool _isValid;
        private T _value;

        /// <summary>
        /// The default value is not validated. IsValid starts from initialValid and ErrorText
        /// starts as null until the first change.
        /// </summary>
        public ValidationField(Func<T, (bool isValid, string errorText)> isValidFunc, T @default, Action callback = null, bool initialValid = true)
        {
            IsValidFunc = isValidFunc;
            _value = @default;
            _callback = callback;
            _isValid = initialValid;
        }

        public T Value
        {
            get => _value;
            set
            {
                // A null assignment is ignored, so a reference-type field cannot be cleared to
                // null. For value types this check never applies.
                if (value is null)
                {
                    return;
                }

                // Validation and the callback run only when SetProperty reports a change, so
                // assigning an equal value does nothing. With no validation function, the field
                // becomes valid with an empty error text.
                if (SetProperty(ref _value, value))
                {
                    var validationResult = IsValidFunc?.Invoke(value);
                    IsValid = validationResult?.isValid ?? true;
                    ErrorText = validationResult?.errorText ?? string.Empty;
                    _callback?.Invoke();
                }
            }
        }

        public bool IsValid
        {
            get => _isValid;
            set => SetProperty(ref _isValid, value);
        }

        public string ErrorText
        {
            get => _errorText;
            set => SetProperty(ref _errorText, value);
        }

        public Func<T, (bool isValid, string errorText)> IsValidFunc { get; }
    }
}
