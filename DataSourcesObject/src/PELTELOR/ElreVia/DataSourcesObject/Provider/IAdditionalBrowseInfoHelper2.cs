/*
 * Adds to the browse-info helper a way to create the task description for a task object.
 */
using System;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.DataSourcesObject.Provider
{
	public interface IAdditionalBrowseInfoHelper2 : IAdditionalBrowseInfoHelper
	{
		ITaskDescription CreateTaskDescription(ITaskObject taskObject, int nProjectHandle, Guid gdApp);
	}
}
