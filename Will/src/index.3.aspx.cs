/*
 * Sends a fixed generated file through InitDownload, waits 888 ms, then deletes it. If any step
 * throws, including the delete, a not-found message is written instead.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Threading;
using Will;

public partial class Admin_Tools_Download_index : InitPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string f = "/ProgramData/Generate/Cver.txt";
        try
        {
            InitDownload cDown = new InitDownload();
            cDown._Download(_Init._GetFileLocalPath(f));
            Thread.Sleep(888);
            File.Delete(_Init._GetFileLocalPath(f));
        }
        catch
        {
            Response.Write("未找到签名程序");
        }
    }
}
