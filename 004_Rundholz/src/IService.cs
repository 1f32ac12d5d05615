using System;
using System.CodeDom.Compiler;
using System.Threading.Tasks;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName = "IService")]
public interface IService
{

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/CheckService", ReplyAction = "http://tempuri.org/IService/CheckServiceResponse")]
    bool CheckService();

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/CheckService", ReplyAction = "http://tempuri.org/IService/CheckServiceResponse")]
    System.Threading.Tasks.Task<bool> CheckServiceAsync();

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/GpxUploadData", ReplyAction = "http://tempuri.org/IService/GpxUploadDataResponse")]
    string GpxUploadData(string userName, string password, string appName, string deviceID, string dataXml);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/GpxUploadData", ReplyAction = "http://tempuri.org/IService/GpxUploadDataResponse")]
    System.Threading.Tasks.Task<string> GpxUploadDataAsync(string userName, string password, string appName, string deviceID, string dataXml);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getTransportAuftrag", ReplyAction = "http://tempuri.org/IService/getTransportAuftragResponse")]
    string getTransportAuftrag(string userName, string password, string appVersion, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getTransportAuftrag", ReplyAction = "http://tempuri.org/IService/getTransportAuftragResponse")]
    System.Threading.Tasks.Task<string> getTransportAuftragAsync(string userName, string password, string appVersion, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getTransportAuftragPicture", ReplyAction = "http://tempuri.org/IService/getTransportAuftragPictureResponse")]
    string getTransportAuftragPicture(string userName, string password, string appVersion, string guid, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getTransportAuftragPicture", ReplyAction = "http://tempuri.org/IService/getTransportAuftragPictureResponse")]
    System.Threading.Tasks.Task<string> getTransportAuftragPictureAsync(string userName, string password, string appVersion, string guid, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postTransportAuftrag", ReplyAction = "http://tempuri.org/IService/postTransportAuftragResponse")]
    string postTransportAuftrag(string userName, string password, string appVersion, string dataXml, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postTransportAuftrag", ReplyAction = "http://tempuri.org/IService/postTransportAuftragResponse")]
    System.Threading.Tasks.Task<string> postTransportAuftragAsync(string userName, string password, string appVersion, string dataXml, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getLieferschein", ReplyAction = "http://tempuri.org/IService/getLieferscheinResponse")]
    string getLieferschein(string userName, string password, string appVersion, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getLieferschein", ReplyAction = "http://tempuri.org/IService/getLieferscheinResponse")]
    System.Threading.Tasks.Task<string> getLieferscheinAsync(string userName, string password, string appVersion, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postLieferschein", ReplyAction = "http://tempuri.org/IService/postLieferscheinResponse")]
    string postLieferschein(string userName, string password, string appVersion, string dataXml, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postLieferschein", ReplyAction = "http://tempuri.org/IService/postLieferscheinResponse")]
    System.Threading.Tasks.Task<string> postLieferscheinAsync(string userName, string password, string appVersion, string dataXml, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getLieferscheinPicture", ReplyAction = "http://tempuri.org/IService/getLieferscheinPictureResponse")]
    string getLieferscheinPicture(string userName, string password, string appVersion, string guid, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getLieferscheinPicture", ReplyAction = "http://tempuri.org/IService/getLieferscheinPictureResponse")]
    System.Threading.Tasks.Task<string> getLieferscheinPictureAsync(string userName, string password, string appVersion, string guid, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getBereitstellung", ReplyAction = "http://tempuri.org/IService/getBereitstellungResponse")]
    string getBereitstellung(string userName, string password, string appVersion, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getBereitstellung", ReplyAction = "http://tempuri.org/IService/getBereitstellungResponse")]
    System.Threading.Tasks.Task<string> getBereitstellungAsync(string userName, string password, string appVersion, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getBereitstellungPicture", ReplyAction = "http://tempuri.org/IService/getBereitstellungPictureResponse")]
    string getBereitstellungPicture(string userName, string password, string appVersion, string guid, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getBereitstellungPicture", ReplyAction = "http://tempuri.org/IService/getBereitstellungPictureResponse")]
    System.Threading.Tasks.Task<string> getBereitstellungPictureAsync(string userName, string password, string appVersion, string guid, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postBereitstellung", ReplyAction = "http://tempuri.org/IService/postBereitstellungResponse")]
    string postBereitstellung(string userName, string password, string appVersion, string dataXml, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postBereitstellung", ReplyAction = "http://tempuri.org/IService/postBereitstellungResponse")]
    System.Threading.Tasks.Task<string> postBereitstellungAsync(string userName, string password, string appVersion, string dataXml, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postAnlieferbestatigung", ReplyAction = "http://tempuri.org/IService/postAnlieferbestatigungResponse")]
    string postAnlieferbestatigung(string userName, string password, string appVersion, string dataXml, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postAnlieferbestatigung", ReplyAction = "http://tempuri.org/IService/postAnlieferbestatigungResponse")]
    System.Threading.Tasks.Task<string> postAnlieferbestatigungAsync(string userName, string password, string appVersion, string dataXml, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postTransportDeliveryNote", ReplyAction = "http://tempuri.org/IService/postTransportDeliveryNoteResponse")]
    string postTransportDeliveryNote(string userName, string password, string appVersion, string dataXml, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postTransportDeliveryNote", ReplyAction = "http://tempuri.org/IService/postTransportDeliveryNoteResponse")]
    System.Threading.Tasks.Task<string> postTransportDeliveryNoteAsync(string userName, string password, string appVersion, string dataXml, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getConfig", ReplyAction = "http://tempuri.org/IService/getConfigResponse")]
    string getConfig(string userName, string password, string appVersion, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getConfig", ReplyAction = "http://tempuri.org/IService/getConfigResponse")]
    System.Threading.Tasks.Task<string> getConfigAsync(string userName, string password, string appVersion, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getLayers", ReplyAction = "http://tempuri.org/IService/getLayersResponse")]
    string getLayers(string userName, string password, string appVersion, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getLayers", ReplyAction = "http://tempuri.org/IService/getLayersResponse")]
    System.Threading.Tasks.Task<string> getLayersAsync(string userName, string password, string appVersion, string deviceID);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getFMPConfig", ReplyAction = "http://tempuri.org/IService/getFMPConfigResponse")]
    string getFMPConfig(string userName, string password, string appVersion);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getFMPConfig", ReplyAction = "http://tempuri.org/IService/getFMPConfigResponse")]
    System.Threading.Tasks.Task<string> getFMPConfigAsync(string userName, string password, string appVersion);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getFMPLayers", ReplyAction = "http://tempuri.org/IService/getFMPLayersResponse")]
    string getFMPLayers(string userName, string password, string appVersion);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getFMPLayers", ReplyAction = "http://tempuri.org/IService/getFMPLayersResponse")]
    System.Threading.Tasks.Task<string> getFMPLayersAsync(string userName, string password, string appVersion);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postFMP", ReplyAction = "http://tempuri.org/IService/postFMPResponse")]
    string postFMP(string userName, string password, string appVersion, string dataXml);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postFMP", ReplyAction = "http://tempuri.org/IService/postFMPResponse")]
    System.Threading.Tasks.Task<string> postFMPAsync(string userName, string password, string appVersion, string dataXml);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getFMP", ReplyAction = "http://tempuri.org/IService/getFMPResponse")]
    string getFMP(string userName, string password, string appVersion);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getFMP", ReplyAction = "http://tempuri.org/IService/getFMPResponse")]
    System.Threading.Tasks.Task<string> getFMPAsync(string userName, string password, string appVersion);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getFMPGeoObject", ReplyAction = "http://tempuri.org/IService/getFMPGeoObjectResponse")]
    string getFMPGeoObject(string userName, string password, string appVersion);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getFMPGeoObject", ReplyAction = "http://tempuri.org/IService/getFMPGeoObjectResponse")]
    System.Threading.Tasks.Task<string> getFMPGeoObjectAsync(string userName, string password, string appVersion);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postFMPGeoObject", ReplyAction = "http://tempuri.org/IService/postFMPGeoObjectResponse")]
    string postFMPGeoObject(string userName, string password, string appVersion, string dataXml);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postFMPGeoObject", ReplyAction = "http://tempuri.org/IService/postFMPGeoObjectResponse")]
    System.Threading.Tasks.Task<string> postFMPGeoObjectAsync(string userName, string password, string appVersion, string dataXml);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getFMPConfigGeoObject", ReplyAction = "http://tempuri.org/IService/getFMPConfigGeoObjectResponse")]
    string getFMPConfigGeoObject(string userName, string password, string appVersion);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getFMPConfigGeoObject", ReplyAction = "http://tempuri.org/IService/getFMPConfigGeoObjectResponse")]
    System.Threading.Tasks.Task<string> getFMPConfigGeoObjectAsync(string userName, string password, string appVersion);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getMRNGConfig", ReplyAction = "http://tempuri.org/IService/getMRNGConfigResponse")]
    string getMRNGConfig(string userName, string password);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getMRNGConfig", ReplyAction = "http://tempuri.org/IService/getMRNGConfigResponse")]
    System.Threading.Tasks.Task<string> getMRNGConfigAsync(string userName, string password);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getMRNGVorbelegung", ReplyAction = "http://tempuri.org/IService/getMRNGVorbelegungResponse")]
    string getMRNGVorbelegung(string userName, string password);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getMRNGVorbelegung", ReplyAction = "http://tempuri.org/IService/getMRNGVorbelegungResponse")]
    System.Threading.Tasks.Task<string> getMRNGVorbelegungAsync(string userName, string password);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postMRNGHab", ReplyAction = "http://tempuri.org/IService/postMRNGHabResponse")]
    string postMRNGHab(string userName, string password, string dataXml);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postMRNGHab", ReplyAction = "http://tempuri.org/IService/postMRNGHabResponse")]
    System.Threading.Tasks.Task<string> postMRNGHabAsync(string userName, string password, string dataXml);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postMRNGPolterPicture", ReplyAction = "http://tempuri.org/IService/postMRNGPolterPictureResponse")]
    string postMRNGPolterPicture(string userName, string password, string dataXml);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postMRNGPolterPicture", ReplyAction = "http://tempuri.org/IService/postMRNGPolterPictureResponse")]
    System.Threading.Tasks.Task<string> postMRNGPolterPictureAsync(string userName, string password, string dataXml);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getMRNGHab", ReplyAction = "http://tempuri.org/IService/getMRNGHabResponse")]
    string getMRNGHab(string userName, string password, string dataXml);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getMRNGHab", ReplyAction = "http://tempuri.org/IService/getMRNGHabResponse")]
    System.Threading.Tasks.Task<string> getMRNGHabAsync(string userName, string password, string dataXml);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getMRNGHabDel", ReplyAction = "http://tempuri.org/IService/getMRNGHabDelResponse")]
    string getMRNGHabDel(string userName, string password, string dataXml);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getMRNGHabDel", ReplyAction = "http://tempuri.org/IService/getMRNGHabDelResponse")]
    System.Threading.Tasks.Task<string> getMRNGHabDelAsync(string userName, string password, string dataXml);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getMSTEHNGKonfiguration", ReplyAction = "http://tempuri.org/IService/getMSTEHNGKonfigurationResponse")]
    string getMSTEHNGKonfiguration(string userName, string password);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getMSTEHNGKonfiguration", ReplyAction = "http://tempuri.org/IService/getMSTEHNGKonfigurationResponse")]
    System.Threading.Tasks.Task<string> getMSTEHNGKonfigurationAsync(string userName, string password);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postMSTEHNGListe", ReplyAction = "http://tempuri.org/IService/postMSTEHNGListeResponse")]
    string postMSTEHNGListe(string userName, string password, string dataXml);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/postMSTEHNGListe", ReplyAction = "http://tempuri.org/IService/postMSTEHNGListeResponse")]
    System.Threading.Tasks.Task<string> postMSTEHNGListeAsync(string userName, string password, string dataXml);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getNews", ReplyAction = "http://tempuri.org/IService/getNewsResponse")]
    string getNews(string userName, string password, string target, string deviceId, string token, string language);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getNews", ReplyAction = "http://tempuri.org/IService/getNewsResponse")]
    System.Threading.Tasks.Task<string> getNewsAsync(string userName, string password, string target, string deviceId, string token, string language);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getInfo", ReplyAction = "http://tempuri.org/IService/getInfoResponse")]
    string getInfo(string userName, string password, string target, string deviceId, string token, string language);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/getInfo", ReplyAction = "http://tempuri.org/IService/getInfoResponse")]
    System.Threading.Tasks.Task<string> getInfoAsync(string userName, string password, string target, string deviceId, string token, string language);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/setMarkNewsAsRead", ReplyAction = "http://tempuri.org/IService/setMarkNewsAsReadResponse")]
    string setMarkNewsAsRead(string userName, string password, string target, string newsGUID, string deviceId, string token);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/setMarkNewsAsRead", ReplyAction = "http://tempuri.org/IService/setMarkNewsAsReadResponse")]
    System.Threading.Tasks.Task<string> setMarkNewsAsReadAsync(string userName, string password, string target, string newsGUID, string deviceId, string token);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/setFirebaseToken", ReplyAction = "http://tempuri.org/IService/setFirebaseTokenResponse")]
    string setFirebaseToken(string userName, string password, string target, string deviceId, string token);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService/setFirebaseToken", ReplyAction = "http://tempuri.org/IService/setFirebaseTokenResponse")]
    System.Threading.Tasks.Task<string> setFirebaseTokenAsync(string userName, string password, string target, string deviceId, string token);
}

/// <summary>
/// Client of the Netlogistik web service (IService); only the calls the program uses.
/// </summary>
public partial class ServiceClient : System.ServiceModel.ClientBase<IService>
{
    public ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
    {
    }

    /// <summary>
    /// Runs a call without the caller's synchronization context: under Mono the HTTP stack resumes
    /// some of its steps on that context, so a call made on the UI thread (whose context the waiting
    /// call blocks) hung until its timeout now and then.
    /// </summary>
    private static string OhneUiKontext(System.Func<string> aufruf)
    {
        System.Threading.SynchronizationContext kontext = System.Threading.SynchronizationContext.Current;
        System.Threading.SynchronizationContext.SetSynchronizationContext(null);
        try
        {
            return aufruf();
        }
        finally
        {
            System.Threading.SynchronizationContext.SetSynchronizationContext(kontext);
        }
    }

    public string getMRNGConfig(string userName, string password)
    {
        return OhneUiKontext(() => Channel.getMRNGConfig(userName, password));
    }

    public string getMRNGVorbelegung(string userName, string password)
    {
        return OhneUiKontext(() => Channel.getMRNGVorbelegung(userName, password));
    }

    public string postMRNGHab(string userName, string password, string dataXml)
    {
        return OhneUiKontext(() => Channel.postMRNGHab(userName, password, dataXml));
    }

    public string postMRNGPolterPicture(string userName, string password, string dataXml)
    {
        return OhneUiKontext(() => Channel.postMRNGPolterPicture(userName, password, dataXml));
    }

    public string getMRNGHab(string userName, string password, string dataXml)
    {
        return OhneUiKontext(() => Channel.getMRNGHab(userName, password, dataXml));
    }

    public string getMRNGHabDel(string userName, string password, string dataXml)
    {
        return OhneUiKontext(() => Channel.getMRNGHabDel(userName, password, dataXml));
    }
}
