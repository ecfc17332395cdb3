/*
 * Attribute with two flags, Shared and RegisterSelf, allowed on classes and interfaces; both
 * default to false.
 */
using System;

namespace Mars.inPhoto.Core
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
	public class ServiceMetaAttribute : Attribute
	{
		public bool Shared { get; set; }
		public bool RegisterSelf { get; set; }
	}
}
