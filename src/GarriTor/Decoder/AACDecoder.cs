/*
 * Owns a native decoder opened through Module1 in the constructor, alongside a DelegateManager and
 * default AACTools. The AudioSource setter writes the rawInput flag directly into that native
 * struct. Dispose(true) closes and deletes the decoder, then disposes the delegate manager. The
 * finalizer path closes and deletes the decoder only, touching no managed objects.
 */
using System;
using System.Runtime.InteropServices;

namespace GarriTor.Decoder
{
    public class AACDecoder : AudioDecoderBase, IDisposable
    {
        private AACTools tools;

        private unsafe global::Decoder.AACDecoder* decoder;

        private readonly DelegateManager delManager;

        public unsafe AACDecoder()
        {
            decoder = Module1.OpenDecoder();
            delManager = new DelegateManager();
            tools = new AACTools();
        }

        ~AACDecoder()
        {
            Dispose(false);
        }

        private unsafe void ReleaseDecoder()
        {
            // Nulling the pointer after close and delete lets a second Dispose call skip the
            // release.
            if (decoder != null)
            {
                Module1.CloseDecoder(decoder);
                Module1.delete(decoder);
                decoder = null;
            }
        }

        private unsafe void ReleaseDecoderOnFinalize()
        {
            if (decoder != null)
            {
                Module1.CloseDecoder(decoder);
                Module1.delete(decoder);
            }
        }

        public virtual unsafe StreamSources AudioSource
        {
            set
            {
                // Both ADTS sources set rawInput to 0; any other value sets it to 1.
                switch (value)
                {
                    case StreamSources.InterleavedADTS:
                    case StreamSources.InterleavedMultiChannelADTS:
                        decoder->rawInput = 0;
                        break;

                    default:
                        decoder->rawInput = 1;
                        break;
                }
            }
        }

        public virtual AACTools Tools
        {
            get
            {
                return tools;
            }
            set
            {
                tools = value;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally block disposes the delegate manager even if releasing the decoder
                // throws.
                try
                {
                    ReleaseDecoder();
                }
                finally
                {
                    delManager.Dispose();
                }
                return;
            }
            ReleaseDecoderOnFinalize();
        }

        public void Dispose()
        {
            Dispose(true);
            // Once the decoder is released explicitly, the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }
    }
}
