/*
 * Covers the watermark detector when no code is present. Microphone writes unmarked noise for the
 * recorder to read, and Listen collects every code, volume and error callback into blocking
 * collections. Each test points AudioRecord.MicrophoneFile at the noise, or at null, before
 * starting a recording.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using Android.Media;
using Cyrodor.Watermark;
using Xunit;
using static Cyrodor.Watermark.WatermarkEnum;

namespace Wellelor.Tests.App
{
    /// <summary>The watermark part's branches besides a found code (JoinedAtStartTests), on the app's container.</summary>
    public class WatermarkJobTests
    {
        /// <summary>Writes 16-bit PCM noise without a mark.</summary>
        static string Microphone()
        {
            var random = new Random(7);
            // 9600 samples at two bytes each make a 19200-byte file, and the fixed seed 7 gives
            // the same noise on every run.
            var samples = new short[9600];
            for (var i = 0; i < samples.Length; i++)
                samples[i] = (short)random.Next(-3000, 3000);
            var path = Path.GetTempFileName();
            var bytes = new byte[samples.Length * 2];
            Buffer.BlockCopy(samples, 0, bytes, 0, bytes.Length);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        static (BlockingCollection<string> codes, BlockingCollection<double> volumes, BlockingCollection<WatermarkError> errors) Listen(IWatermark watermark)
        {
            var result = (new BlockingCollection<string>(), new BlockingCollection<double>(), new BlockingCollection<WatermarkError>());
            watermark.OnCodeFound = (code, confidence) => result.Item1.Add(code);
            watermark.OnVolumeChange = volume => result.Item2.Add(volume);
            watermark.OnError = error => result.Item3.Add(error);
            return result;
        }

        [Fact]
        public void AudioWithoutACodeRaisesOnlyVolumes()
        {
            AudioRecord.MicrophoneFile = Microphone();
            using var watermark = AppHost.Get<IWatermark>();
            var (codes, volumes, errors) = Listen(watermark);

            watermark.StartRecord();
            // Three volume reports, each within two seconds, show the recording ran; after
            // stopping, no code and no error may have been raised.
            for (var i = 0; i < 3; i++)
                Assert.True(volumes.TryTake(out _, 2000));
            watermark.StopRecord();

            Assert.Empty(codes);
            Assert.Empty(errors);
        }

        [Fact]
        public void AnUninitialisedRecorderRaisesAudioRecorderFailed()
        {
            // Without a microphone file the recorder cannot start, and that must surface as
            // AudioRecorderFailed within five seconds.
            AudioRecord.MicrophoneFile = null;
            using var watermark = AppHost.Get<IWatermark>();
            var (codes, volumes, errors) = Listen(watermark);

            watermark.StartRecord();

            Assert.True(errors.TryTake(out var error, 5000));
            Assert.Equal(WatermarkError.AudioRecorderFailed, error);
            Assert.Empty(codes);
        }
    }
}
