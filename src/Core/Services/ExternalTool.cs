/*
 * Plain data for one external program: display name, executable path, fixed arguments, and whether
 * ExecutePostProcess runs it.
 */
namespace Mars.inPhoto.Core.Services
{
	public class ExternalTool
	{
		public string Name { get; set; }
		public string Path { get; set; }
		public string Arguments { get; set; }
		public bool PostProcess { get; set; }
	}
}
