/*
 * Chooses which capture images a destination keeps: the original, the annotated one, or both.
 */
namespace Mars.inPhoto.Core.Profiles
{
	public enum ResultImageSavingOption
	{
        OriginalImageOnly,
        ImageWithAnnotationsOnly,
        SaveBoth
	}
}
