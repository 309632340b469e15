/*
 * Declares an empty abstract base type for audio decoders, with no members.
 */
namespace GarriTor
{
    public abstract class AudioDecoderBase
    {
    }
}
