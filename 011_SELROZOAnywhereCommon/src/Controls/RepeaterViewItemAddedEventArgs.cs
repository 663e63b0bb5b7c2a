/*
 * Event data for RepeaterView.ItemCreated: the child view just added and its model, both set once
 * by the constructor and exposed read-only.
 */
namespace SELROZO.Anywhere.Common.Controls
{
    using System;
    using Xamarin.Forms;

    public class RepeaterViewItemAddedEventArgs : EventArgs
    {
        private readonly View _view;
        private readonly object _model;

        public RepeaterViewItemAddedEventArgs(View view, object model)
        {
            this._view = view;
            this._model = model;
        }

        public View View => this._view;
        public object Model => this._model;
    }
}
