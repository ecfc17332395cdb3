/*
 * Pairs every value of an enum with a localized description looked up under the key
 * TypeName_ValueName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

namespace Mars.Common.Options
{
	public static class EnumList<T> where T : struct
	{
		public static List<EnumItem<T>> GetEnumItemList(ResourceManager resources)
		{
			// For example DeviceType.Webcam looks up DeviceType_Webcam; a key the resources lack
			// gives a null Description, not an error.
			return Enum.GetValues(typeof(T)).Cast<T>()
				.Select(value => new EnumItem<T>(value, resources.GetString(typeof(T).Name + "_" + value)))
				.ToList();
		}
	}

	public class EnumItem<T>
	{
		public EnumItem(T enumParameter, string description)
		{
			EnumParameter = enumParameter;
			Description = description;
		}

		public T EnumParameter { get; private set; }
		public string Description { get; private set; }
	}
}
