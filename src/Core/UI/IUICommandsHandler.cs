/*
 * Extends the capture commands with a camera-settings toggle and UpdateAeAf, along with its enable
 * flag.
 */
namespace Mars.inPhoto.Core.UI
{
	public interface IUICommandsHandler : ICaptureCommandsHandler
	{
		void ToggleCameraSettings();
		void UpdateAeAf();
		bool IsUpdateAeAfEnabled { get; }
	}
}
