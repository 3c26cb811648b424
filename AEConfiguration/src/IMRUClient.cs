/*
 * Declares one callback that receives a file name to open.
 */
namespace AEConfiguration
{
	public interface IMRUClient
	{
		void OpenMRUFile(string fileName);
	}
}
