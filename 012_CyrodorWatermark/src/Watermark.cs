/*
 * Captures microphone audio on a background thread and passes 100 ms blocks of 16-bit mono PCM to
 * a native detector. Results reach the caller through volume, payload and error callbacks.
 * StartRecord creates the worker once and then signals an AutoResetEvent. Each signal begins a
 * session that creates the AudioRecord and detector handle if needed, then reads, measures and
 * detects until StopRecord, Dispose or an error ends it. At the end of every session the recorder
 * is stopped, the detector flushed and both released before any error goes to OnError. Callbacks
 * run on the worker thread.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Android.Media;
using Cyrodor.UI.Logging;
using static Cyrodor.Watermark.WatermarkEnum;

namespace Cyrodor.Watermark;

public class Watermark : IWatermark
{
    private AudioRecord? audioRecord;
    /// <summary>
    /// 48000 / 10 = 4800 samples, which is 100 ms of mono audio. The same array backs every read
    /// and every detector call.
    /// </summary>
    private readonly short[] audioBuffer = new short[WatermarkConstants.SAMPLE_RATE / 10];
    /// <summary>
    /// The worker blocks on this event before each session. StartRecord and Dispose set it;
    /// auto-reset lets one waiting pass through per Set.
    /// </summary>
    private AutoResetEvent autoResetEvent = new(false);
    private IntPtr detHandle = IntPtr.Zero;
    private bool disposed;
    private WatermarkError errorAudioDetection;
    private bool quitThread;
    private Thread? recordThread;
    private bool stopRecording;
    /// <summary>
    /// Invoked on the worker thread, not on the thread that set them.
    /// </summary>
    public Action<string, float>? OnCodeFound { private get; set; }
    public Action<WatermarkError>? OnError { private get; set; }
    public Action<double>? OnVolumeChange { private get; set; }

    public Watermark()
    {
        try
        {
            // Any exception from loading this native library is swallowed.
            Java.Lang.JavaSystem.LoadLibrary("gnustl_shared");
        }
        catch (Exception)
        {
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public void StartRecord()
    {
        // If recordThread is null, create it and start it
        if (recordThread == null)
        {
            // Created only once; later calls reuse the waiting worker by setting the event.
            recordThread = new Thread(ReadAudio);
            recordThread.Start();
        }

        // Reset stopRecording flag and signal recordThread to start if it was waiting on autoResetEvent
        stopRecording = false;
        autoResetEvent.Set();
    }

    public void StopRecord()
    {
        // Only sets the flag. The worker sees it after its current Read and detect step, then ends
        // the session and waits for the next signal.
        stopRecording = true;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!disposed)
        {
            // Signal the thread to quit and unblock it if it's waiting
            quitThread = true;
            // Setting the event releases a worker blocked in WaitOne so it can see quitThread and
            // exit.
            autoResetEvent.Set();

            // Wait for the thread to end its session and release the recorder and detector
            if (recordThread != null && Thread.CurrentThread != recordThread)
            {
                // Skipped when Dispose runs on the worker itself, such as from a callback, since
                // joining the current thread would never return.
                recordThread.Join();
            }

            // Dispose of the AutoResetEvent
            if (autoResetEvent != null)
            {
                autoResetEvent.Dispose();
                autoResetEvent = null;
            }

            // Release the AudioRecord
            if (audioRecord != null)
            {
                audioRecord.Dispose();
                audioRecord = null;
            }

            // Reset the detector handle
            detHandle = IntPtr.Zero;

            // Clear the callback actions
            OnCodeFound = null;
            OnError = null;
            OnVolumeChange = null;

            disposed = true;
        }
    }

    private void InitializeAudioRecord()
    {
        // The buffer size is given in bytes: 4800 samples × 2 = 9600.
        audioRecord ??= new AudioRecord(AudioSource.Mic, WatermarkConstants.SAMPLE_RATE, ChannelIn.Mono,
            Android.Media.Encoding.Pcm16bit, audioBuffer.Length * sizeof(short));

        if (detHandle == IntPtr.Zero)
        {
            var p = NativeMethods.AspmDetGetVersion();
            Logs.Info("SimpleDetector Library Version = " + Marshal.PtrToStringAnsi(p),
                WatermarkConstants.LOGGING_CHANNEL);

            detHandle = NativeMethods.AspmDetSimpleInit(WatermarkConstants.SAMPLE_RATE, 0);
            if (detHandle == IntPtr.Zero)
            {
                Logs.Info("StartRecord::Error in aspmDetSimpleInit", WatermarkConstants.LOGGING_CHANNEL);
                // Caught in ReadAudio and reported as WatermarkError.InitializationFailed.
                throw new DetectorInitializationFailed();
            }
        }
    }

    private void ReadAudio()
    {
        while (!quitThread)
        {
            // Wait for the signal to start.
            autoResetEvent.WaitOne();

            // Reset per session so an error from the previous session does not end the new one at
            // once.
            errorAudioDetection = WatermarkError.None;

            try
            {
                while (!quitThread && !stopRecording && errorAudioDetection == WatermarkError.None)
                {
                    // Initialize and start AudioRecord if needed
                    if (audioRecord == null || audioRecord.RecordingState == RecordState.Stopped)
                    {
                        InitializeAudioRecord();
                        audioRecord!.StartRecording();
                    }

                    // Read audio data
                    var read = audioRecord.Read(audioBuffer, 0, audioBuffer.Length);

                    // Calculate RMS
                    double rms = 0;
                    // Sum of squares over only the samples actually read. For samples 3 and 4 that
                    // is 9 + 16 = 25.
                    for (var i = 0; i < read; i++)
                    {
                        rms += audioBuffer[i] * audioBuffer[i];
                    }

                    if (read > 0)
                    {
                        // 25 / 2 = 12.5, and its square root is about 3.54. A zero or negative
                        // read skips the callback.
                        OnVolumeChange?.Invoke(Math.Sqrt(rms / read));
                    }

                    // Attempt detection
                    var ptr = Marshal.AllocHGlobal(audioBuffer.Length * Marshal.SizeOf<short>());
                    Marshal.Copy(audioBuffer, 0, ptr, audioBuffer.Length);
                    var det = NativeMethods.AspmDetSimpleDetect(detHandle, ptr, audioRecord.ChannelCount, 16, read, 0);
                    Marshal.FreeHGlobal(ptr);

                    // A negative result sets the error, which ends the inner loop after this pass.
                    if (det < 0)
                    {
                        Logs.Info("ReadAudio::Error in aspmDetSimpleDetect", WatermarkConstants.LOGGING_CHANNEL);
                        errorAudioDetection = WatermarkError.DetectionFailed;
                    }
                    else
                    {
                        // A positive result means a frame is complete. Zero means more audio is
                        // needed, so the loop just reads again.
                        var bDone = NativeMethods.AspmDetIsFrameDone(detHandle);
                        if (bDone > 0)
                        {
                            // One character per four payload bits, rounded up, plus one. For
                            // example, 32 bits gives (32 + 3) / 4 + 1 = 9.
                            var payloadSize = (NativeMethods.AspmDetGetNumPayloadBits(detHandle, -1) + 3) / 4 + 1;
                            var payload = new StringBuilder(payloadSize);
                            // The native call writes the confidence here. The memory is freed
                            // after both branches.
                            var pConfidence = Marshal.AllocHGlobal(Marshal.SizeOf<float>());

                            var iErr = NativeMethods.AspmDetGetPayload(detHandle, payloadSize, payload, pConfidence,
                                IntPtr.Zero);
                            if (iErr < 0)
                            {
                                Logs.Info("ReadAudio::Error in aspmDetGetPayload", WatermarkConstants.LOGGING_CHANNEL);
                                errorAudioDetection = WatermarkError.GetPayloadFailed;
                            }
                            else
                            {
                                var confidence = Marshal.PtrToStructure<float>(pConfidence);

                                Logs.Info(
                                    "ReadAudio::Detected! Confidence = " +
                                    Math.Round((decimal)confidence, 3, MidpointRounding.AwayFromZero) +
                                    " | Payload = " + payload, WatermarkConstants.LOGGING_CHANNEL);

                                OnCodeFound?.Invoke(payload.ToString(), confidence);
                            }

                            Marshal.FreeHGlobal(pConfidence);
                        }
                        else if (bDone < 0)
                        {
                            Logs.Info("ReadAudio::Error in aspmDetIsFrameDone", WatermarkConstants.LOGGING_CHANNEL);
                            errorAudioDetection = WatermarkError.FrameDetectionFailed;
                        }
                    }
                }

                // Stop the AudioRecord if we exit the loop
                if (audioRecord != null && audioRecord.RecordingState == RecordState.Recording)
                {
                    audioRecord.Stop();
                }

                // Try to flush the stream
                if (detHandle != IntPtr.Zero && NativeMethods.AspmDetFlush(detHandle) < 0)
                {
                    Logs.Info("ReadAudio::Error in aspmDetFlush", WatermarkConstants.LOGGING_CHANNEL);
                    errorAudioDetection = WatermarkError.ResetFailed;
                }
            }
            catch (DetectorInitializationFailed e)
            {
                // Each catch ends the session and maps the exception to an error code. Release and
                // reporting still follow below.
                Logs.Error("ReadAudio::DetectorInitializationFailed in ReadAudio look -> " + e.Message,
                    WatermarkConstants.LOGGING_CHANNEL);
                errorAudioDetection = WatermarkError.InitializationFailed;
            }
            catch (Java.Lang.IllegalStateException e)
            {
                Logs.Error("ReadAudio::IllegalStateException in ReadAudio look -> " + e.Message,
                    WatermarkConstants.LOGGING_CHANNEL);
                errorAudioDetection = WatermarkError.AudioRecorderFailed;
            }
            catch (Exception e)
            {
                Logs.Error("ReadAudio::Exception in ReadAudio look -> " + e.Message,
                    WatermarkConstants.LOGGING_CHANNEL);
                errorAudioDetection = WatermarkError.Unknown;
            }

            // Release the detector and the AudioRecord
            ReleaseAudioRecord();

            if (errorAudioDetection != WatermarkError.None)
            {
                // At most one error per session, raised after resources are released. The worker
                // then waits again unless quitting.
                OnError?.Invoke(errorAudioDetection);
            }
        }
    }

    private void ReleaseAudioRecord()
    {
        if (detHandle != IntPtr.Zero)
        {
            // A failed delete is only logged; the handle is cleared either way.
            if (NativeMethods.AspmDetDelete(detHandle) < 0)
            {
                Logs.Info("Release::Error in aspmDetDelete", WatermarkConstants.LOGGING_CHANNEL);
            }

            detHandle = IntPtr.Zero;
        }

        if (audioRecord != null)
        {
            audioRecord.Release();
            audioRecord = null;
        }
    }

    ~Watermark()
    {
        // Follows the same path as Dispose, including signalling and joining the worker.
        Dispose(false);
    }

    [Serializable]
    private class DetectorInitializationFailed : Exception
    {
        /// <summary>
        /// Thrown only by InitializeAudioRecord when the detector handle cannot be created.
        /// </summary>
        public override string Message => "Custom Exception: Detector Initialization Failed!";
    }
}
