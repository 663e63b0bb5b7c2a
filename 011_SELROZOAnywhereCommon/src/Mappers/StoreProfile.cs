/*
 * Converts mobile service models into the app's own models with AutoMapper. It covers stores,
 * product groups, metadata, sorts, catalogs, web forms, stock options and products. The
 * constructor takes the app session from the TinyIoC container at once, so `IAppSession` must be
 * registered before this profile is built. API settings, however, are resolved again on every
 * read. `ProductMap` builds local converter delegates that turn wire strings into enums, option
 * lists and lookups in the session, and `MapFrom` invokes them when a mapping runs. Image members
 * combine the API URL with the image link through `EndpointUrl` and `MapImage`.
 */
using AutoMapper;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Tiny = TinyIoC;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SELROZO.Anywhere.Common.Mappers
{
    public class StoreProfile : AutoMapper.Profile
    {
        private readonly IAppSession _appSession;
        /// <summary>
        /// Resolved from the container on each read, so a later change to the settings applies to
        /// the next mapping.
        /// </summary>
        private string _apiUrl => Tiny.TinyIoCContainer.Current.Resolve<IApplicationSettings>().ApiSettings.ApiUrl;
        private const string DefaultImage = "DefaultProductImage.png";
        private bool _isDemo => Tiny.TinyIoCContainer.Current
            .Resolve<IApplicationSettings>().Environment == ApplicationEnvironment.Demo;

        public StoreProfile()
        {
            // Resolved once here; every converter below reads `CurrentDistrict` or `CurrentStores`
            // from this instance when it runs.
            _appSession = Tiny.TinyIoCContainer.Current.Resolve<IAppSession>();

            CreateMap<MobileStore, Store>();
            CreateMap<MobileProductGroup, ProductGroup>();

            CreateMap<MobileMetadata, Models.Metadata>();

            // `ReverseMap` also lets a `ProductSort` be mapped back to a `MobileProductSort`.
            CreateMap<MobileProductSort, ProductSort>()
                .ReverseMap();

            ProductMap();
        }

        private void ProductMap()
        {
            // Turns school IDs into names from the current district, keeping first-seen order and
            // dropping repeats. For example, IDs ["a","b","a"] with names X and Y give ["X","Y"].
            // An ID with no match yields a null name, which is added once like any other value.
            var getSchools = new Func<List<string>, List<string>>(s =>
            {
                var schools = new List<string>();
                foreach (var id in s)
                {
                    var school = _appSession.CurrentDistrict.AssociatedSchools
                        .Where(x => x.SchoolID == id)
                        .Select(x => x.SchoolName)
                        .FirstOrDefault();

                    if (!schools.Contains(school))
                    {
                        schools.Add(school);
                    }
                }

                return schools;
            });

            // Matches exact, case-sensitive strings; any other value, including null, becomes
            // `None`.
            var getPromptType = new Func<string, PromptForStudentType>(s =>
            {
                return s switch
                {
                    "opt_inactive_ok" => PromptForStudentType.OptionalInactiveOk,
                    "optional" => PromptForStudentType.Optional,
                    "req_inactive_ok" => PromptForStudentType.RequiredInactiveOk,
                    "required" => PromptForStudentType.Required,
                    _ => PromptForStudentType.None,
                };
            });

            // An unrecognised or null type string becomes `WebFormType.None`.
            var getFormType = new Func<string, WebFormType>(s =>
            {
                return s switch
                {
                    "blank" => WebFormType.Blank,
                    "checkbox" => WebFormType.CheckBox,
                    "leftcheckbox" => WebFormType.LeftCheckBox,
                    "multicheckbox" => WebFormType.MultiCheckBox,
                    "combobox" => WebFormType.ComboBox,
                    "date" => WebFormType.Date,
                    "html" => WebFormType.Html,
                    "label" => WebFormType.Label,
                    "widelabel" => WebFormType.WideLabel,
                    "listbox" => WebFormType.ListBox,
                    "multilistbox" => WebFormType.MultiListBox,
                    "numeric" => WebFormType.Numeric,
                    "phone" => WebFormType.Phone,
                    "radio" => WebFormType.RadioButton,
                    "signature" => WebFormType.Signature,
                    "textarea" => WebFormType.TextArea,
                    "text" => WebFormType.Text,
                    "shorttext" => WebFormType.ShortText,
                    _ => WebFormType.None,
                };
            });

            var getOptions = new Func<string, IList<string>>(s =>
            {
                // Only '\n' splits the text, so "a\nb" gives ["a","b"] and a trailing newline adds
                // an empty last entry. A null or empty string gives an empty list, not a list
                // holding one empty entry.
                return string.IsNullOrEmpty(s) ? new List<string>() : s.Split('\n').ToList();
            });

            var getMultiCheckBox = new Func<string, IList<MultiCheckboxItem>>(s =>
            {
                var items = new List<MultiCheckboxItem>();
                // Builds one checkbox item per option line, in the same order, with only `Name`
                // set.
                getOptions(s).ForEach(p => items.Add(new MultiCheckboxItem { Name = p }));
                return items;
            });

            var getDisplay = new Func<string, WebFormDisplay>(s =>
            {
                return s switch
                {
                    "visible" => WebFormDisplay.Visible,
                    "encrypted" => WebFormDisplay.Encrypted,
                    "hidden" => WebFormDisplay.Hidden,
                    "hidewhenblank" => WebFormDisplay.HideBlank,
                    _ => WebFormDisplay.None,
                };
            });

            var getStore = new Func<string, Store>(s =>
            {
                var stores = _appSession.CurrentStores;
                // Returns null when the session has no stores or none has this ID.
                return stores?.FirstOrDefault(x => x.StoreId == s);
            });

            var getRadio = new Func<string, Dictionary<string, string>>(s =>
            {
                var options = getOptions(s);
                var dictionary = new Dictionary<string, string>();

                // Keys are the option positions as strings, so "Red\nBlue" gives
                // {"0":"Red","1":"Blue"}. Indices are unique, so `Add` cannot hit a duplicate key.
                for (int i = 0; i < options.Count; i++)
                {
                    var option = options[i];
                    dictionary.Add($"{i}", option);
                }

                return dictionary;
            });

            CreateMap<MobileCatalog, Catalog>();

            // `Options` is copied raw, while `ParsedOptions`, `MultiCheckboxItems` and
            // `RadioOptions` each split the same string again.
            CreateMap<MobileWebForm, WebForm>()
                .ForMember(s => s.Type, opt => opt.MapFrom(src => getFormType(src.Type)))
                .ForMember(s => s.Options, opt => opt.MapFrom(src => src.Options))
                .ForMember(s => s.ParsedOptions, opt => opt.MapFrom(src => getOptions(src.Options)))
                .ForMember(s => s.MultiCheckboxItems, opt => opt.MapFrom(src => getMultiCheckBox(src.Options)))
                .ForMember(s => s.Display, opt => opt.MapFrom(src => getDisplay(src.DisplayResponse)))
                .ForMember(s => s.RadioOptions, opt => opt.MapFrom(src => getRadio(src.Options)))
                ;

            // `OriginalBarcode` keeps the barcode as received; `BarcodeChanged` is left at its
            // default.
            CreateMap<MobileStockOption, StockOption>()
                .ForMember(x => x.OriginalBarcode, opt => opt.MapFrom(src => src.Barcode))
                .ForMember(x => x.BarcodeChanged, opt => opt.Ignore());

            CreateMap<MobileProductSummary, ProductSummary>()
                .ForMember(s => s.ImageSource, opt => opt.MapFrom(src => MapImage(src.ImageLink)))
                .ForMember(s => s.ImagePath, opt => opt.MapFrom(src => (string.IsNullOrEmpty(src.ImageLink) || string.IsNullOrEmpty(EndpointUrl()))
                ? DefaultImage : $"{EndpointUrl().Trim('/')}{src.ImageLink}"))
                .ForMember(s => s.Schools, opt => opt.MapFrom(src => getSchools(src.Schools)));

            CreateMap<MobileProduct, Product>()
                .ForMember(s => s.ImageSource, opt => opt.MapFrom(src => MapImage(src.ImageLink)))
                .ForMember(s => s.Store, opt => opt.MapFrom(src => getStore(src.StoreId)))
                .ForMember(s => s.PromptStudentName, opt => opt.MapFrom(src => getPromptType(src.PromptStudentName)));

            CreateMap<MobileProductStudent, ProductStudentData>();

            CreateMap<MobileStockOptionModel, StockOptionModel>();
        }

        string EndpointUrl()
        {
            return _apiUrl;
        }

        /// <summary>
        /// Gives a remote image from the API in normal runs and a bundled file named by the link in
        /// the demo environment.
        /// </summary>
        ImageSource MapImage(string key)
        {
            ImageSource source;
            var url = EndpointUrl();

            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(url))
            {
                // `Trim` strips slashes at both ends, so the separator must come from the key.
                url = url.Trim('/');
                // The URI is built before the demo check, so a key that cannot form a valid URI
                // throws even in demo mode.
                var uri = new Uri($"{url}{key}");
                source = _isDemo ? ImageSource.FromFile(key) : ImageSource.FromUri(uri);
            }
            else
            {
                // A missing key or URL yields a file source with an empty name rather than null.
                source = ImageSource.FromFile("");
            }

            return source;
        }
    }
}
