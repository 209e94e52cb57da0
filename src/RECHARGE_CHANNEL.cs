/// <summary>
/// Payment channel for recharge.
/// </summary>
public enum RECHARGE_CHANNEL
{
    None = 0,
    Alipay = 1, //支付宝支付
    WeChat = 2 //微信支付
}
