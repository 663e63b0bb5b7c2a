/*
 * Container facade over TinyIoC that builds and registers services and maps view models to views,
 * pages, popups and shell routes, in both directions. It exposes the raw container alongside
 * generic and Type-based overloads for construction, resolution and registration. Extra
 * constructor arguments are passed as object arrays. Route lookups use the Try pattern with out
 * parameters.
 */
using System;
using System.Threading.Tasks;
using TinyIoC;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface IIoCProvider
    {
        TinyIoCContainer Container { get; }
        /// <summary>
        /// Returns the concrete TType instance and registers it under TInterface; the constraints
        /// require TType to implement TInterface.
        /// </summary>
        TType ConstructAndRegisterSingleton<TInterface, TType>(params object[] parameters) where TInterface : class where TType : class, TInterface;
        T Construct<T>() where T : class;
        T Construct<T>(params object[] parameters) where T : class;
        /// <summary>
        /// Type-based construction for types known only at run time.
        /// RegistrationBuilder.AddAppender, for example, passes an empty argument array and casts
        /// the result.
        /// </summary>
        object Construct(Type type, object[] parameters);
        object[] GetDefaultConstructorArgs(Type type, params object[] parameters);
        /// <summary>
        /// The Try variants report success through the return value and hand back the instance
        /// through the out parameter.
        /// </summary>
        bool TryResolve<T>(out T resolved) where T : class;
        bool TryResolve(Type type, out object resolved);
        void RegisterSingleton<TInterface>(TInterface service) where TInterface : class;
        void RegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface;
        TService Resolve<TService>() where TService : class;
        void RegisterType<TType>();
        void RegisterType<TType>(TType parameters);
        void RegisterType<TInterface, TType>(TType parameters) where TInterface : class where TType : class, TInterface;
        void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface;
        /// <summary>
        /// View resolution comes in typed and Type-keyed forms; the Type-based overloads take the
        /// view-model type.
        /// </summary>
        TView ResolveView<TView, TViewModel>(TViewModel viewModel)
            where TView : View
            where TViewModel : class;
        View ResolveView(Type viewModelType);
        View ResolveView(Type viewModelType, params object[] parameters);
        TView ResolveView<TView>(Type viewModelType);
        TView ResolveView<TView>(Type viewModelType, params object[] parameters);
        /// <summary>
        /// Registration constraints differ by target: view models pair with View, pages with Page
        /// and popups with Popup, each tied to an INavigationViewModel.
        /// </summary>
        void RegisterViewModel<TViewModel, TView>()  where TViewModel : INavigationViewModel where TView : View;
        void RegisterViewModel(Type viewModelType, Type viewType);
        void RegisterView<TView, TViewModel>() where TView : Page where TViewModel : INavigationViewModel;
        void RegisterView(Type viewType, Type viewModelType);
        void RegisterPopup<TPopup, TViewModel>() where TPopup : Popup where TViewModel : INavigationViewModel;
        string Routes { get; }
        /// <summary>
        /// Four lookups give the mapped type in each direction, for views and for popups.
        /// </summary>
        Type GetViewForViewModel(Type viewModelType);
        Type GetViewModelForView(Type viewType);
        Type GetViewModelForPopup(Type viewType);
        Type GetPopupForViewModel(Type viewModelType);
        TPopup ResolvePopup<TPopup, TViewModel>(TViewModel viewModel)
            where TPopup : Popup
            where TViewModel : class;
        TPage ResolvePage<TPage, TViewModel>(TViewModel viewModel)
            where TPage : Page
            where TViewModel : class;
        Page ResolvePage(Type viewModelType);
        Page ResolvePage(Type viewModelType, object[] parameters);
        /// <summary>
        /// Overloads with nextFunc take a Func&lt;Task&gt; continuation alongside the constructor
        /// arguments.
        /// </summary>
        Page ResolvePage(Type viewModelType, object[] parameters, Func<Task> nextFunc);
        BaseShellItem ResolveShell(Type viewModelType, params object[] parameters);
        TPage ResolvePage<TPage>(Type viewModelType) where TPage : BindableObject;
        TPage ResolvePage<TPage>(Type viewModelType, object[] parameters, Func<Task> nextFunc) where TPage : BindableObject;
        Popup ResolvePopup(Type viewModelType, object[] parameters);
        INavigationViewModel ResolveViewModel(Type viewModelType, params object[] parameters);
        /// <summary>
        /// Registers a factory delegate rather than an instance or a type.
        /// </summary>
        void RegisterSingleton<T>(Func<T> service) where T : class;
        T GetSingleton<T>() where T : class;
        void ConstructAndRegisterSingleton(Type interfaceType, Type serviceType, params object[] parameters);
        void ConstructAndRegisterSingleton(Type serviceType, params object[] parameters);
        object Get<TViewModel>(params object[] parameters) where TViewModel : INavigationViewModel;
        /// <summary>
        /// The route registry ties a route string to a page type, and the Try lookups read it in
        /// either direction.
        /// </summary>
        void RegisterRoute(string route, Type pageType);
        bool TryGetRouteForPage(Type pageType, out string route);
        bool TryGetPageForRoute(string route, out Type pageType);
    }

}
