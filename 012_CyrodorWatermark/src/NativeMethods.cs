/*
 * Declares P/Invoke entry points into the detector library. A handle made by AspmDetSimpleInit is
 * passed to the detection, frame, payload and flush calls, and AspmDetDelete frees it.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Cyrodor.Watermark;

/// <summary>
/// The watermark detector library (libaspmdet): negative results are errors.
/// </summary>
internal static class NativeMethods
{
    /// <summary>
    /// The name is given bare, so the runtime's library probing adds the platform's prefix and
    /// extension.
    /// </summary>
    private const string Library = "aspmdet";

    [DllImport(Library, EntryPoint = "aspmDetGetVersion")]
    public static extern IntPtr AspmDetGetVersion();

    [DllImport(Library, EntryPoint = "aspmDetSimpleInit")]
    public static extern IntPtr AspmDetSimpleInit(int sampleRate, int mode);

    [DllImport(Library, EntryPoint = "aspmDetSimpleDetect")]
    public static extern int AspmDetSimpleDetect(IntPtr handle, IntPtr samples, int channels, int bitsPerSample, int numSamples, int flags);

    [DllImport(Library, EntryPoint = "aspmDetIsFrameDone")]
    public static extern int AspmDetIsFrameDone(IntPtr handle);

    [DllImport(Library, EntryPoint = "aspmDetGetNumPayloadBits")]
    public static extern int AspmDetGetNumPayloadBits(IntPtr handle, int layer);

    /// <summary>
    /// CharSet.Ansi marshals the StringBuilder as a narrow character buffer that the call writes
    /// back into.
    /// </summary>
    [DllImport(Library, EntryPoint = "aspmDetGetPayload", CharSet = CharSet.Ansi)]
    public static extern int AspmDetGetPayload(IntPtr handle, int payloadSize, StringBuilder payload, IntPtr confidence, IntPtr reserved);

    [DllImport(Library, EntryPoint = "aspmDetFlush")]
    public static extern int AspmDetFlush(IntPtr handle);

    [DllImport(Library, EntryPoint = "aspmDetDelete")]
    public static extern int AspmDetDelete(IntPtr handle);
}
