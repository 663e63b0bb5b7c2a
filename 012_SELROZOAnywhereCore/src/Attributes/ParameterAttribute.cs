/*
 * Attribute with a settable Optional flag. It declares no usage restriction, so the default
 * targets apply.
 */
using System;

namespace SELROZO.Anywhere.Core.Attributes
{
	public class ParameterAttribute : Attribute
	{
		public bool Optional { get; set; }
	}
}
