/*
 * Defines report status codes, each pinned to an explicit integer from 0 to 5.
 */
namespace ManagedTWinDAL
{
	public enum MHL7ReportStatus
	{
		sdbReportDeleted = 5,
		sdbReportProcessed = 4,
		sdbReportFinalized = 3,
		sdbReportPending = 2,
		sdbReportCorrected = 1,
		sdbReportCreated = 0,
	}
}
