/*
 * Shows the app environments a user may pick, keeps at most one picked, and saves the choice.
 * Initialize builds one EnvironmentModel per ApplicationEnvironment value that the build allows,
 * pre-selecting the current ApplicationSettings.Environment. The models are then wrapped in an
 * EnvironmentObservableCollection, which links them so that selecting one model clears the others.
 * SaveSettingsCommand passes the selected value to Registration.SetEnvironment and navigates back,
 * while CloseCommand only navigates back.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Registrar;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace SELROZO.Anywhere.ViewModels
{
    public class QAOptionsViewModel : ViewModelBase
    {
        /// <summary>
        /// Holds no collection until Initialize assigns one, so both commands depend on Initialize
        /// having run first.
        /// </summary>
        public EnvironmentObservableCollection Environments
        {
            get => _environments;
            set => SetProperty(ref _environments, value);
        }

        /// <summary>
        /// If the user tapped the only selected item off, nothing is selected, so this returns
        /// without saving and without leaving the screen.
        /// </summary>
        public IAsyncCommand SaveSettingsCommand => _saveSettingsCommand ?? (_saveSettingsCommand = new AsyncCommand(async () =>
        {
            var selectedEnvironment = Environments.FirstOrDefault(x => x.IsSelected);
            if (selectedEnvironment == null)
                return;

            var reg = new Registration();
            reg.SetEnvironment(selectedEnvironment.ApplicationEnvironment, true);
            await NavigateBack();
        }));

        public IAsyncCommand CloseCommand => _closeCommand ?? (_closeCommand = new AsyncCommand(NavigateBack));

        public override async Task Initialize()
        {
            // Each name is parsed back to its enum value, so every member of
            // ApplicationEnvironment is considered once, in declaration order.
            var environmentStrings = Enum.GetNames(typeof(ApplicationEnvironment));
            var sitesForScreen = new List<EnvironmentModel>();
            foreach (var site in environmentStrings)
            {
                Enum.TryParse(site, out ApplicationEnvironment env);
                if (CanShowEnvironment(env))
                    sitesForScreen.Add(
                    new EnvironmentModel()
                    {
                        ApplicationEnvironment = env,
                        IsSelected = ApplicationSettings.Environment == env
                    });
            }

            // Selection handlers are wired only here, after the models were built, so the initial
            // IsSelected values raise no cross-deselection.
            Environments = new EnvironmentObservableCollection(sitesForScreen);
            await base.Initialize();
        }

        bool CanShowEnvironment(ApplicationEnvironment environment)
        {
            // Production builds list only Production and PatriotTest, and other builds list every
            // environment.
            if (ApplicationSettings.IsBuiltForProduction)
                return environment == ApplicationEnvironment.Production || environment == ApplicationEnvironment.PatriotTest;
            return true;
        }

        EnvironmentObservableCollection _environments;
        IAsyncCommand _saveSettingsCommand;
        IAsyncCommand _closeCommand;
    }

    public class EnvironmentModel : Notifier
    {
        public ApplicationEnvironment ApplicationEnvironment
        {
            get => _environment;
            set => SetProperty(ref _environment, value);
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Setting the same value again returns early and raises no second notification.
                if (value == _isSelected)
                    return;
                SetProperty(ref _isSelected, value);
                // Only a change to true raises the event, because clearing the other items is the
                // collection's job.
                if (value)
                    SelectionChanged?.Invoke();
            }
        }

        /// <summary>
        /// Each read of this property creates a new command, and each tap flips the selection, so
        /// tapping the selected item leaves none selected.
        /// </summary>
        public System.Windows.Input.ICommand ItemTappedCommand => new SyncCommand(() =>
        {
            IsSelected = !IsSelected;
        });

        public Action SelectionChanged { get; set; }

        ApplicationEnvironment _environment;
        bool _isSelected;
    }

    public class EnvironmentObservableCollection : ObservableCollection<EnvironmentModel>
    {
        public EnvironmentObservableCollection()
        {
        }
        /// <summary>
        /// Only the items passed in here are hooked up, so an item added later through Add does not
        /// clear the others.
        /// </summary>
        public EnvironmentObservableCollection(IEnumerable<EnvironmentModel> envModels)
            : base(envModels)
        {
            foreach (EnvironmentModel item in this.Items)
            {
                item.SelectionChanged += () =>
                {
                    SelectionChanged?.Invoke(item);
                };
            }
        }

        public Action<EnvironmentModel> SelectionChanged
        {
            get
            {
                // For example, selecting Production sets IsSelected false on each other selected
                // item, and those false sets raise nothing further, so the clearing never
                // cascades.
                return m =>
                {
                    foreach (EnvironmentModel environment in Items.Where(x => x.ApplicationEnvironment != m.ApplicationEnvironment))
                    {
                        if (environment.IsSelected)
                        {
                            environment.IsSelected = false;
                        }
                    }
                };
            }
        }
    }
}
