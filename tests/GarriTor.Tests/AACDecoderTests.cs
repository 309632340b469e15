/*
 * Checks the AAC decoder wrapper: tool settings start at their defaults and keep assigned values,
 * AudioSource writes the native input-format byte, and both Dispose and the finalizer bring the
 * shared Module1.openDecoders count back down. The disposal tests compare that count before and
 * after, so they expect each constructed wrapper to open exactly one native decoder.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using GarriTor.Decoder;
using Xunit;

namespace GarriTor.Tests
{
    public class AACDecoderTests
    {
        [Fact]
        public void ToolsStartAtTheirDefaultsAndKeepWhatIsSet()
        {
            using (AACDecoder decoder = new AACDecoder())
            {
                Assert.False(decoder.Tools.SBR.Enabled);
                Assert.Equal(AAC_SBR_Priority.Quality, decoder.Tools.SBR.Priority);
                Assert.True(decoder.Tools.SBR.Upsample);
                Assert.False(decoder.Tools.PS.Enabled);

                decoder.Tools.SBR.Priority = AAC_SBR_Priority.Performance;
                decoder.Tools.PS.Enabled = true;
                Assert.Equal(AAC_SBR_Priority.Performance, decoder.Tools.SBR.Priority);
                Assert.True(decoder.Tools.PS.Enabled);

                AACTools tools = new AACTools();
                decoder.Tools = tools;
                Assert.Same(tools, decoder.Tools);
            }
        }

        [Theory]
        [InlineData(StreamSources.InterleavedADTS, 0)]
        [InlineData(StreamSources.InterleavedMultiChannelADTS, 0)]
        [InlineData(StreamSources.Raw, 1)]
        public unsafe void AudioSourceSetsTheNativeInputFormat(StreamSources source, sbyte expected)
        {
            using (AACDecoder decoder = new AACDecoder())
            {
                // Reflection fetches the private pointer field named decoder, and Pointer.Unbox
                // turns the boxed value back into a native struct pointer that the test can read
                // and write.
                FieldInfo field = typeof(AACDecoder).GetField("decoder", BindingFlags.NonPublic | BindingFlags.Instance);
                global::Decoder.AACDecoder* native = (global::Decoder.AACDecoder*)Pointer.Unbox(field.GetValue(decoder));
                // Presets the opposite value (1 for the ADTS cases, 0 for Raw), so the assertion
                // fails unless the setter really writes the byte.
                native->rawInput = (sbyte)(1 - expected);

                decoder.AudioSource = source;

                Assert.Equal(expected, native->rawInput);
            }
        }

        [Fact]
        public void DisposeClosesTheNativeDecoderOnce()
        {
            int before = Module1.openDecoders;
            AACDecoder decoder = new AACDecoder();
            Assert.Equal(before + 1, Module1.openDecoders);

            decoder.Dispose();
            AACDecoder other = new AACDecoder();
            // A second Dispose, after another decoder has opened, must close nothing more, so the
            // count stays at before + 1 while other is open.
            decoder.Dispose();

            Assert.Equal(before + 1, Module1.openDecoders);
            other.Dispose();
            Assert.Equal(before, Module1.openDecoders);
        }

        [Fact]
        public void FinalizerClosesAnAbandonedDecoder()
        {
            int before = Module1.openDecoders;
            Abandon();

            // Collecting and then waiting lets the unreachable decoder's finalizer run, which
            // should bring the count back to before.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            Assert.Equal(before, Module1.openDecoders);
        }

        /// <summary>
        /// NoInlining keeps the new decoder in its own stack frame, so nothing in the test method
        /// keeps it reachable when GC.Collect runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Abandon()
        {
            new AACDecoder();
        }
    }
}
