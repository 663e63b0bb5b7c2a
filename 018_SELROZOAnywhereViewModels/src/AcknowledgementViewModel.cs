/*
 * Loads acknowledgement entries from an embedded JSON resource into a bindable list and exposes
 * the commands the view uses. Initialize sets the app bar title, awaits base initialization, then
 * reads and deserializes the resource synchronously. Assigning the list through its property
 * raises change notification so bound views refresh. Both commands are created lazily on first
 * access and then reused.
 */
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;

namespace SELROZO.Anywhere.ViewModels
{
    public class AcknowledgementViewModel : ViewModelBase
    {
        #region Private Variables

        private IAsyncCommand _closeCommand;
        private ICommand _clickedCommand;
        private ObservableCollection<Acknowledgement> _acknowledgementList;

        #endregion

        public AcknowledgementViewModel()
        {
        }

        public override async Task Initialize()
        {
            Helpers.AppBarHelper.SetTitleOptions(this, "Acknowledgement", false);
            await base.Initialize();
            GetJsonData();
        }

        public ICommand ClickedCommand => _clickedCommand ??= new AsyncCommand<string>(async (url) =>
            {
                // Empty or relative strings are ignored, so only absolute URIs reach the launcher.
                if (!string.IsNullOrEmpty(url) && Uri.TryCreate(url, UriKind.Absolute, out var uri))
                {
                    await Launcher.OpenAsync(uri);
                }
            });

        private void GetJsonData()
        {
            string fileName = "AcknowledgementData.json";
            var modelArray = new AcknowledgementList();
            var assembly = typeof(AcknowledgementViewModel).Assembly;
            // Manifest resource names are the assembly name plus the file name, so assembly A
            // yields "A.AcknowledgementData.json".
            var resourceName = assembly.GetName().Name + "." + fileName;
            using (StreamReader sr = new StreamReader(assembly.GetManifestResourceStream(resourceName)))
            {
                string json = sr.ReadToEnd();
                modelArray = JsonConvert.DeserializeObject<AcknowledgementList>(json);
            }

            // Replaces the whole collection, so the setter's notification fires once.
            AcknowledgementList = new ObservableCollection<Acknowledgement>(modelArray.acknowledgement);
        }

        #region Properties

        public IAsyncCommand CloseCommand => _closeCommand ??= new AsyncCommand(async () => await NavigateBack());

        public ObservableCollection<Acknowledgement> AcknowledgementList
        {
            get => _acknowledgementList;
            set
            {
                _acknowledgementList = value;
                RaisePropertyChanged(() => AcknowledgementList);
            }
        }

        #endregion
    }
}
