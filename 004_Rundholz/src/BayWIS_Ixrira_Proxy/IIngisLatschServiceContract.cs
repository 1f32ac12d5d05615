/// <summary>
/// Kommunikationsdefinitionsklasse für den OpenIngis-Ixrira-Server
/// </summary>



namespace Rundholz.BayWIS_Ixrira_Proxy {
    using global::Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness;

    /// <summary>
    /// Schnittstellendefinition für den WCF-Proxy.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Intd.MoDe.BayWis.WCFLatsch", ConfigurationName="BayWIS_Ixrira_Proxy.IIngisLatschServiceContract")]
    public interface IIngisLatschServiceContract {
        
        /// <summary>
        /// "Lebenzeichen" des Servers
        /// </summary>
        /// <returns>
        /// Rückgabewert zeigt, ob OpenIngis erreichbar ist
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/WCFInterfaceAlive", ReplyAction="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/WCFInterfaceAliveResponse")]
        enumFunctionReturn WCFInterfaceAlive();
        
        /// <summary>
        /// "Lebenzeichen" des Servers
        /// </summary>
        /// <returns>
        /// Rückgabewert zeigt, ob OpenIngis erreichbar ist
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/WCFInterfaceAlive", ReplyAction="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/WCFInterfaceAliveResponse")]
        System.Threading.Tasks.Task<Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.enumFunctionReturn> WCFInterfaceAliveAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/StartUseCase01", ReplyAction="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/StartUseCase01Response")]
        enumFunctionReturn StartUseCase01(Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.Polter pPolter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/StartUseCase01", ReplyAction="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/StartUseCase01Response")]
        System.Threading.Tasks.Task<Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.enumFunctionReturn> StartUseCase01Async(Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.Polter pPolter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/StartUseCase02", ReplyAction="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/StartUseCase02Response")]
        enumFunctionReturn StartUseCase02(Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.Polter pPolter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/StartUseCase02", ReplyAction="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/StartUseCase02Response")]
        System.Threading.Tasks.Task<Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.enumFunctionReturn> StartUseCase02Async(Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.Polter pPolter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/StartUseCase03", ReplyAction="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/StartUseCase03Response")]
        enumFunctionReturn StartUseCase03(Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.Polter[] pPolters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/StartUseCase03", ReplyAction="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/StartUseCase03Response")]
        System.Threading.Tasks.Task<Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.enumFunctionReturn> StartUseCase03Async(Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.Polter[] pPolters);
        
        /// <summary>
        /// GPS-Aktivierugnsstatus abfragen
        /// </summary>
        /// <returns>
        /// Rückgabewert zeigt ob das GPS auf Serverseite aktiviert ist.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/GPSActivated", ReplyAction="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/GPSActivatedResponse")]
        enumFunctionReturn GPSActivated();
        
        /// <summary>
        /// GPS-Aktivierugnsstatus abfragen
        /// </summary>
        /// <returns>
        /// Rückgabewert zeigt ob das GPS auf Serverseite aktiviert ist.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/GPSActivated", ReplyAction="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/GPSActivatedResponse")]
        System.Threading.Tasks.Task<Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.enumFunctionReturn> GPSActivatedAsync();
        
        /// <summary>
        /// GPS (de)aktivieren
        /// </summary>
        /// <param name="pActivate">Parameter [de]aktiviert das GPS</param>
        /// <returns>
        /// Rückgabewert zeigt ob Anforderung erfolgreich ausgeführt wurde
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/ActivateGPS", ReplyAction="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/ActivateGPSResponse")]
        enumFunctionReturn ActivateGPS(bool pActivate);
        
        /// <summary>
        /// GPS (de)aktivieren
        /// </summary>
        /// <param name="pActivate">Parameter [de]aktiviert das GPS</param>
        /// <returns>
        /// Rückgabewert zeigt ob Anforderung erfolgreich ausgeführt wurde
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/ActivateGPS", ReplyAction="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/ActivateGPSResponse")]
        System.Threading.Tasks.Task<Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.enumFunctionReturn> ActivateGPSAsync(bool pActivate);
        
        /// <summary>
        /// GPS-Panning (de)aktivieren
        /// </summary>
        /// <param name="pActivate">Paramter [de]aktiviert das GPS-Panning</param>
        /// <returns>
        /// Rückgabewert zeigt ob Anforderung erfolgreich ausgeführt wurde
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/ActivateGPSPan", ReplyAction="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/ActivateGPSPanResponse")]
        enumFunctionReturn ActivateGPSPan(bool pActivate);
        
        /// <summary>
        /// GPS-Panning (de)aktivieren
        /// </summary>
        /// <param name="pActivate">Paramter [de]aktiviert das GPS-Panning</param>
        /// <returns>
        /// Rückgabewert zeigt ob Anforderung erfolgreich ausgeführt wurde
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/ActivateGPSPan", ReplyAction="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/ActivateGPSPanResponse")]
        System.Threading.Tasks.Task<Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.enumFunctionReturn> ActivateGPSPanAsync(bool pActivate);
        
        /// <summary>
        /// Skalierung einstellen
        /// </summary>
        /// <param name="pScale">Parameter Skala der Karte in Maßstab 1: pScale</param>
        /// <returns>
        /// Rückgabewert zeigt ob Anforderung erfolgreich ausgeführt wurde
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/ZoomToScale", ReplyAction="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/ZoomToScaleResponse")]
        enumFunctionReturn ZoomToScale(double pScale);
        
        /// <summary>
        /// Skalierung einstellen
        /// </summary>
        /// <param name="pScale">Parameter Skala der Karte in Maßstab 1: pScale</param>
        /// <returns>
        /// Rückgabewert zeigt ob Anforderung erfolgreich ausgeführt wurde
        /// </returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/ZoomToScale", ReplyAction="http://Intd.MoDe.BayWis.WCFLatsch/IIngisLatschServiceContract/ZoomToScaleResponse")]
        System.Threading.Tasks.Task<Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.enumFunctionReturn> ZoomToScaleAsync(double pScale);
    }

    /// <summary>
    /// WCF client for the OpenIngis Ixrira server; endpoint from the application configuration.
    /// </summary>
    public partial class IngisLatschServiceContractClient : System.ServiceModel.ClientBase<IIngisLatschServiceContract>
    {
        public IngisLatschServiceContractClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }
    }
}
