/*
 * Base for view models that can refresh. RefreshCommand sets IsRefreshing while the overridable
 * Refresh runs, and subclasses override Refresh to do the reload.
 */
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using System.Threading.Tasks;

namespace SELROZO.Anywhere.ViewModels
{
    public abstract class RefreshableViewModel : ViewModelBase
    {
        private IAsyncCommand _refreshCommand;
        private bool _isRefreshing;
        public virtual IAsyncCommand RefreshCommand
        {
            get
            {
                // The finally clears IsRefreshing even when Refresh throws, so the indicator can't
                // stay on.
                return _refreshCommand ?? (_refreshCommand = new AsyncCommand(async () =>
                {
                    IsRefreshing = true;
                    try
                    {
                        await Refresh();
                    }
                    finally
                    {
                        IsRefreshing = false;
                    }
                }));
            }
        }

        public bool IsRefreshing
        {
            get
            {
                return _isRefreshing;
            }
            set
            {
                SetProperty(ref _isRefreshing, value);
            }
        }

        /// <summary>
        /// The default finishes without doing any work.
        /// </summary>
        protected virtual Task Refresh()
        {
            return Task.Run(() => { });
        }
    }
}
