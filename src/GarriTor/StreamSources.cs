namespace GarriTor
{
    public enum StreamSources
    {
        InterleavedADTS = 0,
        /// <summary>
        /// The tests expect both ADTS values to give native raw input 0; only Raw gives 1.
        /// </summary>
        InterleavedMultiChannelADTS = 1,
        // AAC frames without ADTS headers
        Raw = 2
    }
}
