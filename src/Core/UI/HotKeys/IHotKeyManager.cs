/*
 * Shared hot-key registry mapping key combinations to handlers. ProcessKey handles a key press and
 * returns a bool.
 */
using System;
using System.Windows.Forms;

namespace Mars.inPhoto.Core.UI.HotKeys
{
	[ServiceMeta(Shared = true)]
	public interface IHotKeyManager : IService
	{
		void RegisterHotKey(Keys keys, Action<Keys> handler);
		void UnregisterHotKey(Keys keys);

		bool ProcessKey(Keys keyData);
	}
}
