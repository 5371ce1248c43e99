using System;
using System.Net.Security;
using System.Web;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

namespace VeldeLia
{
    /// <summary>
    /// 快讯消息
    /// </summary>
    public class QuiklyMsgItem
    {
       String msg;
       
       public String Msg
       {
           get { return msg; }
           set { msg = value; }
       }

       /// <summary>
       /// Json.NET uses this constructor on load; Msg stays null until set.
       /// </summary>
       public QuiklyMsgItem() { }

       public QuiklyMsgItem(String msg)
       {
           this.msg = msg;

       }

       /// <summary>
       /// List controls show the message text through this.
       /// </summary>
       public override string ToString()
       {
           return this.Msg;
       }
    }
}
