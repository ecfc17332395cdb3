/*
 * Shared timer with an enabled flag and a seconds setting, started on request.
 */
namespace Mars.inPhoto.Core.Services
{
	[ServiceMeta(Shared = true)]
	public interface ITimerService : IService
	{
		void Start();

		bool Enabled { get; set; }
		int Seconds { get; set; }
	}
}
