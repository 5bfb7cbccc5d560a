// Stand-in for the Ixvera device-proxy framework, the host of this module: only the members the module calls.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixvera.IFace.Dmmi;

namespace Ixvera.Proglibs.Dus
{
    public static class Dus
    {
        public static void Trace2(string message, string category)
        {
            Console.WriteLine("[" + category + "] " + message);
        }
    }
}

namespace Ixvera.IFace.AO
{
    public interface IActiveObject
    {
        void Schedule(Action action);
    }

    public static class ActiveObjectFactory
    {
        public static IActiveObject CreateActiveObject()
        {
            return new ActiveObject();
        }

        private class ActiveObject : IActiveObject
        {
            private BlockingCollection<Action> mActions = new BlockingCollection<Action>();

            public ActiveObject()
            {
                new Thread(() =>
                {
                    foreach (var action in mActions.GetConsumingEnumerable())
                    {
                        action();
                    }
                }) { IsBackground = true }.Start();
            }

            public void Schedule(Action action)
            {
                mActions.Add(action);
            }
        }
    }
}

namespace Ixvera.IFace.Pri2
{
    public abstract class ModuleRequest
    {
        public abstract Task Init();
        public abstract Task Connect();
        public abstract Task Disconnect();
        public abstract Task Terminate();
    }

    public class ForwardingModule<T> : ModuleRequest where T : ModuleRequest, new()
    {
        private T mModule = new T();

        public override Task Init()
        {
            return mModule.Init();
        }

        public override Task Connect()
        {
            return mModule.Connect();
        }

        public override Task Disconnect()
        {
            return mModule.Disconnect();
        }

        public override Task Terminate()
        {
            return mModule.Terminate();
        }
    }
}

namespace Ixvera.IFace.Dmmi
{
    public class ConsumableBlacklistEntry
    {
    }
}

namespace Ixvera.IFace.Dmmiconsumableblacklist
{
    public interface IConsumableBlacklistServer
    {
        void SetConsumableBlacklist(int version, List<ConsumableBlacklistEntry> consumableBlacklist);
    }

    public interface IServer
    {
        IConsumableBlacklistServer Get();
    }

    public static class ServerConnector
    {
        public static IServer Server { get; private set; }

        public static void RegisterServer(IServer server)
        {
            Server = server;
        }

        public static void UnregisterServer()
        {
            Server = null;
        }
    }
}
