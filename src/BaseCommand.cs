/*
 * Base for JSON command messages: each carries a Command name, and ParseCommand reads that name
 * from raw JSON so a caller can tell which message type to deserialize.
 */
using Newtonsoft.Json.Linq;

namespace CloudOfficeProtocal
{
    public class BaseCommand
    {
        private string command;

        /// <summary>
        /// 命令名
        /// </summary>
        public string Command { get => command; set => command = value; }

        /// <summary>
        /// 解析命令字符串
        /// </summary>
        /// <param name="data">待解析的命令字符串</param>
        public static string ParseCommand(string data)
        {
            var jsonObj = JObject.Parse(data);      //这里也可能会抛出异常
            if (jsonObj.ContainsKey("Command"))
            {
                return jsonObj.GetValue("Command").ToString();
            }
            // A missing Command key yields an empty string, not null.
            return "";

        }
    }
    
}
