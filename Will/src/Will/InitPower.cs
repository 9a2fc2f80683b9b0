/*
 * Builds the permission catalogue. The constructor passes each PowerType name, with the operations
 * allowed for it, to a Power instance. It then adds named menu powers under parent groups, both to
 * that Power and to the static AllSysPowers table. Two static lookups turn Chinese power and
 * operation keys into display text through InitLanguage._GetLan, and return null for any key they
 * do not know. AllSysPowers is static, so a second construction finds its keys already present.
 */
using System;

namespace Will
{
    public class InitPower
    {
        /// <summary>
        /// The enum member names become the stored power keys through ToString(), so renaming a
        /// member changes the key that _InitPower receives.
        /// </summary>
        public enum PowerType
        {
            System,
            System_Config_Global,//全局参数
            System_WebPage_Manage,//总管理
            System_WebPage_Box,//宝箱
            System_Disk_Share,//库文件共享权限
            System_Info_Article,//动态信息
            System_Info_Product,//产品管理
            System_Member,//会员管理
            System_SEO_Rules,//排名规则
            System_SEO_Expand,//排名扩展
            System_SEO_Feedback,//搜索反馈
            System_SEO_Interact//搜索交互
        }
        public enum RangeType
        {
            System_Disk_Size,//体量容量分配
            System_Disk_Range,//共享授权范围

            System_Info_Range//取经范围
        }

        /// <summary>
        /// Shared by all instances. The key is a power name and the value is a two-element array of
        /// a group label and the parent power; for example, "密码管理" maps to ["账户管理", "账户管理"].
        /// </summary>
        public static System.Collections.Hashtable AllSysPowers = new System.Collections.Hashtable();

        /// <summary>
        /// All registration happens in this constructor. Power.IsInit is set only if every step
        /// before it succeeds.
        /// </summary>
        public InitPower()
        {
            try
            {
                Power PowerCtrl = new Power();

                // The root System power gets only 操作, while every other PowerType lists 无 first.
                PowerCtrl._InitPower(InitPower.PowerType.System.ToString(), new OperationType[] { OperationType.操作 });

                PowerCtrl._InitPower(InitPower.PowerType.System_Config_Global.ToString(), new OperationType[] { OperationType.无, OperationType.操作 });

                // Each array lists the operations that can be granted on that power, in the order
                // given.
                PowerCtrl._InitPower(InitPower.PowerType.System_WebPage_Manage.ToString(), new OperationType[] { 

                    OperationType.无, 
                    OperationType.操作,
                    OperationType.删除,
                    OperationType.更改,
                    OperationType.增加,
                    OperationType.链接管理前台网页
                    
                });

                PowerCtrl._InitPower(InitPower.PowerType.System_WebPage_Box.ToString(), new OperationType[] { 

                    OperationType.无, 
                    OperationType.操作
                });

                PowerCtrl._InitPower(InitPower.PowerType.System_Disk_Share.ToString(), new OperationType[] { 
                    
                    OperationType.无, 
                    OperationType.操作,
                    OperationType.删除,
                    OperationType.更改,
                    OperationType.增加,
                    OperationType.更改共享范围,
                    OperationType.更改转换方式

                });

                PowerCtrl._InitPower(InitPower.PowerType.System_Info_Article.ToString(), new OperationType[] { 
                    
                    OperationType.无, 
                    OperationType.操作,
                    OperationType.删除,
                    OperationType.更改,
                    OperationType.增加,
                    OperationType.发布到其他中心碎片 

                });

                PowerCtrl._InitPower(InitPower.PowerType.System_Info_Product.ToString(), new OperationType[] { 
                    
                    OperationType.无, 
                    OperationType.操作,
                    OperationType.删除,
                    OperationType.更改,
                    OperationType.增加,
                    OperationType.发布到其他中心碎片 

                });

                PowerCtrl._InitPower(InitPower.PowerType.System_Member.ToString(), new OperationType[] { 
                    
                    OperationType.无, 
                    OperationType.操作,
                    OperationType.更改,
                    OperationType.发布到其他中心碎片,
                    OperationType.更改状态,
                    OperationType.增加,
                    OperationType.更改转移分配

                });

                PowerCtrl._InitPower(InitPower.PowerType.System_SEO_Rules.ToString(), new OperationType[] { 
                    
                    OperationType.无, 
                    OperationType.操作,
                    OperationType.更改
                });

                PowerCtrl._InitPower(InitPower.PowerType.System_SEO_Expand.ToString(), new OperationType[] { 

                    OperationType.无, 
                    OperationType.操作
                });

                PowerCtrl._InitPower(InitPower.PowerType.System_SEO_Feedback.ToString(), new OperationType[] { 
                    
                    OperationType.无, 
                    OperationType.操作,
                    OperationType.增加,
                    OperationType.更改,
                    OperationType.更改转移分配
                    
                });

                PowerCtrl._InitPower(InitPower.PowerType.System_SEO_Interact.ToString(), new OperationType[] { 
                    
                    OperationType.无, 
                    OperationType.操作,
                    OperationType.更改
                });


                // ParentPower and ParentPowerVar are passed as separate arguments to _AddPower,
                // but every call here gives them the same text. Each block reassigns both before
                // its call.
                string ParentPower = "我的控制台";
                string ParentPowerVar = "我的控制台";


                // Each menu power is registered twice, once through _AddPower and once in
                // AllSysPowers, and the two must stay in step.
                PowerCtrl._AddPower("账户管理", ParentPower, ParentPowerVar, false);
                // ToLower leaves these CJK keys unchanged, so lookups must use exactly the same
                // characters. Hashtable.Add throws if the key already exists, so a repeated
                // construction stops at the first duplicate key, if nothing has failed before it.
                AllSysPowers.Add("账户管理".ToLower(), new string[] { "我的控制台", ParentPower });

                ParentPower = "账户管理"; ParentPowerVar = "账户管理";
                PowerCtrl._AddPower("密码管理", ParentPower, ParentPowerVar, false);
                AllSysPowers.Add("密码管理".ToLower(), new string[] { "账户管理", ParentPower });

                ParentPower = "账户管理"; ParentPowerVar = "账户管理";
                PowerCtrl._AddPower("授权分配", ParentPower, ParentPowerVar, false);
                AllSysPowers.Add("授权分配".ToLower(), new string[] { "账户管理", ParentPower });

                ParentPower = "系统设定"; ParentPowerVar = "系统设定";
                PowerCtrl._AddPower("全局参数", ParentPower, ParentPowerVar, false);
                AllSysPowers.Add("全局参数".ToLower(), new string[] { "系统设定", ParentPower });

                ParentPower = "系统设定"; ParentPowerVar = "系统设定";
                PowerCtrl._AddPower("后台条目", ParentPower, ParentPowerVar, false);
                AllSysPowers.Add("后台条目".ToLower(), new string[] { "系统设定", ParentPower });

                ParentPower = "库文件管理"; ParentPowerVar = "库文件管理";
                PowerCtrl._AddPower("库文件回收", ParentPower, ParentPowerVar, false);
                // The group label stored here is "资源配置" while the parent is "库文件管理", so the two
                // array elements can differ.
                AllSysPowers.Add("库文件回收".ToLower(), new string[] { "资源配置", ParentPower });

                ParentPower = "库文件管理"; ParentPowerVar = "库文件管理";
                PowerCtrl._AddPower("库文件共享", ParentPower, ParentPowerVar, false);
                AllSysPowers.Add("库文件共享".ToLower(), new string[] { "资源配置", ParentPower });

                // This line is reached only when no earlier call has thrown, so IsInit marks a
                // complete registration.
                PowerCtrl.IsInit = true;
            }
            catch
            {
            }
        }
        public void InitPower2()
        {
        }

