using System;
using static Cyrodor.Watermark.WatermarkEnum;

namespace Cyrodor.Watermark;

/// <summary>
/// Listens to the microphone for an audio watermark; the callbacks run on the recording thread.
/// </summary>
public interface IWatermark : IDisposable
{
    Action<string, float>? OnCodeFound { set; }
    Action<WatermarkError>? OnError { set; }
    Action<double>? OnVolumeChange { set; }

    void StartRecord();
    void StopRecord();
}
