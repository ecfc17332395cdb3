/*
 * Stores the configured external tools and runs them on files. FileCaptureDestination calls
 * ExecutePostProcess with each set of saved paths.
 */
using System.Collections.Generic;

namespace Mars.inPhoto.Core.Services
{
    [ServiceMeta(Shared = true)]
    public interface IExternalToolsService : IService
	{
        IEnumerable<ExternalTool> Tools { get; }
        void SaveTools(IEnumerable<ExternalTool> tools);
		void Execute(ExternalTool tool, string[] files);
		void ExecutePostProcess(string[] files);
	}
}
