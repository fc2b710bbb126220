// A plain stand-in for ScriptHookDotNet, the game's script host: only what the script and the host's part call.
using System;

namespace GTA
{
    public class Script
    {
        public event EventHandler Tick;

        public Player Player
        {
            get { return Game.LocalPlayer; }
        }

        public void RaiseTick()
        {
            Tick(this, EventArgs.Empty);
        }
    }

    public static class Game
    {
        public static readonly Player LocalPlayer = new Player();
    }

    public class Player
    {
        public Ped Character = new Ped();
        public bool isBeingArrested;
    }

    public class Ped
    {
        public bool isDead;

        public bool isAlive
        {
            get { return !isDead; }
        }
    }
}

namespace GTA.Native
{
    public static class Function
    {
        public static T Call<T>(string name, params object[] args)
        {
            // Only IS_PLAYER_BEING_ARRESTED is answered here, from the player's flag; the real
            // host runs any named native.
            if (name != "IS_PLAYER_BEING_ARRESTED")
            {
                throw new NotSupportedException(name);
            }
            return (T)(object)((Player)args[0]).isBeingArrested;
        }
    }
}
