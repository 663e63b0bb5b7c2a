/*
 * Obsolete-as-error contract that returns a presentation; any reference to it fails compilation.
 */
using System;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core.Interfaces
{
	[Obsolete("Stop", true)]
	public interface ICustomPresenter
	{
		ICustomPresentation CustomPresentation();
	}
}
