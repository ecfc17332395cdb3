/*
 * Annotation lifecycle states: being created, frozen or selected.
 */
namespace Mars.inPhoto.Core.Overlay.Annotations
{
	public enum State
	{
		Creating,
		Frozen,
		Selected
	}
}
