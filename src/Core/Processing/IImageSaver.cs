/*
 * Saves an image for a capture and returns the written path as a Maybe.
 */
using System.Drawing;

using Mars.Common.Tools;

namespace Mars.inPhoto.Core.Processing
{
	public interface IImageSaver : IService
	{
		Maybe<string> Save(Image image, ProcessorContext context);
	}
}
