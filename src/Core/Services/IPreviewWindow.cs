/*
 * Shared preview window that shows bitmap frames and publishes its visibility as an observable.
 */
using System;
using System.Drawing;

namespace Mars.inPhoto.Core.Services
{
	[ServiceMeta(Shared = true)]
	public interface IPreviewWindow : IService
	{		
		void SetVisible(bool visible);
        IObservable<bool> IsVisible { get; }
		void ShowImage(Bitmap frame);
	}
}
