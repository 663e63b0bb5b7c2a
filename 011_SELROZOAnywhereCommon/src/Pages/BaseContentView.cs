/*
 * Empty ContentView subclass; its constructor only calls the base constructor.
 */
using SELROZO.Anywhere.Models;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using SELROZO.Anywhere.Models.Polymorph;

namespace SELROZO.Anywhere.Common.Pages
{
    public class BaseContentView : ContentView
    {
        public BaseContentView() : base() { }
    }
}
