namespace Rundholz {
    /// <summary>
    /// Renaming an operation changes its default SOAP action, so existing callers no longer match.
    /// </summary>
    [System.ServiceModel.ServiceContract()]
    public interface IRundholzResponseService {

        [System.ServiceModel.OperationContract()]
        Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.enumFunctionReturn UseCaseCompleted(Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.Polter polter);

        [System.ServiceModel.OperationContract()]
        Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.enumFunctionReturn WCFInterfaceAlive();

        /// <summary>
        /// Not marked one-way, so callers still wait for an empty reply.
        /// </summary>
        [System.ServiceModel.OperationContract()]
        void FocusOnMobileforst();

    }   
}
