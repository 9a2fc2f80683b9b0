using System; 
using System.Collections; 

namespace Will
{
	/// <summary>
	/// 树形数据

	/// 一般用来绑定在Repeater或DateList控件上，

	/// 构造树形菜单、Web站点地图树等等

	///

	/// 功能：

	/// 1、检测树形字符串的合法性
	/// 2、添加一个树形组
	/// 3、删除一个树形组
	/// 4、更新树形组中的一项（专为站点地图设计）
	/// 5、更新树形组中指定的计数字段（专为站点地图设计）
	/// 6、获取树形组
	/// 7、判断指定的树形项是否为指定树形组中某一树形项的子节点
	/// 8、获得树形组内指定的一项
	///
	/// </summary>
	public class Tree
	{
		public Tree()
		{
		}
		
		//创建有父子节点关系的树形结构
		
		#region AddTree(枚举类型表明树的类型，树形字符串信息)
		/// <summary>
		/// 添加一个树形组
		/// </summary>
		/// <param name="Type">树形组的类型，以此区别不同树形组之间的区别</param>
		/// <param name="Tree">
		/// ArrayList树形数据内容，列格式最少为3列；最大为4列；列之间用数组表示；树形内容示例：
		/// 0,总公司,index.aspx
		/// 1,网站项目部,../WebProject/index.aspx
		/// 1,网站设计部,../WebDesign/index.aspx
		/// 1,网站测试部,Test.asp,2
		/// 0,办公室,businessCenter.aspx
		/// 1,会议室业务,MeetingBiz.aspx
		/// 0,人材部,PersonSupply.aspx
		/// 1,人材培训部,PersonCulture.aspx
		/// </param>
		public void _AddTree(TreeType Type,ArrayList Tree)
		{
			Hashtable NewTree=new Hashtable();
			
			//创建新树
			int ID=0;
			string ParentID="";
			// The first row is expected at depth 0. A category that already exists makes
			// Hashtable.Add throw, both here (through TypeRoot) and below; call _ClearTree first
			// to rebuild.
			_CreateNewTree(Type,ref NewTree,ref ID,ParentID,Tree,0,0);

			lock(TypeTree)
				TypeTree.Add(Type.ToString(),NewTree);

		}
		#endregion

		#region _UpdateWebTreeLink(string,string,string) 更新树形组中的一项
		/// <summary>
		/// 更新树形组中的一项
		/// </summary>
		/// <param name="TreeRID">树形ID</param>
		/// <param name="Href">链接</param>
		/// <param name="Target">Target</param>
		public void _UpdateWebTreeLink(string TreeRID,string Href,string Target)
		{
			if (TypeTree.Contains(TreeType.WebTree.ToString()))
			{
				Hashtable CurTree=(Hashtable)((Hashtable)TypeTree[TreeType.WebTree.ToString()]).Clone();		//抓得到要更新的树组
				foreach(string Key in CurTree.Keys)
				{
					TreeStruct CurTreeStruct=(TreeStruct)CurTree[Key];
					// RID is only set when a row has at least five columns; a node without it has
					// a null RID, so it is checked before ToLower is called.
					if (CurTreeStruct.RID!=null && CurTreeStruct.RID.ToLower()==TreeRID.ToLower())	//抓得到要更新的项
					{
						CurTreeStruct.Href=Href;
						CurTreeStruct.Target=Target;
						// TreeStruct is a struct, so the edited copy must be written back into the
						// table. Once the table changes, the foreach enumerator is no longer
						// valid, which is why the loop breaks right after.
						CurTree.Remove(Key);
						CurTree.Add(Key,CurTreeStruct);
						// The edited copy replaces the table under the same key, so readers of the
						// old Hashtable are not disturbed; only the swap itself is locked.
						lock(TypeTree)
						{
							TypeTree.Remove(TreeType.WebTree.ToString());
							TypeTree.Add(TreeType.WebTree.ToString(),CurTree);
						}
						break;
					}
				}
			}
		}
		#endregion

