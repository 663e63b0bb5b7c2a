/*
 * Marker attribute for properties that carries no data.
 */
using System;

namespace SELROZO.Anywhere.Core.Attributes
{
	[AttributeUsage(AttributeTargets.Property)]
	public class QueryStringPropertyAttribute : Attribute
	{
		public QueryStringPropertyAttribute() : base()
		{

		}
	}
}
