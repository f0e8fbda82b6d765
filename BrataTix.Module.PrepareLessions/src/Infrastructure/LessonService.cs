using System;
using System.ServiceModel;
using System.Xml;
using BrataTix.Common.EcpServices;
using BrataTix.Common.StaticObj;

namespace BrataTix.Module.PrepareLessions.Infrastructure
{
    /// <summary>
    /// Calls the lesson service at the address the settings give under "EcpServiceURI". Each
    /// call opens its own client; a failed call is logged and gives the caller's fallback.
    /// </summary>
    public static class LessonService
    {
        public static T Call<T>(string name, string userId, Func<EcpWebServiceSoapClient, HQSoapHeader, T> call, T failed)
        {
            try
            {
                BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max };
                using (EcpWebServiceSoapClient client = new EcpWebServiceSoapClient(binding, new EndpointAddress(StaticVariables.GetUriByKey("EcpServiceURI"))))
                {
                    return call(client, new HQSoapHeader { UserID = userId });
                }
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("PrepareLessions->" + name, ex.Message);
                return failed;
            }
        }
    }
}
