// Stand-in for Xamarin.Forms' Android Platform (what FormsAppCompatActivity.LoadApplication sets up): it shows the
// application's MainPage, takes the modal pushes and pops of the whole app (Application.NavigationProxy.Inner), and
// sends Appearing/Disappearing as the Android renderers do when a page comes on or goes off screen. Back goes to the
// top page (Page.SendBackButtonPressed), as Android's back button does.
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SELROZO.Anywhere.Host
{
    public class HostPlatform : INavigation, IPlatform
    {
        private readonly List<Page> _modals = new List<Page>();

        public Page Page { get; private set; }

        /// <summary>
        /// The page on top: the last modal, else the main page.
        /// </summary>
        public Page TopPage => _modals.LastOrDefault() ?? Page;

        public IReadOnlyList<Page> ModalStack => _modals.ToList();

        public IReadOnlyList<Page> NavigationStack => new List<Page>();

        public void LoadApplication(Application application)
        {
            application.NavigationProxy.Inner = this;
            application.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                {
                    SetPage(application.MainPage);
                }
            };
            application.SendStart();
            SetPage(application.MainPage);
        }

        public void SetPage(Page page)
        {
            if (page == Page)
            {
                return;
            }

            TopPage?.SendDisappearing();
            _modals.Clear();
            Page = page;
            if (page == null)
            {
                return;
            }

            page.Platform = this;
            Render(page);
            if (page is Shell shell)
            {
                shell.Navigated += (sender, e) => ShowShellContent(shell);
                // as the renderer does when another item or tab comes on screen (Shell sends Navigated once that page is there)
                shell.PropertyChanged += (sender, e) => { if (e.PropertyName == nameof(Shell.CurrentState)) ShowShellContent(shell); };
                ShowShellContent(shell);
            }

            page.SendAppearing();
        }

        // A page with a renderer is platform-enabled: its alerts and sheets are sent (until then Forms holds them back).
        private static void Render(Page page)
        {
            page.IsPlatformEnabled = true;
            foreach (var child in ((IElementController)page).Descendants().OfType<Page>())
            {
                child.IsPlatformEnabled = true;
            }

            page.DescendantAdded += (sender, e) =>
            {
                if (e.Element is Page child)
                {
                    child.IsPlatformEnabled = true;
                }
            };
        }

        // The shell renderer makes the page of the shell's current content when it comes on screen.
        private static void ShowShellContent(Shell shell)
        {
            var content = shell.CurrentItem?.CurrentItem?.CurrentItem;
            ((IShellContentController)content)?.GetOrCreateContent();
        }

        /// <summary>
        /// Android's back button: the top page handles it; false when nothing did (Android would close the app).
        /// </summary>
        public bool SendBackButtonPressed() => TopPage?.SendBackButtonPressed() ?? false;

        public Task PushModalAsync(Page modal) => PushModalAsync(modal, true);

        public Task PushModalAsync(Page modal, bool animated)
        {
            TopPage?.SendDisappearing();
            _modals.Add(modal);
            modal.Platform = this;
            Render(modal);
            modal.SendAppearing();
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            var modal = _modals.Last();
            modal.SendDisappearing();
            _modals.Remove(modal);
            TopPage?.SendAppearing();
            return Task.FromResult(modal);
        }

        public void InsertPageBefore(Page page, Page before) => throw new InvalidOperationException("InsertPageBefore is not supported globally, please use a NavigationPage.");

        public Task<Page> PopAsync() => PopAsync(true);

        public Task<Page> PopAsync(bool animated) => throw new InvalidOperationException("PopAsync is not supported globally, please use a NavigationPage.");

        public Task PopToRootAsync() => PopToRootAsync(true);

        public Task PopToRootAsync(bool animated) => throw new InvalidOperationException("PopToRootAsync is not supported globally, please use a NavigationPage.");

        public Task PushAsync(Page page) => PushAsync(page, true);

        public Task PushAsync(Page page, bool animated) => throw new InvalidOperationException("PushAsync is not supported globally, please use a NavigationPage.");

        public void RemovePage(Page page) => throw new InvalidOperationException("RemovePage is not supported globally, please use a NavigationPage.");

        // Nothing is drawn here, so no view has a native size.
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
    }
}
