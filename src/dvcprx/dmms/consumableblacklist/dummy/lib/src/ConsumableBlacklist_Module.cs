/*
 * Runs the module lifecycle on a private active object. Init, Connect, Disconnect and Terminate
 * each queue their work there and return a Task that completes once that work has run. Init builds
 * the Server, which registers itself, and Terminate unregisters and clears it, so Terminate needs
 * Init to have run first.
 */
using System;
using System.Threading.Tasks;
using Ixvera.Dvcprx.Dmms.ConsumableBlacklist;
using Ixvera.Proglibs.Dus;
using Ixvera.IFace.Pri2;
using Ixvera.IFace.AO;

namespace Ixvera.Dvcprx.Dmms.ConsumableBlacklist
{
    /// <summary>
    /// Adds no members of its own; it only supplies Module as the type argument to
    /// ForwardingModule.
    /// </summary>
    public class Pri2Module : ForwardingModule<Module>
    {

    }

    public class Module : ModuleRequest
    {
        // modules store their references to external services in private fields
        private IActiveObject mActiveObject = IpcFacade.Instance.CreateActiveObject();
		
        private Server Server;

        private Task Schedule(Action action)
        {
            // Completed from inside the queued lambda, so the returned task finishes only after
            // action has run.
            var tcs = new TaskCompletionSource<bool>();

            mActiveObject.Schedule(() =>
            {
                action();
                tcs.SetResult(true);
            });

            return tcs.Task;
        }

        public override Task Init()
        {
            return Schedule(
                    () =>
                    {
                        Server = new Server( mActiveObject);
                        Dus.Trace2("Init", "DUS");
                    });
        }

        public override Task Connect()
        {
            return Schedule(
                    () =>
                    {
                        Dus.Trace2("Connect", "DUS");
                    });
        }

        public override Task Disconnect()
        {
            return Schedule(
                    () =>
                    {
                        Dus.Trace2("Disconnect", "DUS");
                    });
        }

        public override Task Terminate()
        {
            return Schedule(
                    () =>
                    {
                        Server.Unregister();
                        Server = null;
                        Dus.Trace2("Terminate", "DUS");
                    });
        }
    }
}
