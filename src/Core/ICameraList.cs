/*
 * Lists the available cameras and signals through observables when a camera is found and when one
 * is ready.
 */
using System;
using System.Collections.ObjectModel;
using System.Reactive;

namespace Mars.inPhoto.Core
{
	public interface ICameraList
	{
		ReadOnlyCollection<ICameraInfo> Get();

        IObservable<bool> CameraFound { get; }

		IObservable<Unit> CameraReady { get; }
	}
}
