/*
 * Marker attribute with no members, for methods, parameters, properties and fields.
 */
using System;

namespace Mars.Common
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class CanBeNullAttribute : Attribute
	{
	}
}
