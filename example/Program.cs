// Example start of the module: does the Ixvera host's part, and a DMMI client's call, and no more.
// Arguments: the blacklist version, and how many entries the blacklist holds.
using System.Collections.Generic;
using Ixvera.Dvcprx.Dmms.ConsumableBlacklist;
using Ixvera.IFace.Dmmi;
using Ixvera.IFace.Dmmiconsumableblacklist;

var module = new Pri2Module();
await module.Init();
await module.Connect();

// Throws if fewer than two arguments are given or either is not an integer.
var entryCount = int.Parse(args[1]);
var blacklist = new List<ConsumableBlacklistEntry>();
for (int i = 0; i < entryCount; i++)
{
    blacklist.Add(new ConsumableBlacklistEntry());
}
// Server is set only between Init and Terminate.
ServerConnector.Server.Get().SetConsumableBlacklist(int.Parse(args[0]), blacklist);

await module.Disconnect();
await module.Terminate();
