/*
 * Applied to a class, this makes each new instance come back wrapped. The default proxy-attribute
 * creation builds the object, a BizTransparentProxy real proxy is put around it, and callers
 * receive that proxy's transparent proxy rather than the object itself.
 */
using System;
using System.Runtime.Remoting.Proxies;

namespace SYLAREL.BusinessLogic
{
    /// <summary>
    /// 代理属性类
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class TransparentProxyAttribute : ProxyAttribute
    {
        public TransparentProxyAttribute()
            : base()
        {
            
        }

        public override MarshalByRefObject CreateInstance(Type serverType)
        {
            MarshalByRefObject transparentProxy = base.CreateInstance(serverType);
            RealProxy realProxy = new BizTransparentProxy(transparentProxy, serverType);
            return realProxy.GetTransparentProxy() as MarshalByRefObject;
        }
    }
}
