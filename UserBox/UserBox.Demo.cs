/*
 * Wraps demo text in an HTML div from a parameter table, turning the text through the given
 * delegate when the language is "tw"; the box style becomes the div's class.
 */
using System;
using System.Text;
using Will;
namespace UserBox
{
	public class Demo
	{
		/// <summary>
		/// 程式起始執行點。
		/// </summary>
		/// <param Name="Paras">傳遞參數 Key-Value 集合</param>
		/// <param Name="ToTW">繁簡轉換 Delegate</param>
		public string Show(System.Collections.Hashtable Paras, WillHandler ToTW)
		{
			// Each key read here must exist, because a missing Hashtable key yields null and
			// ToString then throws.
			bool IsWebEdit = Paras["WILLIsWebEdit"].ToString() == "True";
			string WILLRootPath = Paras["WILLRootPath"].ToString();
			string WillLanguage = Paras["WILLLanguage"].ToString();
			string BoxStyle = Paras["BoxStyle"].ToString();
			string DemoText = Paras["DemoText"].ToString();
			//------------------------------------------------------
			if (WillLanguage.ToLower() == "tw")
			{
				// The language check ignores case, and "en" or any other value leaves the text
				// unchanged.
				DemoText = ToTW(DemoText);
			}
			else if (WillLanguage.ToLower() == "en")
			{
				//英文不需轉換
			}
			//------------------------------------------------------
			System.Text.StringBuilder MyResult = new System.Text.StringBuilder();
			//------------------------------------------------------
			MyResult.Append("<div class=\"" + BoxStyle + "\">");
			MyResult.Append(DemoText);
			MyResult.Append("</div>");
			return MyResult.ToString();

		}

	}

}
