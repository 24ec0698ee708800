/*
 * Asks the gateway for one IM type which features it has, and sorts the reply for
 * onServiceResultEvent into one of three outcomes. A result that lists the "jabber:iq:registered"
 * feature gives ServiceAndReg, any other result gives Service, and any other reply type gives
 * NoService with a null IMService. The IM type travels as the grabber's state object, so Reviq
 * knows which type answered.
 */
using System;
using System.Collections.Generic;

namespace BRILETOR.Operation
{
    internal class ServiceOperation
    {
        internal delegate void ServiceResultHandler(Model.IMService imService, Model.ServiceResultType serviceResultType);
        internal event ServiceResultHandler onServiceResultEvent;

        internal ServiceOperation()
        {
        }

        #region 服务操作方法
        internal void FandService(IxdaVia.IMtype type)
        {
            agsXMPP.protocol.iq.disco.DiscoInfoIq iq = new agsXMPP.protocol.iq.disco.DiscoInfoIq();
            iq.GenerateId();
            iq.Type = agsXMPP.protocol.client.IqType.get;
            iq.To = new agsXMPP.Jid(type.ToString().ToLower() + "." + IxdaVia.AgsConnection.CurrentAgsConnection.Server);

            // Passing the type as state lets replies to queries for different types be told apart.
            IxdaVia.AgsConnection.CurrentAgsConnection.SendIQGrabber(iq, new agsXMPP.IqCB(Reviq), type);
        }

        private void Reviq(object sender, agsXMPP.protocol.client.IQ iq, object data)
        {
            Model.IMService imService = null;

            if (iq.Type == agsXMPP.protocol.client.IqType.result)
            {
                //判断是否是注册服务器
                List<agsXMPP.protocol.iq.disco.DiscoFeature> items = iq.Query.SelectElements<agsXMPP.protocol.iq.disco.DiscoFeature>();
                // Only the Var of this feature is compared, in FindFeature.
                agsXMPP.protocol.iq.disco.DiscoFeature searchItem = new agsXMPP.protocol.iq.disco.DiscoFeature("jabber:iq:registered");
                if (FindFeature(items, searchItem))
                {
                    //启动注册
                    imService = new Model.IMService((IxdaVia.IMtype)data, true);
                    if (onServiceResultEvent != null)
                    {
                        onServiceResultEvent((BRILETOR.Model.IMService)imService, BRILETOR.Model.ServiceResultType.ServiceAndReg);
                    }
                }
                else
                {
                    imService = new Model.IMService((IxdaVia.IMtype)data);
                    if (onServiceResultEvent != null)
                    {
                        onServiceResultEvent((BRILETOR.Model.IMService)imService, BRILETOR.Model.ServiceResultType.Service);
                    }
                }
            }
            else
            {
                if (onServiceResultEvent != null)
                {
                    // imService is still null on this path, so handlers must not dereference it.
                    onServiceResultEvent((BRILETOR.Model.IMService)imService, BRILETOR.Model.ServiceResultType.NoService);
                }
            }
        }

        private bool FindFeature(List<agsXMPP.protocol.iq.disco.DiscoFeature> items, agsXMPP.protocol.iq.disco.DiscoFeature item)
        {
            // Linear scan; an empty feature list returns false, which leads to Service.
            foreach (agsXMPP.protocol.iq.disco.DiscoFeature feature in items)
            {
                if (feature.Var == item.Var) return true;
            }

            return false;
        }
        #endregion 服务操作方法
    }
}
