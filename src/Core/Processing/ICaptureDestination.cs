/*
 * Target that receives a processed capture. The clipboard, file and TWAIN destinations implement
 * it.
 */
namespace Mars.inPhoto.Core.Processing
{
	[ServiceMeta(RegisterSelf = true)]
	public interface ICaptureDestination : IService
	{		
		void Receive(ProcessorContext context);
	}
}
