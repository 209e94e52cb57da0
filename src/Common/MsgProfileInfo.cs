/*
 * Holds a message id and a long parameter, both starting at zero.
 */
namespace Common
{
    public class MsgProfileInfo
    {
        public int iMsgID { get; set; } = 0;
        public long iMsgParam { get; set; } = 0;
    }
}
