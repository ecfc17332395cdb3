/*
 * An annotation that can be put into editing.
 */
namespace Mars.inPhoto.Core.Overlay.Annotations
{
	public interface IEditable
	{
		void Edit();
	}
}
