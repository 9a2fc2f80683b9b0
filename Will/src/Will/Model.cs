using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace Will
{
    /// <summary>
    /// 随机字符串长度的枚举型
    /// </summary>
    public enum RandomLength
    {
        /// <summary>
        /// 计算得到8位
        /// </summary>
        Total8,
        /// <summary>
        /// 计算得到10位
        /// </summary>
        Total10,
        /// <summary>
        /// 计算得到12位
        /// </summary>
        Total12,
        /// <summary>
        /// 计算得到14位
        /// </summary>
        Total14,
        /// <summary>
        /// 计算得到17位
        /// </summary>
        Total17,
        /// <summary>
        /// 计算得到20位
        /// </summary>
        Total20,
        Five,
        Four,
        Month_Day_Short,
        No,
        Number04,
        RandomLength5,
        Short4,
        rlQuarter
    }

    /// <summary>
    /// No values are given, so the members are numbered 0 to 7 in the order they are declared.
    /// Inserting or reordering members changes the number of every member after that point,
    /// including any stored or compared as integers.
    /// </summary>
    public enum Message {
        Wrong,
        Success,
        Alarm,
        Info,
        Message,
        Aak,
        Answer,
        Help
    }

    /// <summary>
    /// 处理字符串的委托
    /// </summary>
    /// <param name="Key">委托变量</param>
    /// <returns></returns>
    public delegate string WillHandler(string Key);

}
