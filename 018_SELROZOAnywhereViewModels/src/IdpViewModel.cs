/*
 * Lets the user pick one identity provider from a list handed over through NavContext.
 * ApplyQueryAttributes takes the URL-decoded "key" query value, pops the provider list stored
 * under it, and wraps each provider in an IdpModel whose PropChanged re-raises IsValid.
 * IdpObservableCollection deselects every other item whenever one item's selection changes.
 * SaveCommand pushes the selected provider onto NavContext and navigates back, passing its Key as
 * the idp query value.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web;
using Xamarin.Forms;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
namespace SELROZO.Anywhere.ViewModels
{
    public class IdpViewModel : ViewModelBase, IQueryAttributable
    {
        public IdpObservableCollection IdpProviders { get; private set; }

        public bool IsValid
        {
            // Comparing with true turns a null collection into false, so IsValid holds only when
            // at least one provider is selected.
            get => IdpProviders?.Any(x => x.IsSelected) == true;
        }

        private IAsyncCommand _saveCommand;
        public IAsyncCommand SaveCommand => _saveCommand ?? (_saveCommand = new AsyncCommand(async () =>
        {
            if (!IsValid)
            {
                return;
            }
            var selectedIdp = IdpProviders.FirstOrDefault(x => x.IsSelected);

            NavContext.Push(selectedIdp);
            // ".." returns to the previous Shell page, with the selected provider's Key carried in
            // the query string.
            await Shell.Current.GoToAsync($"..?idp={((IdentityProvider)selectedIdp).Key}");

        }));

        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            if (query == null || !query.ContainsKey("key"))
            {
                return;
            }
            var key = HttpUtility.UrlDecode(query["key"]);

            // If nothing is stored under the key, or the stored value is not an
            // IEnumerable<IdentityProvider>, parameter is null and the collection below starts out
            // empty.
            var parameter = NavContext.Pop(key) as IEnumerable<IdentityProvider>;

            var idps = parameter?.Select(x => new IdpModel
            {
                Id = x.Id,
                Name = x.Name,
                Url = x.Url,
                PropChanged = () =>RaisePropertyChanged(nameof(IsValid))
            });
 
            IdpProviders = new IdpObservableCollection(idps ?? new List<IdpModel>());

            RaisePropertyChanged(() => IdpProviders);
        }
    }

    public class IdpObservableCollection : ObservableCollection<IdpModel>
    {
        public IdpObservableCollection()
        {
        }

        public IdpObservableCollection(IEnumerable<IdpModel> idpProviders) : base(idpProviders)
        {
            // Only the items passed to this constructor get the SelectionChanged handler.
            foreach (var item in Items)
            {
                item.SelectionChanged += () =>
                {
                    SelectionChanged?.Invoke(item);
                };
            }
        }

        /// <summary>
        /// Each access returns a new delegate, which clears IsSelected on every item whose Id
        /// differs from m's. For example, with A selected, selecting B calls this with B and sets A
        /// to false.
        /// </summary>
        public Action<IdpModel> SelectionChanged => (m) =>
        {
            foreach (var item in Items.Where(x => x.Id != m.Id))
            {
                if (item.IsSelected == true)
                {
                    item.IsSelected = false;
                }
            }
        };
    }
}
