/*
 * Send options as bit flags; each member is one bit, so they combine with |, and None is zero.
 */
using System;

namespace Common
{
    [Flags]
    public enum PacketFlags
    {
        None = 0,
        Reliable = 1 << 0,
        Unsequenced = 1 << 1,
        NoAllocate = 1 << 2
    }
}
