/*
 * Plays a random death sound once each time the player dies, and a busted sound once each time an
 * arrest begins, by polling game state on every script tick. Two flags latch after a sound plays
 * so it does not replay on later ticks. They reset when the player is alive again or is no longer
 * being arrested.
 */
using GTA;
using System;

namespace Death
{
    public class BustedDeathSoundScript : Script
    {
        /// <summary>
        /// Set after a death sound is chosen and cleared on any tick where the character is alive.
        /// </summary>
        private bool dead = false;
        /// <summary>
        /// Set after the busted sound plays and cleared on any tick where no arrest is in progress.
        /// </summary>
        private bool prevent = false;
        private Random rand = new Random();

        public BustedDeathSoundScript()
        {
            Tick += OnTick;
        }

        private void OnTick(object sender, EventArgs e)
        {
            bool arrested = GTA.Native.Function.Call<bool>("IS_PLAYER_BEING_ARRESTED", Game.LocalPlayer);

            if (Player.Character.isDead && !dead)
            {
                // Next's upper bound is exclusive, so roll is 1 to 5, one value per death file.
                int roll = rand.Next(1, 6);
                if (roll == 1)
                {
                    // The path is built from the application's base directory.
                    System.Media.SoundPlayer sound = new System.Media.SoundPlayer(AppDomain.CurrentDomain.BaseDirectory + @"\scripts\DEAD_SOUND\DEATH_01.wav");
                    sound.Play();
                }
                if (roll == 2)
                {
                    System.Media.SoundPlayer sound = new System.Media.SoundPlayer(AppDomain.CurrentDomain.BaseDirectory + @"\scripts\DEAD_SOUND\DEATH_02.wav");
                    sound.Play();
                }
                if (roll == 3)
                {
                    System.Media.SoundPlayer sound = new System.Media.SoundPlayer(AppDomain.CurrentDomain.BaseDirectory + @"\scripts\DEAD_SOUND\DEATH_03.wav");
                    sound.Play();
                }
                if (roll == 4)
                {
                    System.Media.SoundPlayer sound = new System.Media.SoundPlayer(AppDomain.CurrentDomain.BaseDirectory + @"\scripts\DEAD_SOUND\DEATH_04.wav");
                    sound.Play();
                }
                if (roll == 5)
                {
                    System.Media.SoundPlayer sound = new System.Media.SoundPlayer(AppDomain.CurrentDomain.BaseDirectory + @"\scripts\DEAD_SOUND\DEATH_05.wav");
                    sound.Play();
                }
                
                // Set even though roll always matches one branch, so a death triggers at most one
                // sound.
                dead = true;
            }

            if (arrested && !prevent)
            {
                System.Media.SoundPlayer bustedSound = new System.Media.SoundPlayer(AppDomain.CurrentDomain.BaseDirectory + @"\scripts\DEAD_SOUND\BUSTED.wav");
                bustedSound.Play();
                prevent = true;
            }

            // The flags are reset after the checks above, so a sound played this tick is not
            // re-armed until the condition clears.
            if (Player.Character.isAlive)
            {
                dead = false;
            }
            if (!arrested)
            {
                prevent = false;
            }
        }
    }
}
