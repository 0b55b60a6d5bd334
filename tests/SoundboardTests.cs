using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using OfficialVelneLixSoundboard.My.Resources;
using Xunit;

namespace OfficialVelneLixSoundboard.Tests
{
    public class SoundboardTests
    {
        /// <summary>
        /// Plays through stubs/asound.conf, which writes the samples to a file as they play and holds
        /// back the last buffer until the device closes, so the file must hold a start of the clip.
        /// </summary>
        [Fact]
        public void EachButtonPlaysItsOwnClip()
        {
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.Combine(UpdateServer.Root(), "stubs", "asound.conf"));
            using (var form = new xavier())
            {
                form.Show();
                foreach (var (button, clip) in new[] {
                    (form.Button2, Resources.Xavier64), (form.Button1, Resources.Xavier64_2), (form.Button3, Resources.xavier64_3), (form.Button4, Resources.Xavier64_4) })
                {
                    var wave = new BinaryReader(clip).ReadBytes((int)clip.Length);
                    int start = Encoding.ASCII.GetString(wave).IndexOf("data") + 8;
                    File.Delete("/tmp/soundboard-22050.raw");
                    button.PerformClick();
                    Thread.Sleep(1500);
                    var played = File.ReadAllBytes("/tmp/soundboard-22050.raw");
                    Assert.InRange(played.Length, 4000, wave.Length - start);
                    Assert.True(played.SequenceEqual(wave.Skip(start).Take(played.Length)), button.Text + " played another clip");
                }
            }
        }
    }
}
