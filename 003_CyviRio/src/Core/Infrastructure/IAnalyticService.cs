/*
 * Contract for reporting analytics events: purchases with a decimal amount, logins, wizard
 * completion, and notifications identified by a code.
 */
namespace CyviRio.Core.Infrastructure
{
	public interface IAnalyticService
	{
		void ReportPurchase(decimal amount);
		void ReportLogin();
	    void ReportWizardCompleted();

	    void ReportNotificationReceived(string code);

	    void ReportNotificationClicked(string code);
	}
}
