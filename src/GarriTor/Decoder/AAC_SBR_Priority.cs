/*
 * Chooses whether the SBR tool favours quality, the default, or performance.
 */
namespace GarriTor.Decoder
{
    public enum AAC_SBR_Priority
    {
        Quality = 0,
        Performance = 1
    }
}
