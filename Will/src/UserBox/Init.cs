/*
 * Describes one popup component, with its identity, tab title, hint text and two input fields, and
 * adds it to a list that is created with the object. Each new Init holds a new list with that
 * single entry, which callers read through BoxArr once the constructor has run.
 */
using static Will.Box;
using System.Collections;

namespace UserBox
{
    public class Init
    {
        public ArrayList BoxArr
        {
            get
            {
                return _BoxArr;
            }
        }
        /// <summary>
        /// The list is created here, before the constructor runs, so the Add through BoxArr at the
        /// end of the constructor has a list to add to. The getter returns this same instance and
        /// has no setter.
        /// </summary>
        private ArrayList _BoxArr = new ArrayList();

        /// <summary>
        /// 初始化组件数据源
        /// 新建组件步骤1：在WebSite/UserBoxs文件夹、WebSite/Model/UserBoxArr文件夹和单元指定文件夹中创建同名组件（框体文件、逻辑文件）
        /// 新建组件步骤2：更新WebSite/Model/UserBoxArr/Init.cs文件，并复制到Will/Will.Box/Init.cs文件中
        /// </summary>
        public Init()
        {
            //创建一个弹出框
            PopStruct Pop = new PopStruct();

            //1、设置组件的ID，必须为数字，请到http://127.0.0.1/Will/Test/SysKey.aspx查找一个未使用的数字，在后台数据库的 U_BoxID 字段进行登记(包括：对象类型、对象ID、对象的属性)
			//注意：下面的变量名不能改！
            Pop.ID = 501;

            //2、设置组件的唯一识别代码，通常与密码列的字段名一致
            Pop.Name = "Demo";

            //3、设置组件的名称，该名称在标签页中显示
            Pop.Title = "示例";

            //4、设置组件的图标。图标放在Will/Box/Boxs/图标 文件夹中
            Pop.Icon = "";

            //5、设置提示信息，请使用6个中文简单介绍组件的功能
            Pop.Info = "这是一个简单的用户文字组件示例";

            //6、设置程序是否自动判断文本框的高度
            Pop.AutoHeight = false;

            //7、创建组件的字段
            PopParaStruct[] Paras = new PopParaStruct[2];
            
            //字段1：样式
            Paras[0].Channel = PopChannel.Config;
            Paras[0].ID = "BoxStyle";
            Paras[0].Name = "容器样式";
			//Paras[0].Editor这一项从枚举ValueEditor中选取，具体可参见类型说明：http://127.0.0.1/Will/UserManage/CodeInfo/TypeList.aspx?c=ValueEditor&n=Will.Box
            Paras[0].Editor = ValueEditor.Options;
            Paras[0].Info = "请选择样式";
            Paras[0].MaxLength = 50;
            Paras[0].Size = 20;
            // The style field is visible but not enabled, and it starts with an empty Value and
            // DefaultSelect.
            Paras[0].IsEnable = false;
            Paras[0].IsVisible = true;
            Paras[0].IsMust = false;
            Paras[0].Rule = ValueRule.None;
            Paras[0].Value = "";
            Paras[0].DefaultSelect = "";

            //字段2：示例文本
            Paras[1].Channel = PopChannel.Data;
            Paras[1].ID = "DemoText";
            Paras[1].Name = "示例文本";
			//Paras[1].Editor这一项从枚举ValueEditor中选取，具体可参见类型说明：http://127.0.0.1/Will/UserManage/CodeInfo/TypeList.aspx?c=ValueEditor&n=Will.Box
            Paras[1].Editor = ValueEditor.Text;
            Paras[1].Info = "请输入文字";
            Paras[1].MaxLength = 50;
            Paras[1].Size = 20;
            // Unlike the style field, the text field is both enabled and required (IsMust), and it
            // starts with the value "Demo".
            Paras[1].IsEnable = true;
            Paras[1].IsVisible = true;
            Paras[1].IsMust = true;
            Paras[1].Rule = ValueRule.None;
            Paras[1].Value = "Demo";
            Paras[1].DefaultSelect = "";

            //8、设置组件的参数
            Pop.Paras = Paras;

            //把Pop对象加入到组件数据源中
            BoxArr.Add(Pop);
        }
    }
}
