// Log-server stand-in (namespace LogCollection): the log collection client the statistics code
// sends its records with. No log server exists here: SendToLogServer prints the line it would
// send. FightCapacity is the combat-power record; its protocol string carries the user id and
// the value.
using System;

namespace LogCollection
{
    public class FightCapacity
    {
        public string userID;
        public string value;

        public string GetProtocolString()
        {
            return "FightCapacity|" + userID + "|" + value;
        }
    }

    public static class LogCollectionHelper
    {
        public static void SendToLogServer(string line)
        {
            Console.WriteLine("log server: " + line);
        }
    }
}
