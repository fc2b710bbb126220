// The start: does the game's script host part. It creates the script, then for each line of standard
// input (dead, alive, arrested or free) sets the player's state in the stand-in and raises one tick.
using System;
using System.Threading;
using GTA;

class Program
{
    static void Main()
    {
        // With no sound card, Mono keeps a pool thread busy per clip: let each clip start at once.
        ThreadPool.SetMinThreads(8, 8);
        Script script = new Death.BustedDeathSoundScript();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line == "dead" || line == "alive")
            {
                Game.LocalPlayer.Character.isDead = line == "dead";
            }
            if (line == "arrested" || line == "free")
            {
                Game.LocalPlayer.isBeingArrested = line == "arrested";
            }
            script.RaiseTick();
            Thread.Sleep(100);
        }
        // SoundPlayer plays on a background thread: let a started clip finish.
        Thread.Sleep(3000);
    }
}
