// Stand-in for Windows Media Player's COM component (namespace WMPLib), which can't be had here.
// In the game on Windows the real one serves. It plays nothing: the console is its speaker.
using System;

namespace WMPLib
{
    public class WindowsMediaPlayer
    {
        public WindowsMediaPlayer()
        {
            controls = new Controls(this);
        }

        /// <summary>Setting it only stores it.</summary>
        public string URL { get; set; }

        public Controls controls { get; }

        public class Controls
        {
            readonly WindowsMediaPlayer player;

            internal Controls(WindowsMediaPlayer player)
            {
                this.player = player;
            }

            public void play()
            {
                Console.WriteLine("Sound: play " + player.URL);
            }

            public void stop()
            {
                Console.WriteLine("Sound: stop " + player.URL);
            }
        }
    }
}
