/*
 * Empty marker interface with no members.
 */
namespace Mars.Common.FormState
{
	public interface ISaveableForm
	{
	}
}
