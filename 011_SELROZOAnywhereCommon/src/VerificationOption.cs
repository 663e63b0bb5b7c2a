/*
 * Describes one verification choice by its type, icon, text and raw value, and derives a masked
 * value for display.
 */
using System;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Common
{
    public class VerificationOption: IOut
    {
        public VerificationOption(VerficationType verificationType, string icon, string text, string value)
        {
            VerificationType = verificationType;
            Icon = icon;
            Text = text;
            Value = value;
        }
        public VerficationType VerificationType { get; }
        public string Icon { get; }
        public string Text { get; }
        public string Value { get; }
        public string MaskedValue
        {
            get
            {
                string result = Value ?? string.Empty;
                switch (VerificationType)
                {
                    case (VerficationType.Sms):
                        // Keeps only the last four characters, so 0123456789 becomes *** *** 6789;
                        // a value shorter than four characters makes Remove throw.
                        result = "*** *** " + result.Remove(0, result.Length - 4);
                        break;
                    case (VerficationType.Email):
                        int indexOfAt = result.IndexOf("@", StringComparison.Ordinal);
                        result = result.Remove(1) + "*******" + result.Remove(0, indexOfAt);
                        break;
                }
                return result;
            }
        }
        public VerificationResult ResultType { get; }
        public (string title, string content) Result { get; }
    }
}
