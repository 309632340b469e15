/*
 * Builds an AAC decoder for interleaved ADTS input, turns on SBR (favouring performance) and PS,
 * then prints the tool settings read back from it; the using block disposes the decoder once
 * printing ends.
 */
using System;
using GarriTor;
using GarriTor.Decoder;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            using (AACDecoder decoder = new AACDecoder())
            {
                decoder.AudioSource = StreamSources.InterleavedADTS;
                decoder.Tools.SBR.Enabled = true;
                decoder.Tools.SBR.Priority = AAC_SBR_Priority.Performance;
                decoder.Tools.PS.Enabled = true;

                AACTools tools = decoder.Tools;
                // Upsample is never set here, so this prints the decoder's default.
                Console.WriteLine("SBR: enabled {0}, priority {1}, upsample {2}", tools.SBR.Enabled, tools.SBR.Priority, tools.SBR.Upsample);
                Console.WriteLine("PS: enabled {0}", tools.PS.Enabled);
            }
        }
    }
}