		#region _UpdateWebTreeCount(string,string,int) 更新树形组中的一项
		/// <summary>
		/// 更新树形组中的一项指定计数值
		/// </summary>
		/// <param name="TreeRID">树形ID</param>
		/// <param name="CountName">要更新的字段名</param>
		/// <param name="Count">计数</param>
		public void _UpdateWebTreeCount(string TreeRID,string CountName,int Count)
		{
			if (TypeTree.Contains(TreeType.WebTree.ToString()))
			{
				Hashtable CurTree=(Hashtable)((Hashtable)TypeTree[TreeType.WebTree.ToString()]).Clone();		//抓得到要更新的树组
				foreach(string Key in CurTree.Keys)
				{
					TreeStruct CurTreeStruct=(TreeStruct)CurTree[Key];
					if (CurTreeStruct.RID!=null && CurTreeStruct.RID.ToLower()==TreeRID.ToLower())	//抓得到要更新的项
					{
						// Names are matched case-insensitively. An unknown name changes no
						// counter, but the node is still rewritten.
						if (CountName.ToLower()=="artcount")		//文章数计数
						{
							CurTreeStruct.ArtCount=CurTreeStruct.ArtCount+Count;
						}
						else if (CountName.ToLower()=="procount")	//项目数计数
						{
							CurTreeStruct.ProCount=CurTreeStruct.ProCount+Count;
						}
						else if (CountName.ToLower()=="mescount")	//消息数计数
						{
							CurTreeStruct.MesCount=CurTreeStruct.MesCount+Count;
						}
						CurTree.Remove(Key);
						CurTree.Add(Key,CurTreeStruct);
						lock(TypeTree)
						{
							TypeTree.Remove(TreeType.WebTree.ToString());
							TypeTree.Add(TreeType.WebTree.ToString(),CurTree);
						}
						break;
					}
				}
			}
		}
		#endregion

		#region _IsTheChild(Hashtable,string,string) 检测节点是否有父子关系
		/// <summary>
		/// 判断指定的树形项是否为指定树形组中某一树形项的子节点
		/// </summary>
		/// <param name="Tree">树形结构数据</param>
		/// <param name="ParentID">父id</param>
		/// <param name="ChildID">子id</param>
		public bool _IsTheChild(Hashtable Tree,string ParentID,string ChildID)
		{
			foreach (string Key in Tree.Keys)
			{
				TreeStruct CurTreeStruct=(TreeStruct)Tree[Key];
				// Climbs ancestors recursively: it returns true if ParentID appears anywhere on
				// the chain above ChildID. A root has ParentID "", so the climb ends when no node
				// has the ID "".
				if (CurTreeStruct.ID.ToLower()==ChildID.ToLower())
				{
					if (CurTreeStruct.ParentID.ToLower()==ParentID.ToLower())
						return true;
					else
						return _IsTheChild(Tree,ParentID,CurTreeStruct.ParentID);
				}
			}
			return false;
		}
		#endregion
		
		#region _GetWebTree(string) 获得指定的Web树节点
		/// <summary>
		/// 获得指定节点的属性结构
		/// </summary>
		/// <param name="TreeRID">树形节点ID</param>
		public TreeStruct _GetWebTree(string TreeRID)
		{
			if (TypeTree.Contains(TreeType.WebTree.ToString()))
			{
				Hashtable CurTree=(Hashtable)TypeTree[TreeType.WebTree.ToString()];		//抓得到要查找的树组
				foreach(string Key in CurTree.Keys)
				{
					TreeStruct CurTreeStruct=(TreeStruct)CurTree[Key];
					if (CurTreeStruct.RID!=null && CurTreeStruct.RID.ToLower()==TreeRID.ToLower())	//抓得到数
					{
						return CurTreeStruct;
					}
				}
			}
			// When nothing matches, it returns a default struct whose strings are null and whose
			// counters are zero; it does not return null.
			return new TreeStruct();
		}
		#endregion

		#region _ClearTree(TreeType) 删除树形结构
		/// <summary>
		/// 删除AddTree方法建立的类树形结构
		/// </summary>
		/// <param name="Type">树形类型</param>
		public void _ClearTree(TreeType Type)
		{
			// Both tables are cleared so that _AddTree can add the same type again without a
			// duplicate-key exception.
			if ( TypeTree.Contains(Type.ToString()) )
				TypeTree.Remove(Type.ToString());
			if ( TypeRoot.Contains(Type.ToString()) )
				TypeRoot.Remove(Type.ToString());
		}
		#endregion

		#region _CreateNewTree(TreeType,ref Hashtable,ref int,string,ArrayList,int,int) 创建类树形结构

		//重型函数之一，创建类树形结构：由外向内创建，

