/*
 * Wraps the WPF MediaElement mediaElement1 so a host can load a file, seek, read position and
 * duration, and drive playback. Call setMediaSource first, then Play, and closeMedia when done.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WpfControlLibrary1
{
    /// <summary>
    /// Interaction logic for UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : UserControl
    {
        public UserControl1()
        {
            InitializeComponent();
            // Manual mode lets the Play, Pause and Stop calls below control playback.
            mediaElement1.LoadedBehavior = System.Windows.Controls.MediaState.Manual;
            // Manual mode also means unloading the control does not stop or close the media.
            mediaElement1.UnloadedBehavior = System.Windows.Controls.MediaState.Manual;
        }

        public void setMediaSource(String filename)
        {
            // RelativeOrAbsolute accepts either a full path or a relative one.
            mediaElement1.Source = new System.Uri(filename, UriKind.RelativeOrAbsolute);
        }
        public void closeMedia()
        {
            mediaElement1.Close();
        }
        public double getMediaPosition()
        {
            return mediaElement1.Position.TotalSeconds;
        }
        public void setMediaPosition(double sec)
        {
            TimeSpan secspan = TimeSpan.FromSeconds(sec);
            // Only seeks within zero up to the natural duration apply; in a 120-second clip, 130
            // is ignored.
            if (secspan >= TimeSpan.FromSeconds(0) && secspan < mediaElement1.NaturalDuration)
            {
                mediaElement1.Position = TimeSpan.FromSeconds(sec);
            }
        }

        public double getMediaDuration()
        {
            double value = 0;
            // The duration is unknown until the media has opened, and then 0 is returned.
            if (mediaElement1.NaturalDuration.HasTimeSpan)
            {
                value =  (mediaElement1.NaturalDuration.TimeSpan.TotalSeconds);
            }
            return value;
        }
        public  void  Play()
        {
            mediaElement1.Play();
        }
         public void  Pause()
        {
            mediaElement1.Pause();
        }
         public void  Stop()
        {
            mediaElement1.Stop();
        }
    }
}