        /// <summary>
        /// Exact, case-sensitive match on the Chinese group key. For example, "我的控制台" resolves to
        /// the text for "System_My", and any other key returns null.
        /// </summary>
        public static string GetPowerName(string Key)
        {
            switch (Key)
            {
                case "总管理": return InitLanguage._GetLan("Webpage_Manage");
                case "会员管理": return InitLanguage._GetLan("System_Power");
                case "宝箱管理": return InitLanguage._GetLan("素材资源库管理");
                case "账户管理": return InitLanguage._GetLan("System_Info");
                case "设定系统": return InitLanguage._GetLan("System_Config");
                case "后台条目": return InitLanguage._GetLan("系统_管理人员");
                case "我的控制台": return InitLanguage._GetLan("System_My");
                case "库文件管理": return InitLanguage._GetLan("管理种子色块");
                case "类别管理": return InitLanguage._GetLan("类别管理");
                case "栏目管理": return InitLanguage._GetLan("栏目管理");
                case "项目管理": return InitLanguage._GetLan("Project");
                case "代言人": return InitLanguage._GetLan("幻灯片管理");
                case "搜索系统": return InitLanguage._GetLan("其他扩展");
            }
            return null;
        }

        /// <summary>
        /// Takes an OperationType member name, for example "更改", and returns its localized label.
        /// Names not listed here, for example "链接" alone, give null.
        /// </summary>
        public static string GetOperation(string Key)
        {
            switch (Key)
            {
                case "无": return InitLanguage._GetLan("System_OpEmpty");
                case "浏览": return InitLanguage._GetLan("System_OpLook");
                case "操作": return InitLanguage._GetLan("System_OpAction");
                case "增加": return InitLanguage._GetLan("System_OpAdd");
                case "更改": return InitLanguage._GetLan("System_OpUpdate");
                case "删除": return InitLanguage._GetLan("System_OpDelete");
                case "更改会员分配": return InitLanguage._GetLan("会员管理_状态");
                case "更改转换方式": return InitLanguage._GetLan("会员管理_转换方式");
                case "更改状态": return InitLanguage._GetLan("会员管理_转状态");
                case "隐藏真实姓名": return InitLanguage._GetLan("系统_查看个人隐私");
                case "更改共享范围": return InitLanguage._GetLan("库文件共享_配置范围");
                case "发布到其他中心碎片": return InitLanguage._GetLan("动态信息_转移");
                case "更改转移分配": return InitLanguage._GetLan("会员管理_转移分配");
                case "链接管理前台网页": return InitLanguage._GetLan("全局变量_关联网页");
            }
            return null;
        }
    }
}
