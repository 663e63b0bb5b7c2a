using System;
using System.Linq;

namespace TinyIoC
{
    // Members the app calls that the TinyIoC 1.3.0 package (compiled from its source, see the csproj) lacks.

    /// <summary>
    /// Used to control if deferred/lazy factory created types
    /// are automatically resolved.
    /// </summary>
    public enum AutomaticLazyFactoryActions
    {
        /// <summary>
        /// Attempt to resolve
        /// </summary>
        AttemptResolve,

        /// <summary>
        /// Don't auto resolve
        /// </summary>
        Disable
    }

    public sealed partial class ResolveOptions
    {
        /// <summary>
        /// With Disable, a Func&lt;T&gt; (or other lazy factory) that is not registered is neither resolved nor
        /// counted as resolvable.
        /// </summary>
        public AutomaticLazyFactoryActions AutomaticLazyFactoryAction { get; set; } = AutomaticLazyFactoryActions.AttemptResolve;
    }

    public sealed partial class TinyIoCContainer
    {
        /// <summary>
        /// Builds an instance of the type, registered or not: each given parameter fills the constructor
        /// parameter of its type and the container resolves the others, using the greediest constructor
        /// that can be satisfied.
        /// </summary>
        public object Construct(Type type, object[] parameters)
        {
            var given = (parameters ?? new object[0]).Where(p => p != null).ToList();
            foreach (var constructor in GetTypeConstructors(type))
            {
                var overloads = new NamedParameterOverloads();
                var left = given.ToList();
                foreach (var parameter in constructor.GetParameters())
                {
                    var index = left.FindIndex(p => parameter.ParameterType.IsInstanceOfType(p));
                    if (index >= 0)
                    {
                        overloads[parameter.Name] = left[index];
                        left.RemoveAt(index);
                    }
                }

                if (CanConstruct(constructor, overloads, ResolveOptions.Default))
                {
                    return ConstructType(null, type, constructor, overloads, ResolveOptions.Default);
                }
            }

            // No constructor fits: let the container throw its resolution error for the type.
            return ConstructType(null, type, NamedParameterOverloads.Default, ResolveOptions.Default);
        }
    }
}
