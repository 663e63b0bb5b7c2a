/*
 * Contract that holds a replaceable, readable action for the back button.
 */
using System;

namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface IBackButtonActionProvider
    {
        Action CustomBackButtonAction { get; set; }        
    }
}
