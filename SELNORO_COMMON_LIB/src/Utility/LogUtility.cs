using System.Collections.Generic;

namespace SELNORO_COMMON_LIB.Utility
{
    /// <summary>
    /// メッセージリスト: the messages of one process, each its level ("E" error, "W" warning) and
    /// its text; the host reads them when the work is done.
    /// </summary>
    public static class LogUtility
    {
        private static readonly List<KeyValuePair<string, string>> _msgList = new List<KeyValuePair<string, string>>();

        /// <summary>メッセージを追加する</summary>
        public static void AddMsgList(string level, string message)
        {
            lock (_msgList)
            {
                _msgList.Add(new KeyValuePair<string, string>(level, message));
            }
        }

        /// <summary>追加されたメッセージを順に返す</summary>
        public static List<KeyValuePair<string, string>> GetMsgList()
        {
            lock (_msgList)
            {
                return new List<KeyValuePair<string, string>>(_msgList);
            }
        }
    }
}
