/*
 * Defines the message type codes and a message contract that carries a type and values looked up
 * by string key.
 */
namespace WCFMarketDataServer
{
    public enum eMsgType
    {
        eSubcribe = 0,
        eUnsubscribe = 1,
        eTickUpdate = 2,
        eUnsubscribeConnection = 3
    }

    interface IMDMessage
    {
        eMsgType MsgType {get;set;}

        object this[string sIndex] { get; set; }
        string ToString();

    }
}
