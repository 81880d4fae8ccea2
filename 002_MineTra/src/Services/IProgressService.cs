/*
 * Reports ready state or progress; status defaults to null and isWorking to true.
 */
namespace MineTra.Services
{
	public interface IProgressService
	{
		void ReportReady();

		void ReportProgress(string status = null, bool isWorking = true);
	}
}
