/*
 * Shared camera-settings window that can be shown, closed, locked and hidden, with its visibility
 * published as an observable.
 */
using System;
using Mars.inPhoto.Core.Services;

namespace Mars.inPhoto.Core.Services
{
	[ServiceMeta(Shared = true)]
	public interface ICameraSettingsUI : IService
	{
        System.IObservable<bool> FormVisible { get; }
		void Show();
        void Close();
        void SetLocked(bool locked);
        void SetVisible(bool visible);
	}
}
