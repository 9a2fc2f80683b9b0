/*
 * Generates a three-letter code, stores it in the session under a fixed key and returns it as a
 * distorted GIF image. Implementing IRequiresSessionState gives the handler session access, which
 * the Session assignment depends on. The load handler calls one method that makes the code with a
 * cryptographic random generator and then passes it to the drawing method, which writes the image
 * bytes straight to the response.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web.UI;

public partial class Admin_Tools_Login_ValidateCode : InitProperty, System.Web.SessionState.IRequiresSessionState
{
    public void Page_Load(Object sender, EventArgs e)
    {
        Page_Load_Run();
    }

    ///------------------------------------------------------------------------------------
    /// <summary>
    /// 执行函数
    /// </summary>
    ///------------------------------------------------------------------------------------
    private void Page_Load_Run()
    {
        // 从随机数类中，自动获取随机数，
        string wnum = _GetRandomNum(3);

        // 将此随机数字，存放到 Session 中。
        Session[_Init._App(-780724500)] = wnum;

        // 执行此函数，输出验证图片。
        _CreateCheckCodeImage(wnum);
    }

    ///------------------------------------------------------------------------------------
    /// <summary>
    /// 验证码_创建随机数
    /// </summary>
    /// <param name="num">产生随规定位数的随机数</param>
    /// <returns>返回产生的随机数</returns>
    ///------------------------------------------------------------------------------------
    private string _GetRandomNum(int num)
    {
        string result = string.Empty;
        byte[] buffer = new byte[4];
        using (System.Security.Cryptography.RNGCryptoServiceProvider ro = new System.Security.Cryptography.RNGCryptoServiceProvider())
        {
            for (int i = 0; i < num; i++)
            {
                ro.GetBytes(buffer);
                // The mask clears the sign bit so the value is never negative before the modulo; a
                // value of 53 gives 53 % 26 = 1, which maps to 'B'.
                int number = BitConverter.ToInt32(buffer, 0) & int.MaxValue;
                char code = (char)('A' + (char)(number % 26));
                result = result + code.ToString();
            }
        }
        return result;
    }

    ///------------------------------------------------------------------------------------
    /// <summary>
    /// 验证码_输出验证图片
    /// </summary>
    /// <param name="checkCode">要生成验证码的字符创</param>
    ///------------------------------------------------------------------------------------
    private void _CreateCheckCodeImage(string checkCode)
    {
        int randAngle = 30;                         //随机转动角度 
        // Width grows by 23 pixels per character, so a three-letter code gives a 69 by 28 image.
        int mapwidth = (int)(checkCode.Length * 23);//图片宽度 
        Bitmap map = new Bitmap(mapwidth, 28);      //创建图片背景 

        Graphics graph = Graphics.FromImage(map);
        graph.Clear(Color.White);//清除画面，填充背景 

        graph.DrawRectangle(new Pen(Color.OldLace, 0), 0, 0, map.Width - 1, map.Height - 1);//画一个边框 
        Random rand = new Random();
        //背景噪点生成 


        Pen blackPen = new Pen(Color.LightGray, 0);
        // One hundred 1-by-1 light gray squares at random positions form the background noise.
        for (int i = 0; i < 100; i++)
        {
            int x = rand.Next(0, map.Width);
            int y = rand.Next(0, map.Height);
            graph.DrawRectangle(blackPen, x, y, 1, 1);
        }

        //验证码旋转，防止机器识别 

        char[] chars = checkCode.ToCharArray();//拆散字符串成单字符数组 


        //文字距中 
        StringFormat format = new StringFormat(StringFormatFlags.NoClip);
        format.Alignment = StringAlignment.Center;
        format.LineAlignment = StringAlignment.Center;

        //定义颜色 
        Color[] c = { Color.Black, Color.Red, Color.DarkBlue, Color.Green, Color.Orange, Color.Brown, Color.DarkCyan, Color.Purple };
        //定义字体 
        string[] font = { "Verdana", "Microsoft Sans Serif", "Comic Sans MS", "Arial", "宋体" };

        for (int i = 0; i < chars.Length; i++)
        {
            int cindex = rand.Next(7);
            int findex = rand.Next(5);

            Font f = new System.Drawing.Font(font[findex], 14, System.Drawing.FontStyle.Bold);//字体样式(参数2为字体大小) 
            Brush b = new System.Drawing.SolidBrush(c[cindex]);

            // Each character is drawn at a fresh origin: translate by (16,16), rotate by a random
            // angle from -30 to 29 degrees, draw, undo the rotation, then translate by (2,-16).
            Point dot = new Point(16, 16);
            float angle = rand.Next(-randAngle, randAngle);//转动的度数 

            graph.TranslateTransform(dot.X, dot.Y);//移动光标到指定位置 
            graph.RotateTransform(angle);
            graph.DrawString(chars[i].ToString(), f, b, 1, 1, format);
            //转回去 
            graph.RotateTransform(-angle);
            // Undoing the rotation first keeps this shift along the axes, so the origin moves 18
            // pixels right and back to the top each time, placing three characters at about x =
            // 16, 34 and 52.
            graph.TranslateTransform(2, -dot.Y);
        }

        //生成图片 
        System.IO.MemoryStream ms = new System.IO.MemoryStream();
        // The image is encoded into memory first, so earlier output can be cleared and only the
        // GIF bytes are sent, under the content type from _App.
        map.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
        Response.ClearContent();
        Response.ContentType = _Init._App(-780811003);
        Response.BinaryWrite(ms.ToArray());
        // The Graphics and Bitmap are disposed only after the bytes have been written.
        graph.Dispose();
        map.Dispose();
    }
}
