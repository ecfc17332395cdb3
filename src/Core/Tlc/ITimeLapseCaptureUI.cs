/*
 * Shared service that shows the time-lapse capture interface.
 */
using Mars.inPhoto.Core.Services;

namespace Mars.inPhoto.Core.Tlc
{
	[ServiceMeta(Shared = true)]
	public interface ITimeLapseCaptureUI : IService
	{
		void Show();
	}
}
