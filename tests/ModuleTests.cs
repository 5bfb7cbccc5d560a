/*
 * Tests the module through the static ServerConnector that Init fills, so each test must call Init
 * before reaching the server. One test captures console output to check the answer to a blacklist
 * call. The other checks that Terminate clears the registration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Ixvera.Dvcprx.Dmms.ConsumableBlacklist;
using Ixvera.IFace.Dmmi;
using Ixvera.IFace.Dmmiconsumableblacklist;
using Xunit;

public class ModuleTests
{
    [Fact]
    public async Task SetConsumableBlacklistAnswersThatBlacklistingIsNotSupported()
    {
        var output = new StringWriter();
        // Redirects the process-wide console, so any console text written during the call ends up
        // in the writer checked below.
        Console.SetOut(output);
        var module = new Pri2Module();
        await module.Init();

        ServerConnector.Server.Get().SetConsumableBlacklist(
            1, new List<ConsumableBlacklistEntry> { new ConsumableBlacklistEntry(), new ConsumableBlacklistEntry() });
        await module.Disconnect();

        Assert.Contains("This product does not support blacklisting (yet).", output.ToString());
    }

    [Fact]
    public async Task TerminateUnregistersTheServerThatInitRegistered()
    {
        var module = new Pri2Module();
        await module.Init();

        Assert.IsType<Server>(ServerConnector.Server.Get());
        await module.Terminate();

        Assert.Null(ServerConnector.Server);
    }
}
