/*
 * How often to check for updates, from never to monthly.
 */
namespace Mars.Common.Updates
{
	public enum UpdatePeriod
	{
		Never,
		Daily,
		Weekly,
		Monthly
	}
}
