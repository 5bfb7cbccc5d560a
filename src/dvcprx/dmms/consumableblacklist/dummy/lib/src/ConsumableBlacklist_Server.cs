/*
 * Acts as the DMMI consumable-blacklist server. It registers itself with IpcFacade as soon as it
 * is built, and Unregister reverses that. SetConsumableBlacklist queues only a trace on the shared
 * active object; the version and entries are ignored. Get returns this same instance.
 */
using System.Collections.Generic;
using Ixvera.Proglibs.Dus;
using Ixvera.IFace.Dmmi;
using Ixvera.IFace.Dmmiconsumableblacklist;
using Ixvera.IFace.AO;

namespace Ixvera.Dvcprx.Dmms.ConsumableBlacklist
{
    public class Server : IConsumableBlacklistServer, IServer
    {
		private IActiveObject mActiveObject;	
        public Server(IActiveObject activeObject)
        {
            mActiveObject = activeObject;
            // Registration happens in the constructor, so building a Server exposes it at once;
            // Module.Terminate calls Unregister.
            Register();
            Dus.Trace2(".ctor", "DUS");
        }

        //コネクタの登録クラス
        public void Register()
        {
            IpcFacade.Instance.Register_DmmiPlugin(this);
            Dus.Trace2("Register", "DUS");
        }
        public void Unregister()
        {
            IpcFacade.Instance.Unregister_DmmiPlugin();
            Dus.Trace2("Unregister", "DUS");
        }

        public void SetConsumableBlacklist( int version, List<ConsumableBlacklistEntry> consumableBlacklist )
        {
            mActiveObject.Schedule( () => {

                Dus.Trace2(
                    "This product does not support blacklisting (yet).", "DUS" );

            } );
        }

        public IConsumableBlacklistServer Get()
        {
            Dus.Trace2("Get", "DUS");
            return this;
        }
    }
}
