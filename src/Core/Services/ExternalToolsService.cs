/*
 * Keeps the list of external tools as JSON in the settings and starts tools with file paths as
 * arguments.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Web.Script.Serialization;
using Mars.Common.Logging;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Services
{
	public class ExternalToolsService : IExternalToolsService
	{
		public IEnumerable<ExternalTool> Tools
		{
			get
			{
				// Deserializes on every read, so each call returns new objects; a null result
				// becomes an empty list.
				return new JavaScriptSerializer().Deserialize<List<ExternalTool>>(Settings.Default.ExternalTools)
					?? new List<ExternalTool>();
			}
		}

		public void SaveTools(IEnumerable<ExternalTool> tools)
		{
			Settings.Default.ExternalTools = new JavaScriptSerializer().Serialize(tools.ToList());
			Settings.Default.Save();
		}

		public void Execute(ExternalTool tool, string[] files)
		{
			// The tool's own arguments come first, then each file in double quotes: arguments -x
			// with files a.jpg and b.jpg give -x "a.jpg" "b.jpg". When the arguments are empty or
			// null, Trim removes the leading space.
			var arguments = new[] { tool.Arguments }.Concat(files.Select(file => "\"" + file + "\""));
			Log.InfoFormat("Starting {0}: {1}", tool.Name, tool.Path);
			Process.Start(tool.Path, string.Join(" ", arguments).Trim());
		}

		public void ExecutePostProcess(string[] files)
		{
			// Tools is read once here, and every post-process tool gets the same file list, in
			// list order.
			foreach (var tool in Tools.Where(x => x.PostProcess))
				Execute(tool, files);
		}
	}
}
