/*
 * Box nests the types that describe a popup form: a PopStruct carries the popup's own details plus
 * an array of PopParaStruct field descriptors, and each descriptor pairs a value with a channel,
 * an editor kind, an input rule and flags. The two static helpers turn text into ValueEditor and
 * ValueRule values without regard to case, and fall back to Input and All for any text they do not
 * know.
 */
using System;

namespace Will
{
  public class Box
  {

	public enum PopChannel
	{
	  Common = 0,
	  Expert = 1,
	  Other = 2,
	  Info = 3,
	  Config = 4,
	  Data = 5,
	  Normal = 6,
	  Tiny = 7,
	  Big = 8,
	  Advanced = 9,
	  Basic = 10,
	  Class = 11,
	  Style = 12,
	  fc = 13,
	  ic = 14,
	  nn = 15,
	  内部 = 16,
	  外部 = 17,
	  游客 = 18,
	  自定义 = 19
	}
	public struct PopParaStruct
	{
	  public Box.PopChannel Channel;

	  public string ID;

	  public string Name;

	  public string Info;

	  public int MaxLength;

	  public int Size;

	  public Box.ValueEditor Editor;

	  public Box.ValueRule Rule;

	  public bool IsEnable;

	  public bool IsVisible;

	  public bool IsMust;

	  public string Value;

	  public string DefaultSelect;
	}
	/// <summary>
	/// Paras defaults to null in a new PopStruct until an array is assigned.
	/// </summary>
	public struct PopStruct
	{
	  public int ID;

	  public string Name;

	  public string Title;

	  public string Info;

	  public string Icon;

	  public bool AutoHeight;

	  public Box.PopParaStruct[] Paras;
	}
	/// <summary>
	/// _GetValueEditor can produce only 17 of these members; names such as Options, Color or 颜色
	/// come back as Input.
	/// </summary>
	public enum ValueEditor
	{
	  Input = 0,
	  Password = 1,
	  Select = 2,
	  HtmlTextArea = 3,
	  TextArea = 4,
	  StyleEditor = 5,
	  SkinEditor = 6,
	  MenuEditor = 7,
	  ArticleChoose = 8,
	  ProductChoose = 9,
	  ImageChoose = 10,
	  FlashChoose = 11,
	  PageChoose = 12,
	  CallChoose = 13,
	  SqlEditor = 14,
	  PageBackgroundEditor = 15,
	  PageBackgroundEditor2 = 16,
	  Text = 17,
	  Options = 18,
	  Color = 19,
	  Image = 20,
	  SQL = 21,
	  SelfForm = 22,
	  edHTML = 23,
	  edNumber = 24,
	  edSelectColor = 25,
	  edSelectMediauploader = 26,
	  edText = 27,
	  下列 = 28,
	  单选 = 29,
	  只读 = 30,
	  多行 = 31,
	  密码 = 32,
	  文件 = 33,
	  文本 = 34,
	  日期 = 35,
	  滑块 = 36,
	  系统变量 = 37,
	  自助变量 = 38,
	  货币手控 = 39,
	  货币智控 = 40,
	  链接 = 41,
	  颜色 = 42
	}
	/// <summary>
	/// None shares the value 0 with All, so the two compare equal, and _GetValueRule can only
	/// return All or one of the five Only members.
	/// </summary>
	public enum ValueRule
	{
	  All = 0,
	  OnlyNum = 1,
	  OnlyCharAndNum = 2,
	  OnlyChinese = 3,
	  OnlyDate = 4,
	  OnlyEMail = 5,
	  // No input rule, the same kind as All.
	  None = All,
	  String = 6,
	  rgField = 7,
	  rgNo = 8,
	  rgNone = 9
	}
	/// <summary>
	/// The text is lowercased and compared with each known name, so "ImageChoose" becomes
	/// "imagechoose" and returns ImageChoose, while "Options" or "" returns Input; ToLower is
	/// called directly, so the text must not be null.
	/// </summary>
	public static Box.ValueEditor _GetValueEditor(string ValueEditorString)
	{
	  string lowered;
	  if ((lowered = ValueEditorString.ToLower()) != null)
	  {
		if (lowered == "input")
		{
		  return Box.ValueEditor.Input;
		}
		if (lowered == "textarea")
		{
		  return Box.ValueEditor.TextArea;
		}
		if (lowered == "htmltextarea")
		{
		  return Box.ValueEditor.HtmlTextArea;
		}
		if (lowered == "imagechoose")
		{
		  return Box.ValueEditor.ImageChoose;
		}
		if (lowered == "menueditor")
		{
		  return Box.ValueEditor.MenuEditor;
		}
		if (lowered == "pagechoose")
		{
		  return Box.ValueEditor.PageChoose;
		}
		if (lowered == "callchoose")
		{
		  return Box.ValueEditor.CallChoose;
		}
		if (lowered == "flashchoose")
		{
		  return Box.ValueEditor.FlashChoose;
		}
		if (lowered == "pagebackgroundeditor")
		{
		  return Box.ValueEditor.PageBackgroundEditor;
		}
		// The comparisons are exact, so this name does not collide with "pagebackgroundeditor"
		// above it.
		if (lowered == "pagebackgroundeditor2")
		{
		  return Box.ValueEditor.PageBackgroundEditor2;
		}
		if (lowered == "password")
		{
		  return Box.ValueEditor.Password;
		}
		if (lowered == "sqleditor")
		{
		  return Box.ValueEditor.SqlEditor;
		}
		if (lowered == "styleeditor")
		{
		  return Box.ValueEditor.StyleEditor;
		}
		if (lowered == "skineditor")
		{
		  return Box.ValueEditor.SkinEditor;
		}
		if (lowered == "articlechoose")
		{
		  return Box.ValueEditor.ArticleChoose;
		}
		if (lowered == "productchoose")
		{
		  return Box.ValueEditor.ProductChoose;
		}
		if (lowered == "select")
		{
		  return Box.ValueEditor.Select;
		}
	  }
	  return Box.ValueEditor.Input;
	}
	/// <summary>
	/// Only the five Only names are matched, so "OnlyEMail" returns OnlyEMail while "String",
	/// "rgNo" or "None" all return All.
	/// </summary>
	public static Box.ValueRule _GetValueRule(string ValueRuleString)
	{
	  string lowered;
	  if ((lowered = ValueRuleString.ToLower()) != null)
	  {
		if (lowered == "onlycharandnum")
		{
		  return Box.ValueRule.OnlyCharAndNum;
		}
		if (lowered == "onlychinese")
		{
		  return Box.ValueRule.OnlyChinese;
		}
		if (lowered == "onlydate")
		{
		  return Box.ValueRule.OnlyDate;
		}
		if (lowered == "onlyemail")
		{
		  return Box.ValueRule.OnlyEMail;
		}
		if (lowered == "onlynum")
		{
		  return Box.ValueRule.OnlyNum;
		}
	  }
	  return Box.ValueRule.All;
	}
  }
}
