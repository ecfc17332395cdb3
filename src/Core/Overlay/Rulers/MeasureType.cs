/*
 * What a ruler measures: the full width, the full height or a vector's length.
 */
namespace Mars.inPhoto.Core.Overlay.Rulers
{
	public enum MeasureType
	{
		FullWidth,
		FullHeight,
		VectorLength
	}
}
