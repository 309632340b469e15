// Stand-in for the native AAC decoder library, which cannot be had here. It decodes nothing:
// it holds only the decoder state and the calls that GarriTor's AACDecoder uses.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Decoder
{
    [StructLayout(LayoutKind.Explicit, Size = 33)]
    public struct AACDecoder
    {
        [FieldOffset(0)]
        public bool open;

        // Input format: 0 for ADTS input, 1 for raw input
        [FieldOffset(32)]
        public sbyte rawInput;
    }
}

public static unsafe class Module1
{
    public static int openDecoders;

    public static Decoder.AACDecoder* OpenDecoder()
    {
        Decoder.AACDecoder* decoder = (Decoder.AACDecoder*)Marshal.AllocHGlobal(sizeof(Decoder.AACDecoder));
        *decoder = default;
        decoder->open = true;
        Interlocked.Increment(ref openDecoders);
        return decoder;
    }

    public static void CloseDecoder(Decoder.AACDecoder* decoder)
    {
        if (decoder->open)
        {
            decoder->open = false;
            Interlocked.Decrement(ref openDecoders);
        }
    }

    public static void delete(void* ptr)
    {
        Marshal.FreeHGlobal((IntPtr)ptr);
    }
}
