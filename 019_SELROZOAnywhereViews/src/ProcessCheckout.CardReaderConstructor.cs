/*
 * Sets up a checkout page that reads a payment card and passes the result to its view model. The
 * constructor takes the transfer response and app type from the HShell that serves as the main
 * page. It builds a ProcessCheckoutViewModel and gives it two delegates. The first starts an
 * HCardReader and sends each handle state to a view model call. The second returns home through
 * the shell. When the page animation ends, the view model's completion command runs.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ElveMex.General.Card.Reader;
using ElveMex.General.Card.Reader.Core;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels;
using ElveMex.WebService.Models.Dto.Models.Response;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {
        // Animasyon Tamamladığında bu metot çalışır.
        public override void OnAnimationFinish()
        {
            // The base call comes first, so the completion command runs only after the base page
            // has done its own animation handling.
            base.OnAnimationFinish(); // AnimatePage viewmodel'ini lifecycle ile manipüle ediyor
            // ViewModel'e işlemin tamamlandığı burada söyleniyor.
            this.ViewModel.OnEaringsCommandCompleteCommand.Execute(null);
        }

        /// <summary>
        /// The view model is assigned last, after the XAML is loaded and the restart file is
        /// created. Card reading does not start here; it begins only when the view model invokes
        /// ReadCardMethod.
        /// </summary>
        public ProcessCheckout()
        {
            #region Content
            DataTemplate LoadDataTemplate()
            {
                return new DataTemplate(
                   () =>
                   {
                       // Animation Image
                       var animationPresenter = new ContentPresenter();
                       animationPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("AnimationContent"));

                       // Busy
                       var busyPresenter = new ContentPresenter
                       {
                           HorizontalOptions = LayoutOptions.Center,
                       };
                       busyPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("BusyContent"));

                       View view = new StackLayout
                       {
                           VerticalOptions = LayoutOptions.CenterAndExpand,
                           HorizontalOptions = LayoutOptions.CenterAndExpand,
                           Spacing = 5,
                           Children =
                                {
                                    // Body
                                    animationPresenter,
                                    busyPresenter,
                                }
                       };
                       return view;
                   });
            }
            #endregion

            InitializeComponent();


            // A restart-on-finish file is created each time this page is constructed, before any
            // card is read.
            IOService.CreateSystemRestartOnFinishAppFile();

            // The direct cast throws InvalidCastException if the main page is not an HShell. Both
            // delegates below capture hShell and use it for the app type, the port and navigation
            // home.
            var hShell = (HShell)Application.Current.MainPage;

            // The as cast hands null to the view model when the shell's transfer response is some
            // other type, rather than throwing.
            this.ViewModel = new ProcessCheckoutViewModel(transferResponse: hShell.TransferResponse as ProductBasedTransactionResponseDto, appType: hShell.App.Type_)
            {
                ReadCardMethod = (k, f) =>
                {
                    // Parametreler ile çağrılan, ödeme yapılan kartı okutan method.
                    (-1).WriteConsole();
                    // The process type comes from PaymentTransactionCommand, and the device type
                    // is taken from the shell app's port.
                    ReadOptionVM options = new ReadOptionVM
                    {
                        ReadProcessType = typeof(PaymentTransactionCommand).TakeType().TakeProcessType(),
                        AppType = hShell.App.Type_,
                        DeviceType = hShell.App.Port.TakeDeviceType()
                    };
                    try
                    {
                        HCardReader reader = new HCardReader(options, HCardReaderProcessType.EdsTokenCardsWithVirtualCard);
                        // The reader is added to ChildrenPage before the state handler is
                        // attached.
                        this.ChildrenPage.Add(reader);
                        // Every state first closes the card box. Only the Cancel, NullPort,
                        // OutTime and Success cases go on to close the card process, so Active and
                        // any other state leave it open. Exceptions thrown inside this async
                        // handler are raised when it runs, not inside the surrounding try.
                        reader.HandleChanged += async s =>
                        {
                            "Handle changed stack ifadesinin geri kalanıı".WriteConsole();
                            reader.CloseCardBox();
                            switch (s)
                            {
                                case HandleState.Active:
                                    "0".WriteConsole();
                                    break;
                                case HandleState.Cancel:
                                    // O anda okutulanı iptal eder, Hata kodu tahsil edilemedi
                                    "2".WriteConsole();
                                    // Cancel reports a card error with isSpSendFail set to false,
                                    // while NullPort below uses the method's default value for
                                    // that flag.
                                    this.ViewModel.CardErrorResultFireEvent(isSpSendFail: false);
                                    reader.CloseCardProcess();
                                    break;
                                case HandleState.NullPort:
                                    // Portu algılayamadı eğer cihaz bulunuyorsa RE yollanacak.
                                    "3".WriteConsole();
                                    this.ViewModel.CardErrorResultFireEvent();
                                    reader.CloseCardProcess();
                                    break;
                                case HandleState.OutTime:
                                    // Timeout
                                    this.ViewModel.ReceiptResultTimeoutOrInternalErrorFireEvent();
                                    reader.CloseCardProcess();
                                    break;
                                case HandleState.Success:
                                    "10".WriteConsole();
                                    var response = reader.CardResult;
                                    // Because of the await, the card process is closed only after
                                    // the view model has finished handling the end of the
                                    // transaction.
                                    await this.ViewModel.WaitingCallEndOfTransaction(response);
                                    reader.CloseCardProcess();
                                    break;
                                default:
                                    break;
                            }
                        };
                    }
                    catch (Exception ex)
                    {
                        // The log tag becomes "ProcessCheckout_HCardReader". A failure while
                        // creating or subscribing the reader is then reported as a card error,
                        // with the same flag as a cancel.
                        ex.SetLog(classz: $"{nameof(ProcessCheckout)}_{nameof(HCardReader)}");
                        this.ViewModel.CardErrorResultFireEvent(isSpSendFail: false);
                    }
                },
                BackHomePageCommand = async (setting) =>
                {
                    // Başa dön P. işlendi.
                    await hShell.DisposeAndGoHome(validation: true, setting: setting);
                }
                
            };

        }
    }
}
