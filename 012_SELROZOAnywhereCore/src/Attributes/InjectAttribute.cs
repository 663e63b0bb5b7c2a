/*
 * Marker attribute for properties that carries no data and is inherited by derived classes.
 */
using System;

namespace SELROZO.Anywhere.Core.Attributes
{
	[AttributeUsage(AttributeTargets.Property, Inherited = true)]
	public class InjectAttribute : Attribute
	{
		public InjectAttribute() : base()
		{

		}
	}

}
