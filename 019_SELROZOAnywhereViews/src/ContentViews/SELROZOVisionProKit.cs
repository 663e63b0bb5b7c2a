/*
 * Constructs a Xamarin.Forms view, initializing its components as soon as it is created.
 */
using System.Runtime.CompilerServices;
using CALNOREN.Card.Reader.Core;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class SELROZOVisionProKit
    {
        public SELROZOVisionProKit()
        {
            InitializeComponent();
        }
    }
}
