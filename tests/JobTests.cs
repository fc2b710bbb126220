using System;
using System.IO;
using System.Threading;
using Death;
using GTA;
using Xunit;

public class JobTests
{
    private static readonly string Played = Path.GetTempFileName();
    private readonly BustedDeathSoundScript script = new BustedDeathSoundScript();

    static JobTests()
    {
        // ALSA's default device writes each clip that starts to the file Played.
        string config = Path.GetTempFileName();
        File.WriteAllText(config, "pcm.!default{type file file \"" + Played + "\" slave.pcm{type null}}");
        Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", config);
        // GetTempFileName creates the file, so it is removed here; otherwise the first poll would
        // report a clip.
        File.Delete(Played);
    }

    private bool TickPlays(bool dead, bool arrested)
    {
        Game.LocalPlayer.Character.isDead = dead;
        Game.LocalPlayer.isBeingArrested = arrested;
        script.RaiseTick();
        // Polls 30 times at 100 ms, so a tick that plays nothing costs about three seconds before
        // returning false.
        for (int i = 0; i < 30; i++)
        {
            Thread.Sleep(100);
            if (File.Exists(Played))
            {
                File.Delete(Played);
                return true;
            }
        }
        return false;
    }

    [Fact]
    public void DeathPlaysOneClipPerDeath()
    {
        Assert.True(TickPlays(true, false));
        Assert.False(TickPlays(true, false));
        Assert.False(TickPlays(false, false));
        Assert.True(TickPlays(true, false));
    }

    [Fact]
    public void ArrestPlaysTheBustedClipOncePerArrest()
    {
        Assert.True(TickPlays(false, true));
        Assert.False(TickPlays(false, true));
        Assert.False(TickPlays(false, false));
        Assert.True(TickPlays(false, true));
    }
}
