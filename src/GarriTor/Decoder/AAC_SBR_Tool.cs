/*
 * Holds the SBR tool settings: whether it is enabled, its quality-or-performance priority, and
 * whether to upsample. A new instance starts disabled, with Quality priority and upsampling on.
 * The boolean accessors are marshalled as one-byte values.
 */
using System.Runtime.InteropServices;

namespace GarriTor.Decoder
{
    public class AAC_SBR_Tool
    {
        private bool enabled;

        private AAC_SBR_Priority priority;

        private bool upsample;

        public bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return enabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                enabled = value;
            }
        }

        public AAC_SBR_Priority Priority
        {
            get
            {
                return priority;
            }
            set
            {
                priority = value;
            }
        }

        public bool Upsample
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return upsample;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                upsample = value;
            }
        }

        public AAC_SBR_Tool()
        {
            enabled = false;
            priority = AAC_SBR_Priority.Quality;
            // Upsampling starts on even though the tool itself starts disabled.
            upsample = true;
        }
    }
}
