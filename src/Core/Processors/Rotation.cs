/*
 * Quarter-turn rotations numbered 0 to 3, with Max aliasing Rotate270 as the upper bound.
 */
namespace Mars.inPhoto.Core.Processors
{
	public enum Rotation
	{
		None,
		Rotate90,
		Rotate180,
		Rotate270,
        Max = Rotate270
	}
}
