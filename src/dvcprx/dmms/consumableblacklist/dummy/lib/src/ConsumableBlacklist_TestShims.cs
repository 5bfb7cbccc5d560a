/*
 * Routes ActiveObjectFactory and ServerConnector calls through virtual methods on a static
 * instance, so callers going through IpcFacade.Instance can be redirected by assigning a subclass.
 */
using Ixvera.IFace.AO;
using Ixvera.Proglibs.Dus;
using Ixvera.IFace.Dmmiconsumableblacklist;

namespace Ixvera.Dvcprx.Dmms.ConsumableBlacklist
{
    public class IpcFacade
    {
        /// <summary>
        /// A public, non-readonly field, so it can be replaced.
        /// </summary>
        public static IpcFacade Instance = new IpcFacade();

        public virtual IActiveObject CreateActiveObject()
        {
            Dus.Trace2("CreateActiveObject", "DUS");
            return ActiveObjectFactory.CreateActiveObject();
        }

        public virtual void Register_DmmiPlugin( IServer server )
        {
            ServerConnector.RegisterServer( server );
            Dus.Trace2("Register_DmmiPlugin", "DUS");
        }

        public virtual void Unregister_DmmiPlugin()
        {
            ServerConnector.UnregisterServer();
            Dus.Trace2("Unregister_DmmiPlugin", "DUS");
        }

    }

}
