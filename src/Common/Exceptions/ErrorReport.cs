/*
 * Declares an empty ErrorReport class with no members.
 */
namespace Mars.Common.Exceptions
{
	public class ErrorReport
	{
	}
}
