/*
 * Groups the SBR and PS tool settings exposed by AACDecoder.Tools. The constructor creates both
 * with their defaults, so neither property is null until a caller assigns one.
 */
namespace GarriTor.Decoder
{
    public class AACTools
    {
        private AAC_SBR_Tool sbr;

        private AAC_PS_Tool ps;

        public AAC_SBR_Tool SBR
        {
            get
            {
                return sbr;
            }
            set
            {
                sbr = value;
            }
        }

        public AAC_PS_Tool PS
        {
            get
            {
                return ps;
            }
            set
            {
                ps = value;
            }
        }

        public AACTools()
        {
            sbr = new AAC_SBR_Tool();
            ps = new AAC_PS_Tool();
        }
    }
}
