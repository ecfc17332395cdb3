/*
 * Keeps processors in insertion order. For a given mode, it runs each processor that is enabled
 * and whose Mode flags include that mode, and all of them share one ProcessorContext.
 */
using System.Collections.Generic;
using System.Linq;
using Mars.Common.Tools;

namespace Mars.inPhoto.Core.Processing
{
    public class ProcessorList
    {
        private readonly List<ProcessorBase> processors = new List<ProcessorBase>();

        public void AddProcessor(ProcessorBase processor)
        {
            processors.Add(processor);
        }

        public void ResetAll()
        {
            foreach (var processor in processors)
                processor.Reset();
        }

        /// <summary>
        /// Does the same as AddProcessor.
        /// </summary>
        public void Add(ProcessorBase processor)
        {
            processors.Add(processor);
        }

        public void Apply(ProcessorContext context, ProcessorMode mode)
        {
            processors
                .Where(processor => processor.IsEnabled)
                .Where(processor => processor.Mode.HasFlag(mode))
                .ForEach(p => p.Process(context));
        }
    }
}
