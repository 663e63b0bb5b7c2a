namespace SELROZO.Anywhere.Core.Views
{
    using System.ComponentModel;
    using Interfaces;

    /// <summary>
    /// Binds to the Data of an IHasImmutableData source: each time the source replaces its Data, the change is
    /// raised again on the UI thread, so bindings update there.
    /// </summary>
    public class ImmutableDataWrapper<TData> : INotifyPropertyChanged
    {
        private readonly IHasImmutableData<TData> _source;
        private readonly IUiExecutionContext _uiContext;

        public ImmutableDataWrapper(IHasImmutableData<TData> source, IUiExecutionContext uiContext)
        {
            _source = source;
            _uiContext = uiContext;
            _source.PropertyChanged += OnSourcePropertyChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public TData Data => _source.Data;

        private void OnSourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(Data))
            {
                _uiContext.RunOnUiThread(() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Data))));
            }
        }
    }
}
