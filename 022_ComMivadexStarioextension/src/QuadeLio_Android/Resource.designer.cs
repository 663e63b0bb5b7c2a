#pragma warning disable 1591

namespace QuadeLio_Android {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "10.0.0.0")]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public partial class Resource {
	}
}
#pragma warning restore 1591