		/// <summary>
		/// 创建类树形结构：由外向内创建，
		/// 一般由建立树形结构的函数调用，但也很对其他函数　如更新树形结构的函数同样需要重新创建树形结构
		/// </summary>
		/// <param name="TreeType">树形类型</param>
		/// <param name="NewTree">树形结构数据</param>
		/// <param name="Depth">当前深度</param>
		/// <param name="Tree">树形结构数据</param>
		/// <param name="ParentID">父亲ID</param>
		/// <param name="Sort">排序值</param>
		/// <param name="ID">开始的ID</param>
		private void _CreateNewTree(TreeType TreeType,ref Hashtable NewTree,ref int ID,string ParentID,ArrayList Tree,int Depth,int Sort)		//注意这ID是指内容的排序ID，不是数据库关联ID
		{
			//防止跳转的排序，在跳转后不继续递归剩余的项目
			ArrayList CurRoot=new ArrayList();
			// Walks rows from the shared cursor ID onward; ID is passed by ref, so rows consumed
			// by a nested call are not revisited here. A row one level shallower than Depth ends
			// this level.
			for (int i=ID;i<Tree.Count;i++)
			{
				string[] treestr=(string[])Tree[i];
				
				//此级树叶已递归完毕，跳出当前循环以进入下一个递归
				if (treestr[0]==(Depth-1).ToString()) break;
				
				//属性值设置
				if (treestr[0]==Depth.ToString())
				{
					// Node IDs are 1-based row positions in order of consumption: the first row
					// gets "1", so a child of row i is found at index ID, not ID-1.
					ID++;
					TreeStruct CurTree=new TreeStruct();
					CurTree.ID=ID.ToString();
					if (Depth==0) ParentID="";
					CurTree.ParentID=ParentID;
					CurTree.Name=treestr[1];
					CurTree.Depth=Depth;
					CurTree.Sort=Sort;
					CurTree.Href=treestr[2];
					if (treestr.Length>=4)
						CurTree.Power=treestr[3];
					if (treestr.Length>=5)
						CurTree.RID=treestr[4];
					if (treestr.Length>=6)
						CurTree.EName=treestr[5];
					if (treestr.Length>=7)
						CurTree.Target=treestr[6];
					if (treestr.Length>=8)
						CurTree.ArtCount=int.Parse(treestr[7]);
					if (treestr.Length>=9)
						CurTree.ProCount=int.Parse(treestr[8]);
					if (treestr.Length>=10)
						CurTree.MesCount=int.Parse(treestr[9]);
					if (treestr.Length>=11)
						CurTree.NoShow=treestr[10];
					if (treestr.Length>=12)
						CurTree.CnImage=treestr[11];
					if (treestr.Length>=13)
						CurTree.EnImage=treestr[12];
					if (treestr.Length>=14)
						CurTree.CnImageOff=treestr[13];
					if (treestr.Length>=15)
						CurTree.EnImageOff=treestr[14];
					// Collects direct children before recursing; the recursive call below runs
					// only when this list is non-empty, so a leaf never moves the cursor.
					CurTree.Child=_RecordGetChild(Tree,i+1,Depth+1);
					NewTree.Add(CurTree.ID,CurTree);
					
					if (CurTree.Child.Count>0)
					{
						string CurID=ID.ToString();
						// Sort grows by one per level, so it ends up equal to Depth for every
						// node.
						_CreateNewTree(TreeType,ref NewTree,ref ID,CurID,Tree,Depth+1,Sort+1);
					}

					if (Depth==0) CurRoot.Add(CurTree.ID);
				}
			}

			//保存根节点
			if (Depth==0)
				TypeRoot.Add(TreeType.ToString(),CurRoot);
		}
		#endregion

		#region _RecordGetChild(ArrayList,int,int) 抓得到树节点
		//确定当前父亲节点下子树的ID

		/// <summary>
		/// 获得当前父亲节点下的子节点
		/// 　树形结构函数扩匮函数
		/// </summary>
		/// <param name="TreeData">树形数据</param>
		/// <param name="ID">父亲树ID</param>
		private ArrayList _RecordGetChild(ArrayList TreeData,int ID,int CurDepth)
		{
			ArrayList Child=new ArrayList();
			// ID starts as the index of the row after the parent; it is incremented before use, so
			// each recorded child ID equals its own index plus one, matching the numbering in
			// _CreateNewTree.
			if (ID<TreeData.Count)
			{
				for (int i=ID;i<TreeData.Count;i++)
				{
					ID++;
					string[] treestr=(string[])TreeData[i];
					if (treestr[0]==CurDepth.ToString()) //属于此节点的直系子孙，取得相应记录
					{
						Child.Add(ID.ToString());
					}
				    //与当前孩子树的深度相同，那么已经不会在有直系子孙－要么在兄弟树下继续区，要么就是世家－无论如何都要结束查找
					else if (int.Parse(treestr[0])<=CurDepth-1)
						break;
				}
			}
			return Child;
		}
		#endregion

