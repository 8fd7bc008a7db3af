using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace elbelia.form.ui32.ERPFaturaService {

    public partial class ERPFaturaInterfaceClient {

        /// <summary>
        /// The form calls the service from several threads at once (the contract and order loads
        /// at sign-in run beside the account list). Mono's net.tcp client hands a session's
        /// replies to whichever call reads first, so overlapping calls got each other's answers;
        /// each call on the channel now waits for the one before it.
        /// </summary>
        protected override ERPFaturaInterface CreateChannel() {
            return (ERPFaturaInterface)new OneCallAtATime(base.CreateChannel()).GetTransparentProxy();
        }

        sealed class OneCallAtATime : RealProxy, IRemotingTypeInfo {

            readonly object channel;

            public OneCallAtATime(ERPFaturaInterface channel) : base(typeof(ERPFaturaInterface)) {
                this.channel = channel;
            }

            public string TypeName { get; set; }

            /// <summary>ClientBase reads the channel as IClientChannel too.</summary>
            public bool CanCastTo(Type fromType, object o) {
                return fromType.IsInstanceOfType(channel);
            }

            public override IMessage Invoke(IMessage msg) {
                var call = (IMethodCallMessage)msg;
                var args = call.Args;
                try {
                    object result;
                    // Abort and Close, of IClientChannel, don't wait for the call in progress.
                    if (call.MethodBase.DeclaringType == typeof(ERPFaturaInterface))
                        lock (this) result = call.MethodBase.Invoke(channel, args);
                    else
                        result = call.MethodBase.Invoke(channel, args);
                    return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
                }
                catch (TargetInvocationException e) {
                    return new ReturnMessage(e.InnerException, call);
                }
            }
        }
    }
}
