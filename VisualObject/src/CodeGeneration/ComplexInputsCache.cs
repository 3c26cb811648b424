using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.VisualElemRepository;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;

namespace PELTELOR.ElreVia.VisualObject.ExternalLibInterface
{
    /// <summary>The complex inputs met in one generation, by the names of their function blocks (as the element repository installs them).</summary>
    internal class ComplexInputsCache
    {
        private readonly Dictionary<string, ComplexInputFbWrapper> _inputs = new Dictionary<string, ComplexInputFbWrapper>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The input's function block, or null when no such input is installed.</summary>
        public ComplexInputFbWrapper GetByFbName(string stFbName)
        {
            ComplexInputFbWrapper wrapper;
            if (!_inputs.TryGetValue(stFbName, out wrapper))
            {
                IVisualElementInputInformation2 info = APEnvironment.VisualElementRepository.FindInstalledInput(stFbName) as IVisualElementInputInformation2;
                wrapper = info == null ? null : new ComplexInputFbWrapper(info);
                _inputs[stFbName] = wrapper;
            }
            return wrapper;
        }
    }
}