		#region _GetTree(TreeType) 获得指定类型的树组
		/// <summary>
		/// 获取指定类型的树
		/// </summary>
		/// <param name="Type">树形类型</param>
		public static Hashtable _GetTree(TreeType Type)
		{
			if (TypeTree.Contains(Type.ToString()))
			{
				return (Hashtable)TypeTree[Type.ToString()];
			}
			// Returns null when no category of this type has been added; callers must check for
			// it.
			return null;
		}
		#endregion

		#region _GetTreeRoot(TreeType) 获得指定类型的根节点数组
		/// <summary>
		/// 获取指定类型的树的根节点
		/// </summary>
		/// <param name="Type">树形类型</param>
		public static ArrayList _GetTreeRoot(TreeType Type)
		{
			if (TypeRoot.Contains(Type.ToString()))
			{
				return (ArrayList)TypeRoot[Type.ToString()];
			}
			return null;
		}
		#endregion
		
		#region "变量"
		/// <summary>
		/// 所有树类型都以Hashtable的方式存储于此变量中
		/// 目的在于优化速度
		///
		/// 理论来说，你可以把任意数量前型的树装入，以便大大节省重新读取内容时的性能
		///
		/// 注意：此变量是静态变量，所以可多用户通过调用Tree类来共用此结构，对性能及优胜不肯定
		/// </summary>
		private static Hashtable TypeTree=new Hashtable();
		
		/// <summary>
		/// 所有树类型都以ArrayList的方式存储们的根节点于此变量中
		/// </summary>
		private static Hashtable TypeRoot=new Hashtable();
		
		#endregion

		#region "各种通能"
		/// <summary>
		/// 树形数据结构体
		/// </summary>
		public struct TreeStruct
		{
			/// <summary>树节点ID</summary>
			public string ID;
			/// <summary>树节点ParentID</summary>
			public string ParentID;
			/// <summary>节点名称</summary>
			public string Name;
			/// <summary>节点深度</summary>
			public int Depth;
			/// <summary>节点排序</summary>
			public int Sort;
			/// <summary>链接地置</summary>
			public string Href;
			/// <summary>链接Traget属性</summary>
			public string Target;
			/// <summary>进入权限</summary>
			public string Power;
			/// <summary>是否显示子节点的图标</summary>
			public string NoShow;
			/// <summary>中文图片</summary>
			public string CnImage;
			/// <summary>英文图片</summary>
			public string EnImage;
			/// <summary>中文非当前菜单的图片</summary>
			public string CnImageOff;
			/// <summary>英文非当前菜单的图片</summary>
			public string EnImageOff;
			/// <summary>资源ID</summary>
			public string RID;
			/// <summary>资源英文名称</summary>
			public string EName;
			/// <summary>子节点集合</summary>
			public ArrayList Child;
			/// <summary>子文章总量</summary>
			public int ArtCount;
			/// <summary>子消息总量</summary>
			public int MesCount;
			/// <summary>子项目总量</summary>
			public int ProCount;
		}
		#endregion
	}

	/// <summary>
	/// 树的类型
	/// </summary>
	public enum TreeType
	{
		/// <summary>系统树</summary>
		SystemTree,
		/// <summary>论坛树</summary>
		ForumTree,
		/// <summary>硬盘树</summary>
		DiskTree,
		/// <summary>团队列表树</summary>
		TeamTree,
		/// <summary>大站点树</summary>
		WebTree,
		/// <summary>配置树</summary>
		ConfigTree,
		/// <summary>个性化配置</summary>
		PersonalConfigTree,
		/// <summary>反馈信息分类树</summary>
		FeedbackTree,
		/// <summary>邮箱文件夹</summary>
		BoxTree,
		/// <summary>规则类型树</summary>
		SEORulesTree,
		/// <summary>交互类型树</summary>
		SEOInteractTree,
		/// <summary>其它类型树</summary>
		SEOExpandTree,
		Top,
		Center,
		TopBar,
		LeftDepart,
		LeftDepart2,
		LeftDepart3,
		LeftDepart5,
		LeftDepartOrder,
		LeftClass,
		Admin,
		AdminSql,
		Channel,
		Disk,
		Info,
		InformationType,
		Menu,
		MwebType,
		Page,
		Product,
		ProductClass,
		Role,
		SystemCompanyProduct,
		SystemCompanyProductClassify,
		TreeTypeConfig,
		TreeTypeDefault,
		TreeTypeDefaultWeb,
		TreeTypeDiskManager,
		TreeTypePersonal,
		TreeTypeSEO,
		TreeTypeSEOInteract,
		TreeTypeTeam,
		TreeTypeWebExpand,
		WebCategory,
		WebDir,
		WebDir2,
		WebList,
		WebOnTree
	}
}
