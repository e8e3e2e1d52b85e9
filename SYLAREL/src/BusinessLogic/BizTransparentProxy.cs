/*
 * A remoting RealProxy that stands in for a given MarshalByRefObject and forwards calls to it. A
 * construction message initializes the wrapped object through its own default proxy and returns
 * this wrapper's transparent proxy. Every other message runs directly on the wrapped object.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Services;

namespace SYLAREL.BusinessLogic
{
	/// <summary>
	/// 业务逻辑代理类
	/// 把所有调用转交给业务逻辑实例
	/// </summary>
	public class BizTransparentProxy : RealProxy
	{
		#region Fields
		/// <summary>
		/// 业务逻辑实例
		/// </summary>
		private readonly MarshalByRefObject target_;
		#endregion

		#region Constructors
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="target">业务逻辑实例</param>
		/// <param name="serverType">业务逻辑类型</param>
		public BizTransparentProxy(MarshalByRefObject target, Type serverType)
			: base(serverType)
		{
			this.target_ = target;
		}
		#endregion

		#region Methods
		/// <summary>
		/// 调用处理
		/// </summary>
		/// <param name="msg">调用信息</param>
		/// <returns>返回信息</returns>
		public override IMessage Invoke(IMessage msg)
		{
			IConstructionCallMessage ctor = msg as IConstructionCallMessage;
			if (ctor != null)
			{
				// 构造实例，返回本代理
				RealProxy defaultProxy = RemotingServices.GetRealProxy(this.target_);
				defaultProxy.InitializeServerObject(ctor);
				// Returning this wrapper's transparent proxy, not the target, keeps later calls
				// passing through Invoke.
				return EnterpriseServicesHelper.CreateConstructionReturnMessage(ctor, (MarshalByRefObject)this.GetTransparentProxy());
			}
			// Non-construction messages are cast to IMethodCallMessage, and ExecuteMessage
			// packages the target's result or exception as the reply.
			return RemotingServices.ExecuteMessage(this.target_, (IMethodCallMessage)msg);
		}
		#endregion
	}
}
