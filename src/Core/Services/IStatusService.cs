/*
 * Shared service that updates the displayed status text.
 */
namespace Mars.inPhoto.Core.Services
{
	[ServiceMeta(Shared = true)]
	public interface IStatusService : IService
	{		
		void Update(string status);
	}
}
