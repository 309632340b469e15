/*
 * Holds a single on/off setting for the PS tool, off by default. The MarshalAs attributes marshal
 * the flag as a one-byte value.
 */
using System.Runtime.InteropServices;

namespace GarriTor.Decoder
{
    public class AAC_PS_Tool
    {
        private bool enabled;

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

        public AAC_PS_Tool()
        {
            enabled = false;
        }
    }
}
