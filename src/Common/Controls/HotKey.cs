/*
 * Declares an empty HotKey class with no members.
 */
namespace Mars.Common.Controls
{
	public class HotKey
	{
	}
}
