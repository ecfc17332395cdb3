/*
 * Checks whether a hot key is acceptable.
 */
using Mars.Common.Controls;

namespace Mars.inPhoto.Core.UI.HotKeys
{
	public interface IHotKeyValidator : IService
	{
		bool Validate(HotKey hotKey);
	}
}
