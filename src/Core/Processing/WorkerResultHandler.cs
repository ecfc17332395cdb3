/*
 * Callback signature that receives a processed bitmap frame.
 */
using System.Drawing;

namespace Mars.inPhoto.Core.Processing
{
	public delegate void WorkerResultHandler(Bitmap frame);
}
