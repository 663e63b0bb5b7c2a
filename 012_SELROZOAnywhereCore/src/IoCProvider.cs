/*
 * Builds and looks up objects for an MVVM app on top of a TinyIoC container. It also keeps its own
 * tables that pair pages, views and popups with their view models, and that map route strings to
 * page types. Construction follows one path: pick the constructor with the most parameters whose
 * arguments can all be found, take each argument from the caller's extra values first and the
 * container second, then fill writable [Inject] properties from those same values. Page and popup
 * resolution looks up the registered type for a view model type, constructs both, and sets the
 * view model as the binding context. Unregistered types make those lookups return null or default,
 * so registration has to come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using SELROZO.Anywhere.Core.Attributes;
using SELROZO.Anywhere.Core.Exceptions;
using SELROZO.Anywhere.Core.Interfaces;
using TinyIoC;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core
{
    /// <summary>
    /// State is only the container and the tables below. RegisterView, RegisterViewModel,
    /// RegisterPopup and RegisterRoute write the tables, and the Get, TryGet and Resolve members
    /// read them.
    /// </summary>
    public class IoCProvider : IIoCProvider
    {
        /// <summary>
        /// Maps a page type to its view model type; read by GetViewModelForView and
        /// ResolveViewModel.
        /// </summary>
        private readonly Dictionary<Type, Type> _registeredViews;
        /// <summary>
        /// Maps a view model type to the view or page type to build; read by GetViewForViewModel,
        /// Get and every ResolveView, ResolvePage and ResolveShell overload that takes a view model
        /// Type.
        /// </summary>
        private readonly Dictionary<Type, Type> _registeredViewModels;
        /// <summary>
        /// Maps a popup type to its view model type; RegisterPopup fills it together with the next
        /// table.
        /// </summary>
        private readonly Dictionary<Type, Type> _registeredPopups;
        /// <summary>
        /// Maps a view model type to its popup type; ResolvePopup(Type, object[]) and
        /// GetPopupForViewModel read it.
        /// </summary>
        private readonly Dictionary<Type, Type> _registeredPopupViewModels;
        /// <summary>
        /// Holds route strings and page types, searched by route in TryGetPageForRoute and by page
        /// type in TryGetRouteForPage.
        /// </summary>
        private readonly DoubleDictionary<string, Type> _routes;

        public IoCProvider(TinyIoCContainer container)
        {
            Container = container;
            _registeredViews = new Dictionary<Type, Type>();
            _registeredViewModels = new Dictionary<Type, Type>();
            _registeredPopups = new Dictionary<Type, Type>();
            _registeredPopupViewModels = new Dictionary<Type, Type>();
            _routes = new DoubleDictionary<string, Type>();
        }

        public TinyIoCContainer Container { get; }

        /// <summary>
        /// Builds TType through Construct, so the supplied values can fill both constructor
        /// arguments and [Inject] properties. That one instance is then registered under TInterface
        /// and returned.
        /// </summary>
        public TType ConstructAndRegisterSingleton<TInterface, TType>(params object[] parameters) where TInterface : class where TType : class, TInterface
        {
            var inst = Construct<TType>(parameters);
            RegisterSingleton((TInterface)(object)inst);
            return inst;
        }


        public T Construct<T>() where T : class
        {
            return (T)Construct(typeof(T), null);
        }

        public T Construct<T>(params object[] parameters) where T : class
        {
            return (T)Construct(typeof(T), parameters);
        }

        public object Construct(Type type, object[] parameters)
        {
            // A null result means some constructor exists but none had every argument available,
            // which is reported apart from having no usable constructor at all.
            var firstConstructor = GetBestConstructor(type, parameters);
            if (firstConstructor == null)
            {
                throw new MvvmSetupException($"The type '{type.Name}' does not contain a constructor whose parameters can be resolved.");
            }
            // Uses the same parameters that the constructor was checked against, so the values
            // line up with what CanConstruct accepted.
            var constructorParameters = this.GetIoCParameterValues(type, firstConstructor, parameters).ToArray();
            var result = firstConstructor.Invoke(constructorParameters);

            // Property injection runs after the constructor, so supplied values can reach [Inject]
            // properties even when no constructor argument took them.
            return SetProperties(result , parameters) ;
        }

        private ConstructorInfo GetBestConstructor(Type type, object[] parameters)
        {
            // Public, internal and protected instance constructors are candidates; private ones
            // are dropped. Sorting by parameter count, highest first, makes the richest
            // satisfiable constructor win. Example: with constructors (), (IFoo) and (IFoo,
            // string), parameters ["x"] and IFoo registered, the two-argument one is chosen; if
            // IFoo is not registered, the parameterless one is.
            IEnumerable<ConstructorInfo> orderedConstructors = (from c in type.GetConstructors(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic).Where(c => !c.IsPrivate).ToArray()
                                       orderby c.GetParameters().Count() descending
                                       select c);

            var enumerable = orderedConstructors as ConstructorInfo[] ?? orderedConstructors.ToArray();
            // Reached when every instance constructor is private.
            if (!enumerable.Any())
            {
                throw new MvvmSetupException($"The type '{type.Name}' does not contain a public constructor.");
            }

            foreach (var orderedConstructor in enumerable)
            {
                if (CanConstruct(orderedConstructor, parameters))
                {
                    return orderedConstructor;
                }
            }

            return null;
        }

        /// <summary>
        /// A constructor qualifies when each parameter either matches the type of some supplied
        /// value or can be resolved by the container with automatic lazy factories disabled.
        /// Nothing is removed from the list here, so one supplied value may count for several
        /// parameters.
        /// </summary>
        private bool CanConstruct(ConstructorInfo ctor, params object[] parameters)
        {
            // A null parameters array is treated as an empty list.
            var constructorArgs = (parameters != null ? parameters.ToList() : null) ?? new List<object>();

            var ctorParams = ctor.GetParameters();
            foreach (var parameterInfo in ctorParams)
            {
                if (constructorArgs.FindIndex(i => parameterInfo.ParameterType.IsInstanceOfType(i)) == -1)
                {
                    if (!Container.CanResolve(parameterInfo.ParameterType, new ResolveOptions { AutomaticLazyFactoryAction = AutomaticLazyFactoryActions.Disable }))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Unlike Construct, this takes the first public constructor reflection returns rather than
        /// the best satisfiable one. It only returns the argument values and never invokes the
        /// constructor.
        /// </summary>
        public object[] GetDefaultConstructorArgs(Type type, params object[] parameters)
        {
            var ctors = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public);
            if (ctors.Length == 0)
            {
                throw new MvvmSetupException($"The type '{type.Name}' does not contain a public constructor.");
            }

            var ctor = ctors.FirstOrDefault();
            return GetIoCParameterValues(type, ctor, parameters).ToArray();
        }

        /// <summary>
        /// Builds the argument list in parameter order. Each parameter takes the first remaining
        /// supplied value that is an instance of its type and removes it, so two string parameters
        /// use two separate strings in order. Failing that, the container is asked, then an
        /// optional parameter gets Type.Missing so reflection uses its default, and an unresolved
        /// required one throws. Example: constructor (INavigationService nav, string id) with
        /// parameters ["abc"] yields [container's INavigationService, "abc"].
        /// </summary>
        private List<object> GetIoCParameterValues(Type type, ConstructorInfo firstConstructor, object[] parameters)
        {
            var constructorArgs = (parameters != null ? parameters.ToList() : null) ?? new List<object>();
            var ctorParams = firstConstructor.GetParameters();
            var constructorParams = new List<object>();
            foreach (var parameterInfo in ctorParams)
            {
                if (constructorArgs.Any())
                {
                    var index = constructorArgs.FindIndex(i => parameterInfo.ParameterType.IsInstanceOfType(i));
                    if (index >= 0)
                    {
                        constructorParams.Add(constructorArgs[index]);
                        constructorArgs.RemoveAt(index);
                        continue;
                    }
                }

                if (TryResolve(parameterInfo.ParameterType, out var resolved))
                {
                    constructorParams.Add(resolved);
                }
                else if (parameterInfo.IsOptional)
                {
                    constructorParams.Add(Type.Missing);
                }
                else if (resolved == null)
                {
                    throw new Exception("Failed to resolve parameter for " + parameterInfo.Name + " of type " + parameterInfo.ParameterType.Name + " when creating " + type.FullName);
                }
            }
            return constructorParams;
        }

        public bool TryResolve<T>(out T resolved) where T : class
        {
            // With no container the lookup reports failure instead of throwing.
            if (Container == null)
            {
                resolved = default(T);
                return false;
            }

            return Container.TryResolve<T>(out resolved);
        }

        public bool TryResolve(Type type, out object resolved)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            if (Container == null)
            {
                resolved = null;
                return false;
            }

            return Container.TryResolve(type, out resolved);
        }

        public void RegisterRoute(string route, Type pageType)
        {
            _routes.Add(route, pageType);
        }

        /// <summary>
        /// Reverse lookup on the route table; route is null when the page type was never
        /// registered.
        /// </summary>
        public bool TryGetRouteForPage(Type pageType, out string route)
        {
            if (_routes.TryGetValue(pageType, out var value))
            {
                route = value;
                return true;
            }
            route = null;
            return false;
        }

        public bool TryGetPageForRoute(string route, out Type pageType)
        {
            if (_routes.TryGetValue(route, out var value))
            {
                pageType = value;
                return true;
            }
            pageType = null;
            return false;
        }

        /// <summary>
        /// TInterface is inferred from the argument's static type, so the instance is registered
        /// under that type and the container hands back this same object.
        /// </summary>
        public void RegisterSingleton<TInterface>(TInterface service) where TInterface : class
        {
            Container.Register(service);
        }

        /// <summary>
        /// The container creates and caches the TType instance itself, so no supplied values or
        /// [Inject] properties from this class apply.
        /// </summary>
        public void RegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            Container.Register<TInterface, TType>().AsSingleton();
        }

        public TService Resolve<TService>() where TService : class
        {
            return Container.Resolve<TService>();
        }

        public void RegisterType<TType>()
        {
            Container.Register(typeof(TType));
        }

        public void RegisterType<TType>(TType parameters)
        {
            Container.Register(typeof(TType), parameters);
        }

        public void RegisterType<TInterface, TType>(TType parameters) where TInterface : class where TType : class, TInterface
        {
            Container.Register<TInterface, TType>(parameters);
        }

        public void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            Container.Register<TInterface, TType>();
        }

        public View ResolveView(Type viewModelType)
        {
            return ResolveView<View>(viewModelType);
        }

        public View ResolveView(Type viewModelType, params object[] parameters)
        {
            return ResolveView<View>(viewModelType, parameters);
        }

        public TView ResolveView<TView>(Type viewModelType)
        {
            return ResolveView<TView>(viewModelType, null);
        }

        /// <summary>
        /// Builds only the view registered for the view model type. No view model is created or
        /// bound, and an unregistered type gives default, which is null for reference types.
        /// </summary>
        public TView ResolveView<TView>(Type viewModelType, params object[] parameters)
        {
            if (!_registeredViewModels.TryGetValue(viewModelType, out var viewType))
            {
                return default(TView);
            }

            return (TView)Construct(viewType, parameters);
        }

        public void RegisterViewModel<TViewModel, TView>() where TViewModel : INavigationViewModel where TView : View
        {
            // Registering the same view model type again replaces the earlier view type; the other
            // Register methods overwrite their tables the same way.
            _registeredViewModels[typeof(TViewModel)] = typeof(TView);
        }

        public void RegisterViewModel(Type viewModelType, Type viewType)
        {
            _registeredViewModels[viewModelType] = viewType;
        }

        public void RegisterView<TView, TViewModel>() where TView : Page where TViewModel : INavigationViewModel
        {
            _registeredViews[typeof(TView)] = typeof(TViewModel);
        }

        /// <summary>
        /// Writes both popup tables so lookups work from either side.
        /// </summary>
        public void RegisterPopup<TPopup, TViewModel>() where TPopup : Popup where TViewModel : INavigationViewModel
        {
            _registeredPopups[typeof(TPopup)] = typeof(TViewModel);
            _registeredPopupViewModels[typeof(TViewModel)] = typeof(TPopup);
        }

        public void RegisterView(Type viewType, Type viewModelType)
        {
            _registeredViews[viewType] = viewModelType;
        }

        public Type GetViewForViewModel(Type viewModelType)
        {
            if (_registeredViewModels.TryGetValue(viewModelType, out var viewType))
                return viewType;
            return null;
        }

        public Type GetViewModelForView(Type viewType)
        {
            if (_registeredViews.TryGetValue(viewType, out var viewModelType))
                return viewModelType;
            return null;
        }

        public Type GetViewModelForPopup(Type viewType)
        {
            if (_registeredPopups.TryGetValue(viewType, out var viewModelType))
                return viewModelType;
            return null;
        }

        public Type GetPopupForViewModel(Type viewModelType)
        {
            if (_registeredPopupViewModels.TryGetValue(viewModelType, out var viewType))
                return viewType;
            return null;
        }

        public TPopup ResolvePopup<TPopup, TViewModel>(TViewModel viewModel) 
            where TPopup : Popup 
            where TViewModel : class
        {
            // These instance-taking resolvers skip the registration tables. The view comes
            // straight from the container and the caller's view model becomes its binding context,
            // and a null result leads to the exception below.
            if (Resolve<TPopup>() is TPopup view)
            {
                view.BindingContext = viewModel;
                return view;
            }

            throw new Exception($"Popup of type {typeof(TPopup).FullName} bound to ViewModel of type {typeof(TViewModel).FullName} could not be resolved.");
        }

        public TView ResolveView<TView, TViewModel>(TViewModel viewModel)
            where TView : View
            where TViewModel : class
        {
            if (Resolve<TView>() is TView view)
            {
                view.BindingContext = viewModel;
                return view;
            }

            throw new Exception($"View of type {typeof(TView).FullName} bound to ViewModel of type {typeof(TViewModel).FullName} could not be resolved.");
        }

        public TPage ResolvePage<TPage, TViewModel>(TViewModel viewModel) 
            where TPage : Page 
            where TViewModel: class
        {
            if (Resolve<TPage>() is TPage page)
            {
                page.BindingContext = viewModel;
                return page;
            }

            throw new Exception($"Page of type {typeof(TPage).FullName} bound to ViewModel of type {typeof(TViewModel).FullName} could not be resolved.");
        }

        public Page ResolvePage(Type viewModelType)
        {
            return ResolvePage<Page>(viewModelType);
        }

        public Page ResolvePage(Type viewModelType, params object[] parameters)
        {
            return ResolvePage<Page>(viewModelType, parameters, null);
        }

        public Page ResolvePage(Type viewModelType, object[] parameters, Func<Task> nextFunc)
        {
            return ResolvePage<Page>(viewModelType, parameters, nextFunc);
        }

        public BaseShellItem ResolveShell(Type viewModelType, params object[] parameters)
        {
            return ResolvePage<BaseShellItem>(viewModelType, parameters, null);
        }

        public TPage ResolvePage<TPage>(Type viewModelType) where TPage : BindableObject
        {
            return ResolvePage<TPage>(viewModelType, null, null);
        }

        /// <summary>
        /// Shared by the ResolvePage overloads that take a Type and by ResolveShell. It finds the
        /// page type in the view-model-to-view table and returns default when none is registered.
        /// </summary>
        public TPage ResolvePage<TPage>(Type viewModelType, object[] parameters, Func<Task> nextFunc) where TPage : BindableObject
        {
            if (!_registeredViewModels.TryGetValue(viewModelType, out var pageType))
            {
                return default(TPage);
            }

            // The cast throws InvalidCastException when the registered type is not a TPage, for
            // example ResolveShell on a view model registered with an ordinary page.
            var page = (TPage)Construct(pageType, parameters);
            // The view model is built from the same parameters array, so one supplied value can
            // feed both the page and the view model.
            page.BindingContext = Construct(viewModelType, parameters);

            if (nextFunc != null)
            {
                // The continuation is attached only when the view model implements INavigateNext;
                // otherwise nextFunc is ignored.
                if (page.BindingContext is INavigateNext nextPage)
                    nextPage.NextAction = nextFunc;
            }

            return page;
        }

        /// <summary>
        /// Popup counterpart of ResolvePage that uses the popup table and builds the popup and view
        /// model from the same values.
        /// </summary>
        public Popup ResolvePopup(Type viewModelType, object[] parameters)
        {
            if (!_registeredPopupViewModels.TryGetValue(viewModelType, out var popupType))
            {
                return default;
            }

            var popup = (Popup) Construct(popupType, parameters);
            popup.BindingContext = Construct(viewModelType, parameters);
            return popup;

        }

        /// <summary>
        /// Fills public properties that have both a public getter and setter and carry
        /// InjectAttribute, including inherited attribute declarations. With no values, the entity
        /// is returned untouched.
        /// </summary>
        private static object SetProperties(object entity, object[] parameters)
        {
            if (entity == null || parameters == null || !parameters.Any()) return entity;

            var properties = entity.GetType().GetProperties()
                .Where(property =>
                    property.GetGetMethod() != null //Has Getter
                    && property.GetSetMethod() != null //Has Setter
                    && property.GetCustomAttributes(typeof(InjectAttribute), true).Any()) //Decorated with Inject
                .ToArray();

            for (var i = 0; i < properties.Length; i++)
            {
                var property = properties[i];

                try
                {
                    // Single needs exactly one supplied value of the property's type; none or
                    // several throw. Example: parameters ["a", "b"] and an [Inject] string
                    // property leave that property unset.
                    var value = parameters.Single(p => property.PropertyType.IsInstanceOfType(p));
                    property.SetValue(entity, value, null);
                }
                catch (Exception ex)
                {
                    // The failure is only written to the console, so one unmatched property does
                    // not stop the rest from being set.
                    Console.WriteLine(ex);
                }
            }

            return entity;
        }


        /// <summary>
        /// Goes from page type to view model type through the page table and constructs the view
        /// model without binding it to any page. Returns null when the page type is unregistered.
        /// </summary>
        public INavigationViewModel ResolveViewModel(Type pageType, params object[] parameters)
        {
            if (_registeredViews.TryGetValue(pageType, out var viewModelType))
            {
                var viewModel = (INavigationViewModel)Construct(viewModelType, parameters);
                return viewModel;

            }

            return null;
        }

        public void RegisterSingleton<T>(Func<T> service) where T : class
        {
            // The factory runs once, right here, and its result is registered as an instance.
            RegisterSingleton(service());
        }

        public T GetSingleton<T>() where T : class
        {
            return Resolve<T>();
        }

        /// <summary>
        /// Text listing each route with its page type name between brace lines, all lines after the
        /// heading sharing one fixed prefix.
        /// </summary>
        public string Routes
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("IocProvider Routes:");
                sb.AppendLine("YuleLog {");
                foreach (var route in _routes)
                {
                    sb.AppendLine($"YuleLog\tRoute {route.Key} to {route.Value.Name}");
                }
                sb.AppendLine("YuleLog }");

                return sb.ToString();
            }
        }


        /// <summary>
        /// Registers the constructed instance under interfaceType; the overload below uses the
        /// service type itself as the key.
        /// </summary>
        public void ConstructAndRegisterSingleton(Type interfaceType, Type serviceType, params object[] parameters)
        {
            var result = Construct(serviceType, parameters);

            Container.Register(interfaceType, result);

        }

        public void ConstructAndRegisterSingleton(Type serviceType, params object[] parameters)
        {
            var result = Construct(serviceType, parameters);

            Container.Register(serviceType, result);
            
        }

        /// <summary>
        /// Constructs just the view registered for TViewModel and returns it as object with no
        /// binding context set, or null when unregistered.
        /// </summary>
        public object Get<TViewModel>(params object[] parameters) where TViewModel : INavigationViewModel
        {
            if (_registeredViewModels.TryGetValue(typeof(TViewModel), out var viewType))
            {
                return Construct(viewType, parameters);
            }

            return null;
        }
    }
}
