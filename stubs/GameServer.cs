// Stand-in for the game's server, which can't be reached here: a GET of an address answers with
// the JSON file of that name on this machine (the settings' server address points at a folder),
// as the server would send it.
using System;
using System.IO;

namespace GameServerStandIn
{
    public static class GameServer
    {
        public static void Get(string url, Action<bool, string> cb)
        {
            string path = Path.Combine(AppContext.BaseDirectory, url + ".json");
            bool found = File.Exists(path);
            cb(found, found ? File.ReadAllText(path) : null);
        }
    }
}
