/*
 * Holds the tag and text of one message; EE_ReSendData replaces both and raises ReSendMessage,
 * which nothing in this class lowers again.
 */
namespace PELDALIX.FormC1.MarketMaking
{
    /// <summary>
    /// 最後送出的報價電文; 伺服器逾時未回應時由使用者確認重送
    /// </summary>
    public class EE_ReSendMessage
    {
        public bool ReSendMessage;
        public string Tag = string.Empty;
        public string MessageData = string.Empty;

        public void EE_ReSendData(string Tag, string MessageData)
        {
            this.Tag = Tag;
            this.MessageData = MessageData;
            ReSendMessage = true;
        }
    }
}
