/*
 * A flags enum: None is 0, Preview 1, Capturing 2 and CapturingPostProcess 4, so Capturing with
 * CapturingPostProcess combines to 6.
 */
using System;

namespace Mars.inPhoto.Core.Processing
{
	[Flags]
	public enum ProcessorMode
	{
		None,
		Preview,
		Capturing,
		CapturingPostProcess = 4
	}
}
