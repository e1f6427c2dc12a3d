// Stand-in for Android.Media.AudioRecord. The microphone here is a file of raw 16-bit
// little-endian PCM (MicrophoneFile), read in real time; after its end the microphone hears
// silence. Without a microphone file the recorder stays uninitialised and StartRecording throws,
// as the platform does.
using System;
using System.IO;
using System.Threading;

namespace Android.Media
{
    public partial class AudioRecord : Java.Lang.Object
    {
        const int ErrorInvalidOperation = -3;

        readonly int sampleRate;
        FileStream input;

        /// <summary>Path of the PCM file the microphone hears; null means no usable microphone.</summary>
        public static string MicrophoneFile { get; set; }

        /// <summary>
        /// This stub ignores the audio source, and any encoding other than 16-bit PCM leaves the
        /// recorder uninitialised, unlike Android, which also records 8-bit and float PCM.
        /// </summary>
        public AudioRecord(AudioSource audioSource, int sampleRateInHz, ChannelIn channelConfig, Encoding audioFormat, int bufferSizeInBytes)
        {
            sampleRate = sampleRateInHz;
            ChannelCount = channelConfig == ChannelIn.Stereo ? 2 : 1;
            var file = MicrophoneFile;
            if (file != null && File.Exists(file) && audioFormat == Encoding.Pcm16bit && bufferSizeInBytes > 0)
            {
                input = File.OpenRead(file);
                State = State.Initialized;
            }
        }

        public State State { get; private set; } = State.Uninitialized;

        public RecordState RecordingState { get; private set; } = RecordState.Stopped;

        public int ChannelCount { get; }

        public int SampleRate => sampleRate;

        public void StartRecording()
        {
            if (State != State.Initialized)
                throw new Java.Lang.IllegalStateException("startRecording() called on an uninitialized AudioRecord.");
            RecordingState = RecordState.Recording;
        }

        public int Read(short[] audioData, int offsetInShorts, int sizeInShorts)
        {
            if (State != State.Initialized || RecordingState != RecordState.Recording)
                return ErrorInvalidOperation;
            var bytes = new byte[sizeInShorts * 2];
            var got = input.Read(bytes, 0, bytes.Length);
            Array.Clear(audioData, offsetInShorts, sizeInShorts);
            Buffer.BlockCopy(bytes, 0, audioData, offsetInShorts * 2, got - got % 2);
            Thread.Sleep(sizeInShorts * 1000 / (sampleRate * ChannelCount));
            return sizeInShorts;
        }

        public void Stop()
        {
            if (State != State.Initialized)
                throw new Java.Lang.IllegalStateException("stop() called on an uninitialized AudioRecord.");
            RecordingState = RecordState.Stopped;
        }

        public void Release()
        {
            RecordingState = RecordState.Stopped;
            State = State.Uninitialized;
            input?.Dispose();
            input = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Release();
            base.Dispose(disposing);
        }
    }
}
