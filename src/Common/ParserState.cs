/*
 * Stages of a packet parser; being internal, the enum is visible only inside this assembly.
 */
namespace Common
{
    internal enum ParserState
    {
        PacketSize,
        PacketSizeEx,
        PacketMask,
        PacketBody,
    }
}
