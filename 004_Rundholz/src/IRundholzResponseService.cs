/*
 * Declares a WCF contract of three calls and a single-instance implementation, so one object
 * serves every caller. UseCaseCompleted and WCFInterfaceAlive return OK without reading any input,
 * while FocusOnMobileforst restores the application's active form to normal size and brings it to
 * the front.
 */
namespace Rundholz {
    [System.ServiceModel.ServiceContract()]
    public interface IRundholzResponseService {

        [System.ServiceModel.OperationContract()]
        Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.enumFunctionReturn UseCaseCompleted(Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.Polter polter);

        [System.ServiceModel.OperationContract()]
        Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.enumFunctionReturn WCFInterfaceAlive();

        [System.ServiceModel.OperationContract()]
        void FocusOnMobileforst();

    }

    /// <summary>
    /// Reply service for BayWIS: reports itself reachable, takes the end of a use case
    /// and brings the program to the front on request.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.Single)]
    public class RundholzResponseService : IRundholzResponseService {

        public Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.enumFunctionReturn UseCaseCompleted(Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.Polter polter) {
            return Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.enumFunctionReturn.OK;
        }

        public Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.enumFunctionReturn WCFInterfaceAlive() {
            return Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.enumFunctionReturn.OK;
        }

        public void FocusOnMobileforst() {
            System.Windows.Forms.Form form = Globals.theApp.activeForm;
            // The form is read once into a local so the null check and the queued lambda use the
            // same form; BeginInvoke queues the restore and activation on that form's thread and
            // returns without waiting.
            if (form != null)
                form.BeginInvoke(new System.Action(() => { form.WindowState = System.Windows.Forms.FormWindowState.Normal; form.Activate(); }));
        }
    }
}
