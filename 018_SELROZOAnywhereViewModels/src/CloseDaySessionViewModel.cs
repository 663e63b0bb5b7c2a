/*
 * Lets a device start or end a work shift and maintain the list of people who can own a shift.
 * Initialize looks for an open shift (the captured app-session shift, or one found for today on
 * this device), fills the form from it, and loads the shift users. SubmitCommand then either
 * creates a new shift or closes the open one through the shift service. On success it publishes a
 * ShiftActiveMessage, persists the session shift and navigates away. _currentShift and
 * AppSession.CurrentShift hold the shared shift state. Adding or deleting a user runs through a
 * two-step drawer: non-admins must pass the admin-credentials step, after which AdminLoginCommand
 * resumes the pending action.
 */
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    /// <summary>
    /// Implements IQueryAttributable so Shell navigation can pass a "redirect" value, which decides
    /// where Cancel returns to.
    /// </summary>
    public class CloseDaySessionViewModel : ViewModelBase, IQueryAttributable
    {
        private string _name;
        private string _phoneNumber;
        private DateTime _dateAndTime;
        private TimeSpan? _selectedTime;
        private decimal _cash;
        private string _notes;
        private AsyncCommand _submitCommand;
        private AsyncCommand _cancelCommand;
        private bool _hideCancelButton;
        private bool _hideDateAndTimePicker;
        private ICommand _dateAndTimeSelectedCommand;
        /// <summary>
        /// The shift being edited. It is null while no shift is open, and that null is what sends
        /// Submit down the start-shift path instead of the end-shift path.
        /// </summary>
        private Shift _currentShift;
        private readonly IPersist _persister;
        private readonly ICloseDayService _closeDayService;
        private readonly IShiftService _shiftService;
        private bool _closeOutLoading;
        private bool _isValid;
        /// <summary>
        /// Re-entry guard for Submit. It is set on the first tap and cleared on each validation
        /// failure, in each Finally block, and whenever Name changes.
        /// </summary>
        private bool _isSubmitClicked;
        private bool _isAddUserTapped;
        private bool _isLoginAdminCommandTapped;

        private bool _isRedirected;
        private ShiftUser _selectedUser;
        private bool _openPopup;
        private string _firstName;
        private string _lastName;
        private bool _isDeleteShiftUser;
        /// <summary>
        /// Holds the user chosen for deletion while a non-admin fills in admin credentials, so
        /// AdminLoginCommand can finish the delete later.
        /// </summary>
        private ShiftUser _userToDelete;
        /// <summary>
        /// Drawer pages: index 0 is the add-user step and index 1 the admin-authentication step.
        /// DrawerStep selects between them, and commands replace entries by index.
        /// </summary>
        private ObservableCollection<IStep> _drawerContents;
        private int _drawerStep;
        private Command<ShiftUser> _userSelectedCommand;
        private Command _openPopupCommand;
        private Command _closePopupCommand;
        private Command _addUserCommand;
        private IAsyncCommand<TextChangedEventArgs> _suggestionViewChangedCommand;
        /// <summary>
        /// Double-tap guard for DeleteUserCommand; ClosePopupCommand and the delete path reset it.
        /// </summary>
        private bool IsDeleteTapped;
        private Command _deleteUserCommand;
        private Command _adminLoginCommand;
        /// <summary>
        /// Starts true and is turned off only while a submit is in flight, so users cannot be added
        /// or removed mid-submit.
        /// </summary>
        private bool _isAddDeleteEnabled = true;
        private ObservableCollection<ShiftUser> _shiftUsers = new ObservableCollection<ShiftUser>();
        private string _adminUsername = string.Empty;
        private string _password = string.Empty;

        public CloseDaySessionViewModel(IPersist persister, ICloseDayService closeDayService, IShiftService shiftService)
        {
            // Captures the session's shift at construction; Initialize and Submit may later
            // replace it with a shift found through the service.
            _currentShift = AppSession.CurrentShift;
            _persister = persister;
            _closeDayService = closeDayService;
            _shiftService = shiftService;
            // Both drawer steps exist from the start, so the index-based replacements in the
            // commands never go out of range.
            DrawerContents = new ObservableCollection<IStep>{new AddShiftUserStep(),new AdminAuthenticationStep()};
        }

        public bool IsEndCashVisible => !IsActiveShift;
        /// <summary>
        /// True when no shift is active. It is the negation of IsActiveShift and drives the
        /// Starting/Ending label choice.
        /// </summary>
        public bool IsInActiveShift => !IsActiveShift;

        /// <summary>
        /// A shift counts as active if either the saved setting says so or a shift object is held
        /// in the session.
        /// </summary>
        public bool IsActiveShift =>
            AppSession.UserSettings.ShiftActive || AppSession.CurrentShift != null;

        /// <summary>
        /// With no active shift the form is collecting start values, so labels read "Starting";
        /// otherwise they read "Ending".
        /// </summary>
        public string StartEndDateTimeText => IsInActiveShift
            ? "Starting Date/Time:"
            : "Ending Date/Time:";

        public string StartEndCashText => IsInActiveShift
            ? "Starting Cash:"
            : "Ending Cash:";
        /// <summary>
        /// The separator line is shown only when the app runs on iOS.
        /// </summary>
        public bool IsLineVisible => Device.RuntimePlatform == Device.iOS;

        public override async Task Initialize()
        {
            await base.Initialize();
            // InitShiftButtons runs right after base initialization and before any form field is
            // reset.
            InitShiftButtons();

            HideDateAndTimePicker = true;
            if (_currentShift == null)
            {
                // Looks up an open shift only when the session had none; a match fills
                // _currentShift and switches the form to ending mode.
                await GetPendingShifts();
            }
            DateAndTime = DateTime.Now;
            Cash = decimal.Zero;
            // The time picker is seeded separately from DateAndTime; Submit later merges this time
            // onto DateAndTime's date.
            SelectedTime = DateTime.Now.TimeOfDay;
            var shiftUsers = _closeDayService.GetShiftUsers();
            // A null user list from the service becomes an empty collection, and the list is
            // sorted by display value.
            ShiftUsers = new ObservableCollection<ShiftUser>(shiftUsers?.OrderBy(x => x.Value) ?? Enumerable.Empty<ShiftUser>());
            // A shift was found but the stored setting says inactive, so a message is published to
            // bring the rest of the app in line.
            if (_currentShift != null && !AppSession.UserSettings.ShiftActive)
            {
                Publish(new ShiftActiveMessage(this, true));
            }
            if (_currentShift != null)
            {
                // Picks the user whose display value equals the shift's Name. If none matches,
                // SelectedUser stays null and Name is not filled, so Submit will later reject the
                // form.
                SelectedUser = ShiftUsers?.FirstOrDefault(x => x.Value == _currentShift.Name);
                PhoneNumber = _currentShift.PhoneNumber;
                Notes = _currentShift.Notes;
            }
            else
            {
                // Chained assignment: clears Name, Notes and PhoneNumber together for a fresh
                // start form.
                PhoneNumber = Notes = Name = string.Empty;
            }
        }
        public string Name
        {
            get { return _name; }
            set
            {
                SetProperty(ref _name, value);
                // The form counts as valid only when Name is non-empty and equals the selected
                // user's display value. Typing a name that matches no list entry therefore leaves
                // it invalid.
                IsValid = !string.IsNullOrEmpty(value) && SelectedUser?.Value.Equals(Name)==true;
                // Any name edit re-enables Submit.
                IsSubmitClicked = false;
            }
        }

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                SetProperty(ref _phoneNumber, value);
            }
        }

        public DateTime DateAndTime
        {
            get { return _dateAndTime; }
            set { SetProperty(ref _dateAndTime, value); }
        }
        public TimeSpan? SelectedTime
        {
            get { return _selectedTime; }
            set { SetProperty(ref _selectedTime, value); }
        }

        public decimal Cash
        {
            get { return _cash; }
            set { SetProperty(ref _cash, value); }
        }

        public string Notes
        {
            get { return _notes; }
            set { SetProperty(ref _notes, value); }
        }

        public bool HideDateAndTimePicker
        {
            get => _hideDateAndTimePicker; 
            set => SetProperty(ref _hideDateAndTimePicker, value);
        }

        public bool HideCancelButton
        {
            get => _hideCancelButton;
            set => SetProperty(ref _hideCancelButton, value);
        }

        public bool CloseOutLoading
        {
            get => _closeOutLoading;
            set => SetProperty(ref _closeOutLoading, value);
        }
        /// <summary>
        /// The command is created lazily on first access and reused afterwards.
        /// </summary>
        public IAsyncCommand SubmitCommand => _submitCommand ?? (_submitCommand = new AsyncCommand(async () => await ExecuteSubmitCommand()));

        public AsyncCommand CancelCommand => _cancelCommand ?? (_cancelCommand = new AsyncCommand(ExecuteCancelCommand));

        /// <summary>
        /// Convert.ToBoolean on a null nullable bool gives false, so a missing session or settings
        /// object shows the inactive color.
        /// </summary>
        public Color ShiftIconColor => Convert.ToBoolean(AppSession?.UserSettings?.ShiftActive) ?
                    Color.FromRgb(239, 57, 33) : Color.FromRgb(52, 199, 89);

        public Color BackgroundColor => Color.FromRgb(239, 243, 243);
        public Color TextColor => Convert.ToBoolean(AppSession?.UserSettings?.ShiftActive) ? Color.FromRgb(181, 181, 181) : Color.FromRgb(0, 0, 0);

        /// <summary>
        /// Shows "Not Assigned" when location recording is off or no display text exists. Submit
        /// stores this text as the new shift's SalesTag.
        /// </summary>
        public string POSLocation => !AppSession.UserSettings.RecordLocationEnabled || AppSession.UserSettings?.POSLocation?.SalesTagDisplayText == null ? "Not Assigned" : AppSession.UserSettings?.POSLocation?.SalesTagDisplayText;
        public ICommand DateAndTimeSelectedCommand
        {
            get { return _dateAndTimeSelectedCommand; }
            set { _dateAndTimeSelectedCommand = value; }
        }

        public bool IsValid
        {
            get => _isValid;
            set => SetProperty(ref _isValid, value);
        }

        public bool IsSubmitClicked
        {
            get => _isSubmitClicked;
            set => SetProperty(ref _isSubmitClicked, value);
        }
        public bool IsAddDeleteEnabled
        {
            get => _isAddDeleteEnabled;
            set => SetProperty(ref _isAddDeleteEnabled, value);
        }

        public bool IsAddUserTapped
        {
            get => _isAddUserTapped;
            set => SetProperty(ref _isAddUserTapped, value);
        }
        public bool IsLoginAdminCommandTapped
        {
            get => _isLoginAdminCommandTapped;
            set => SetProperty(ref _isLoginAdminCommandTapped, value);
        }

        public bool IsRedirected
        {
            get => _isRedirected;
            set => SetProperty(ref _isRedirected, value);
        }
        /// <summary>
        /// Validates the form, then either opens a shift or closes the current one. Both paths run
        /// through DoWorkAsync chains whose Finally clears IsSubmitClicked and CloseOutLoading.
        /// </summary>
        private async Task ExecuteSubmitCommand()
        {
           
            // Ignores taps while a previous submit is still running.
            if(IsSubmitClicked)
            {
                return;
            }
            else
            {
                IsSubmitClicked = true;
            }

            if (string.IsNullOrEmpty(Name))
            {
                await DialogService.AlertAsync("Name is required.", "", "OK");
                IsSubmitClicked = false;
                return;
            }
            // Strips every character except digits and '+'. For example, "(555) 123-4567" becomes
            // "5551234567" (10 characters, accepted), while "+1 555 123 4567" becomes
            // "+15551234567" (12 characters, rejected). An empty number passes.
            var result = Regex.Replace(PhoneNumber, @"[^\d+]", "");
            if (!string.IsNullOrEmpty(result) && result.Length != 10)
            {

                await DialogService.AlertAsync("Invalid Phone Format.", "", "OK");
                IsSubmitClicked = false;
                return;
            }
            // Name must exactly match the selected list entry, so free text that only resembles a
            // user is refused.
            if (SelectedUser?.Value.Equals(Name) != true)
            {
                await DialogService.AlertAsync("Invalid Shift User.", "", "OK");
                IsSubmitClicked = false;
                return;
            }
            IsAddDeleteEnabled = false;
            if (SelectedTime != null)
            {
                // Keeps whole hours, minutes and seconds only; for example, 14:30:15.6 becomes
                // 14:30:15 and is added to midnight of DateAndTime's date.
                var changeTime = new TimeSpan((int)SelectedTime.Value.Hours, (int)SelectedTime.Value.Minutes, (int)SelectedTime.Value.Seconds);
                DateAndTime = DateAndTime.Date + changeTime;
            }
            CloseOutLoading = true;
            // Re-queries today's shifts for this device right before deciding. If the service
            // returns a list in which every shift is closed, _currentShift becomes null and a new
            // shift is started.
            await GetPendingShifts();
            if (_currentShift == null)
            {

                // A new shift has no ending data yet: CloseOut is false, EndingDate is null and
                // EndingCash is zero. The device identifier ties it to this device for later
                // GetPendingShifts lookups.
                var shift = new Shift()
                {
                    Name = Name,
                    PhoneNumber = PhoneNumber,
                    StartingDate = DateAndTime,
                    StartingCash = Cash,
                    Notes = Notes,
                    CloseOut = false,
                    EndingDate = null,
                    EndingCash = decimal.Zero,
                    LastModifiedDate = DateTime.Now,
                    DeviceName = Persister.GetDeviceUniqueIdentifier(),
                    SalesTag = POSLocation
                };
                await DoWorkAsync<ShiftStartEndResult>()
                    .Do(() =>
                    {
                        return _shiftService.StartEndShift(shift);


                    }).ThenAsync(async shiftResult =>
                    {
                        // Success is judged by comparing Result with UpdateSessionResult.Success;
                        // any other value, or a null result, shows the creation error.
                        if (shiftResult != null && shiftResult.Result == (int)UpdateSessionResult.Success)
                        {
                            await DoWorkAsync<Shift>().Do(() =>
                                    {
                                        // Reloads the saved shift by the key the service returned,
                                        // so the session holds the server's copy.
                                        return _shiftService.GetShiftByKey(shiftResult.ShiftKey);
                                    }).ThenAsync(async shiftData =>
                                    {
                                        if (shiftData != null)
                                        {
                                            _currentShift = shiftData;
                                        }
                                        else
                                        {
                                            // If the reload returns nothing, the open shift is
                                            // looked up by date and device instead.
                                            await GetPendingShifts();
                                        }
                                        if (_currentShift == null)
                                        {

                                            // The shift exists on the server but could not be read
                                            // back, so the form stays open and the session shift
                                            // is not set.
                                            await DialogService.AlertAsync("Shift created but there was a problem getting shift. Please try again.", "Error", "OK");
                                            return;
                                        }
                                        AppSession.CurrentShift = _currentShift;
                                        Publish(new ShiftActiveMessage(this, true));
                                        // On success the page stack is popped to its root.
                                        await Shell.Current.Navigation.PopToRootAsync();
                                    }).Execute();
                        }
                        else
                        {
                            await DialogService.AlertAsync("There was a problem creating shift. Please try again.", "Error", "OK");
                            IsSubmitClicked = false;
                        }
                    }).OnError(ex =>
                    {
                        // The alert is not awaited and null is returned as the fallback result;
                        // Finally still resets the flags.
                        DialogService.AlertAsync("There was a problem creating shift. Please try again.", "Error", "OK");
                        return null;
                    }).Finally(() =>
                    {
                        IsSubmitClicked = false;
                        CloseOutLoading = false;
                    }).Execute();


            }
            else
            {
                // Closing copies the form values onto the existing shift object as its ending
                // values.
                _currentShift.PhoneNumber = PhoneNumber;
                _currentShift.EndingCash = Cash;
                _currentShift.EndingDate = DateAndTime;
                _currentShift.Notes = Notes;
                // EndingDate was just set from a non-nullable DateTime, so this always marks the
                // shift closed.
                _currentShift.ShiftClosed = _currentShift.EndingDate != null;
                // The session holds the modified shift before the call, so if the update fails it
                // keeps these unsaved ending values.
                AppSession.CurrentShift = _currentShift;
                await DoWorkAsync<ShiftStartEndResult>()
                    .Do(() =>
                    {
                        return UpdateShift(_currentShift);
                    }).ThenAsync(async endShiftResult =>
                    {
                        if (endShiftResult != null && endShiftResult.Result == (int)UpdateSessionResult.Success)
                        {
                            // After a successful close, both the session and local shift are
                            // cleared, and the app is told no shift is active.
                            AppSession.CurrentShift = null;
                            _currentShift = null;
                            Publish(new ShiftActiveMessage(this, false));
                            // A one-second pause comes before navigating back.
                            await Task.Delay(1000);
                            await NavigateBack();
                        }
                        else
                        {
                            await DialogService.AlertAsync("There was an issue ending your shift. Please try again.", "Error", "OK");
                            IsSubmitClicked = false;
                        }
                    }).OnError(ex =>
                    {
                        DialogService.AlertAsync("There was an issue ending your shift. Please try again.", "Error", "OK");
                        return null;
                    }).Finally(() =>
                    {
                        IsSubmitClicked = false;
                        CloseOutLoading = false;
                    }).Execute();
            }
            // Stores whatever AppSession.CurrentShift holds after the chosen path: the new shift
            // after a start, null after a successful close.
            _persister.SetValue("CurrentShiftInfo", AppSession.CurrentShift);
            IsAddDeleteEnabled = true;
        }


        /// <summary>
        /// Sets _currentShift to the first shift that is not closed, among those the service
        /// returns for today's date and this device. A null service result leaves _currentShift
        /// unchanged.
        /// </summary>
        public async Task GetPendingShifts()
        {
            await DoWorkAsync<IEnumerable<Shift>>()
                .Do(() =>
                {

                    return _shiftService.GetShifts(DateTime.Now.Date, Persister.GetDeviceUniqueIdentifier());

                }).ThenAsync(async shiftResult =>
                {
                    if (shiftResult != null)
                    {
                        _currentShift = shiftResult?.Where(c => !c.ShiftClosed)?.FirstOrDefault();
                    }
                }).Execute();
        }

        /// <summary>
        /// When the page was opened with redirect=true, Cancel goes back one level; otherwise it
        /// pops to the root.
        /// </summary>
        private async Task ExecuteCancelCommand()
        {
            if (IsRedirected)
            {
                await NavigateBack();
            }
            else
            {
                await Shell.Current.Navigation.PopToRootAsync();
            }
          
        }

      
        /// <summary>
        /// Closing a shift goes through the same StartEndShift service call used to open one; only
        /// the shift's contents differ.
        /// </summary>
        public ShiftStartEndResult UpdateShift(Shift mobileShift)
        {
            return _shiftService.StartEndShift(mobileShift);
        }

        public ObservableCollection<ShiftUser> ShiftUsers
        {
            get => _shiftUsers;
            set => SetProperty(ref _shiftUsers, value);
        }
        /// <summary>
        /// Setting a non-null user copies its display value into Name, which also recomputes
        /// IsValid. Setting null leaves Name as it was.
        /// </summary>
        public ShiftUser SelectedUser
        {
            get => _selectedUser;
            set
            {
                SetProperty(ref _selectedUser, value);
                if (value != null)
                {
                    Name = value.Value;
                }
            }
        }

        public bool OpenPopup
        {
            get => _openPopup;
            set => SetProperty(ref _openPopup, value);
        }

        public string FirstName
        {
            get => _firstName;
            set => SetProperty(ref _firstName, value);
        }
        public string LastName
        {
            get => _lastName;
            set => SetProperty(ref _lastName, value);
        }

        public string AdminUsername
        {
            get => _adminUsername;
            set => SetProperty(ref _adminUsername, value);
        }
        public bool IsDeleteShiftUser
        {
            get => _isDeleteShiftUser;
            set => SetProperty(ref _isDeleteShiftUser, value);
        }
        public string Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }

        public ObservableCollection<IStep> DrawerContents
        {
            get => _drawerContents;
            set => SetProperty(ref _drawerContents, value);
        }
        public int DrawerStep
        {
            get => _drawerStep;
            set => SetProperty(ref _drawerStep, value);
        }

        /// <summary>
        /// Assigning SelectedUser already fills Name, so the second assignment sets the same value
        /// again.
        /// </summary>
        public Command<ShiftUser> UserSelectedCommand => _userSelectedCommand ?? (_userSelectedCommand = new Command<ShiftUser>((s) =>
                                                                          {
                                                                              SelectedUser = s;
                                                                              Name = s.Value;
                                                                          }));

        /// <summary>
        /// Opens the drawer on a fresh add-user step and clears Name, which makes the form invalid
        /// until a user is chosen again.
        /// </summary>
        public Command OpenPopupCommand => _openPopupCommand ?? (_openPopupCommand = new Command(() =>
                                            {
                                                OpenPopup = true;
                                                DrawerContents[0] = new AddShiftUserStep();
                                                DrawerStep = 0;
                                                IsAddUserTapped = false;
                                                Name = string.Empty;
                                            }));

        /// <summary>
        /// Resets the add form and the delete state so a later admin login is not routed to a stale
        /// delete.
        /// </summary>
        public Command ClosePopupCommand => _closePopupCommand ?? (_closePopupCommand = new Command(() =>
                                            {
                                                OpenPopup = false;
                                                FirstName = string.Empty;
                                                LastName = string.Empty;
                                                IsDeleteShiftUser = false;
                                                IsDeleteTapped = false;
                                            }));

        /// <summary>
        /// Validates the new name, then adds it directly for admins or sends non-admins to the
        /// credentials step.
        /// </summary>
        public Command AddUserCommand => _addUserCommand ?? (_addUserCommand = new Command(async () =>
                                            {
                                                if (IsAddUserTapped)
                                                {
                                                    return;
                                                }
                                                if (string.IsNullOrEmpty(FirstName) || string.IsNullOrEmpty(LastName))
                                                {
                                                    await DialogService.AlertAsync("First name and Last name fields are required.", "Error", "OK");

                                                    return;
                                                }

                                                // Duplicate check is case-insensitive on "First
                                                // Last"; for example, entering "ann" and "LEE"
                                                // collides with an existing "Ann Lee".
                                                if (ShiftUsers.Any(x => x.Value.ToLower() == FirstName.ToLower() + " " + LastName.ToLower()))
                                                {
                                                    await DialogService.AlertAsync("Entered name already exists!", "Error", "OK");

                                                    return;
                                                }
                                                // From here the command stays locked until
                                                // AddShiftUser resets the flag, including while a
                                                // non-admin is on the credentials step.
                                                IsAddUserTapped = true;


                                                if (AppSession.UserSettings.IsAdmin)
                                                {

                                                    await AddShiftUser();

                                                }
                                                else
                                                {
                                                    // Resets the credentials step and marks the pending
                                                    // action as an add, so AdminLoginCommand calls
                                                    // AddShiftUser.
                                                    DrawerContents[1] = new AdminAuthenticationStep();
                                                    DrawerStep = 1;
                                                    IsDeleteShiftUser = false;
                                                }
                                            }));

        /// <summary>
        /// Sends the new user to the close-day service with whatever admin credentials were
        /// entered. It then clears the credentials and guard flags whatever the outcome.
        /// </summary>
        public async Task AddShiftUser()
        {
            await DoWorkAsync<AddShiftUserResult>()
                .Do(() =>
                {

                    // Name joins the two parts without a space and Value joins them with one. For
                    // an admin, AdminUsername and Password are still at their empty start values
                    // here.
                    return _closeDayService.AddShiftUser(new ShiftUser() { Name = FirstName + LastName, Value = FirstName + " " + LastName, AdminUserName = AdminUsername, AdminPassword = Password });

                }).Then(async (result) =>
                {
                    var message = result?.Message;

                    // An authentication failure is recognised by text in the service message; the
                    // drawer stays on the credentials step so the user can retry.
                    if (message != null && (message.Contains("not an admin level user") || message.Contains("Invalid authentication")))
                    {
                        DrawerStep = 1;
                        IsLoginAdminCommandTapped = false;
                        await DialogService.AlertAsync("Sorry, the credentials entered are incorrect. Please try again.", "Warning", "OK");
                        return;
                    }
                    // Any other non-empty message is treated as an error and shown as is.
                    if (!string.IsNullOrEmpty(result?.Message))
                    {
                        IsLoginAdminCommandTapped = false;
                        await DialogService.AlertAsync(result.Message, "Error", "OK");
                        return;
                    }
                    if (result != null && result.Result == (int)UpdateSessionResult.Success)
                    {
                        // The new entry takes its Name from the service result. Selecting it also
                        // fills the Name field on the form.
                        SelectedUser = new ShiftUser() { Name = result.ClientPropertyName, Value = FirstName + " " + LastName };
                        ShiftUsers.Add(SelectedUser);
                        // Re-assigning a new collection raises a property change for ShiftUsers,
                        // not just a collection change, so bindings that watch only the property
                        // also refresh.
                        ShiftUsers = new ObservableCollection<ShiftUser>(ShiftUsers);
                        FirstName = LastName = string.Empty;
                        OpenPopup = false;
                        await DialogService.AlertAsync("User added successfully", "Success", "OK");
                        IsAddUserTapped = false;
                        IsLoginAdminCommandTapped = false;
                    }
                }).Execute();
            IsAddUserTapped = false;
            IsLoginAdminCommandTapped = false;
            // Credentials are wiped after every attempt so they are never reused for a later add
            // or delete.
            AdminUsername = Password = string.Empty;
        }

        public IAsyncCommand<TextChangedEventArgs> SuggestionViewChangedCommand => _suggestionViewChangedCommand ?? (_suggestionViewChangedCommand = new AsyncCommand<TextChangedEventArgs>(async e =>
                                                                            {
                                                                                // With a null event or null text the length
                                                                                // comparisons are false, so neither branch runs.
                                                                                if (e?.NewTextValue?.Length <= 0)
                                                                                {
                                                                                    SelectedUser = null;
                                                                                }
                                                                                if (e?.NewTextValue?.Length > 0)
                                                                                {
                                                                                    // particular shift user selected from the list
                                                                                    var selectedShiftUser = ShiftUsers?.Where(p => p.Value == e.NewTextValue)?.FirstOrDefault();
                                                                                    if (selectedShiftUser != null)
                                                                                    {
                                                                                        SelectedUser = selectedShiftUser;
                                                                                        Name = selectedShiftUser.Value;
                                                                                    }
                                                                                }
                                                                            }));

        /// <summary>
        /// The field is typed as Command, but the instance is a Command&lt;ShiftUser&gt;, so the
        /// bound parameter is the user to delete.
        /// </summary>
        public Command DeleteUserCommand => _deleteUserCommand ?? (_deleteUserCommand = new Command<ShiftUser>(async selectedShiftUser =>
                                                                        {
                                                                            if (IsDeleteTapped)
                                                                            {
                                                                                return;
                                                                            }
                                                                            if (selectedShiftUser == null)
                                                                            {
                                                                                await DialogService.AlertAsync("Please select the shift user.", "Error", "OK");
                                                                                return;
                                                                            }
                                                                            IsDeleteTapped = true;

                                                                            // Declining the confirmation clears any credentials
                                                                            // and releases the delete guard.
                                                                            var resutlConfirm = await DialogService.ConfirmAsync("Are you sure you want to delete this shift user?", "Warning", "Yes", "No");
                                                                            if (!resutlConfirm)
                                                                            {
                                                                                AdminUsername = Password = string.Empty;
                                                                                IsDeleteTapped = false;
                                                                                return;
                                                                            }

                                                                            if (AppSession.UserSettings.IsAdmin)
                                                                            {

                                                                                await DeleteShiftUserCommand(selectedShiftUser);

                                                                            }
                                                                            else
                                                                            {
                                                                                // Non-admins are shown the credentials step. The
                                                                                // user is remembered and IsDeleteShiftUser routes
                                                                                // the next admin login to the delete.
                                                                                OpenPopup = true;
                                                                                DrawerContents[1] = new AdminAuthenticationStep();
                                                                                DrawerStep = 1 ;
                                                                                _userToDelete = selectedShiftUser;
                                                                                IsDeleteShiftUser = true;
                                                                            }

                                                                        }));
        /// <summary>
        /// Attaches the entered admin credentials to the user object itself, then asks the service
        /// to delete it. The credentials and guards are cleared afterwards whatever the result.
        /// </summary>
        public async Task DeleteShiftUserCommand(ShiftUser shiftUsert)
        {
            shiftUsert.AdminUserName = AdminUsername;
            shiftUsert.AdminPassword = Password;
            await DoWorkAsync<AddShiftUserResult>()
                .Do(() =>
                {

                    return _closeDayService.DeleteShiftUser(shiftUsert);

                })
                .Then(async (result) =>
                {
                    var message = result?.Message;

                    if (message != null && (message.Contains("not an admin level user") || message.Contains("Invalid authentication")))
                    {
                        await DialogService.AlertAsync("Sorry, the credentials entered are incorrect. Please try again.", "Warning", "OK");
                        IsLoginAdminCommandTapped = false;
                        return;
                    }
                    if (result != null && result.Result == (int)UpdateSessionResult.Success)
                    {
                        // The user is removed from the list, and the list is then rebuilt as a new
                        // collection so bindings refresh.
                        ShiftUsers.Remove(shiftUsert);
                        ShiftUsers = new ObservableCollection<ShiftUser>(ShiftUsers);
                        SelectedUser = null;
                        // Clearing Name leaves the form invalid, since the deleted user may have
                        // been the selected one.
                        Name = string.Empty;
                        await DialogService.AlertAsync("User deleted successfully", "Success", "OK");
                        OpenPopup = false;
                        IsDeleteTapped = false;
                        IsLoginAdminCommandTapped = false;
                    }
                    else if (result != null)
                    {
                        // A non-success result that is not an authentication failure shows the
                        // service's message as an error.
                        await DialogService.AlertAsync(result.Message, "Error", "OK");
                    }
                }).Execute();
            IsDeleteTapped = false;
            IsLoginAdminCommandTapped = false;
            AdminUsername = Password = string.Empty;
        }

        /// <summary>
        /// Runs the pending add or delete after checking that both credential fields are filled;
        /// IsDeleteShiftUser decides which one.
        /// </summary>
        public Command AdminLoginCommand => _adminLoginCommand ?? (_adminLoginCommand = new Command(async () =>
                                                                {
                                                                    if (IsLoginAdminCommandTapped)
                                                                    {
                                                                        return;
                                                                    }
                                                                    if (string.IsNullOrEmpty(AdminUsername) || string.IsNullOrEmpty(Password))
                                                                    {
                                                                        await DialogService.AlertAsync("Username and Password fields are required.", "Error", "OK");

                                                                        return;
                                                                    }
                                                                    IsLoginAdminCommandTapped=true;
                                                                    if (IsDeleteShiftUser)
                                                                    {
                                                                        await DeleteShiftUserCommand(_userToDelete);
                                                                    }
                                                                    else
                                                                    {
                                                                        await AddShiftUser();
                                                                    }
                                                                }));

        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            if(query == null || !query.ContainsKey("redirect"))
            {
                return;
            }
            // Convert.ToBoolean accepts "true" or "false" in any letter case; other text throws a
            // FormatException.
            IsRedirected = Convert.ToBoolean(query["redirect"]);
        }
    }
}
