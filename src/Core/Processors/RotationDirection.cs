/*
 * Direction of a rotation: none, left or right.
 */
namespace Mars.inPhoto.Core.Processors
{
	internal enum RotationDirection
	{
		None,
		Left,
		Right
	}
}
