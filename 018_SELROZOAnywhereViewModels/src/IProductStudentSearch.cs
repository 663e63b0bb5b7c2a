/*
 * A student search that takes Xamarin.Forms text change events through an async command and
 * exposes the student list, the selected student and a StudentAutoCompleteFilter.
 */
using System.Collections.Generic;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels.Helpers;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public interface IProductStudentSearch
    {
        IAsyncCommand<TextChangedEventArgs> TextChangedCommand { get; }

        IList<Student> Students { get; set; }

        Student SelectedStudent { get; set; }

        StudentAutoCompleteFilter StudentFilter { get; set; }
    }
}
