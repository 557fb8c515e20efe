// Stand-in for Windows Media Player's COM component (namespace WMPLib), which can't be had here.
// In the game on Windows the real one serves. It plays nothing: the console is its speaker.
using System;

namespace WMPLib
{
    public class WindowsMediaPlayer
    {
        string url;
        bool playing;

        public WindowsMediaPlayer()
        {
            controls = new Controls(this);
        }

        /// <summary>Loads a sound; with settings.autoStart on (the default) it also plays it.</summary>
        public string URL
        {
            get { return url; }
            set
            {
                url = value;
                playing = false;
                if (settings.autoStart)
                    controls.play();
            }
        }

        public Settings settings { get; } = new Settings();

        public Controls controls { get; }

        public class Settings
        {
            public bool autoStart { get; set; } = true;
        }

        /// <summary>A sound plays until stop() or the next URL: it has no length here.</summary>
        public class Controls
        {
            readonly WindowsMediaPlayer player;

            internal Controls(WindowsMediaPlayer player)
            {
                this.player = player;
            }

            public void play()
            {
                if (!player.playing)
                    Console.WriteLine("Sound: play " + player.URL);
                player.playing = true;
            }

            public void stop()
            {
                Console.WriteLine("Sound: stop " + player.URL);
                player.playing = false;
            }
        }
    }
}
