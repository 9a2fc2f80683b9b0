/*
 * Keeps permission tables in the ASP.NET application cache, as two Hashtable entries whose keys
 * come from ReaderState.j. _InitPower records, for each resource, the ordered OperationType list
 * it supports. _AddPower then parses a subject's permission string against those lists and stores
 * a per-subject table, so _InitPower must run first; otherwise _AddPower returns without storing
 * anything. _GetRange and _IsAllow only read the subject table. The static flags m and n are
 * shared by every instance and let _AddPower skip work unless MustAdd is true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;


namespace Will
{
	public class Power
	{
		private static bool m;

		private static bool n;

		/// <summary>
		/// Replaced by the cached resource table when one exists; otherwise this empty table is
		/// filled and becomes the cached entry.
		/// </summary>
		private Hashtable l = new Hashtable();

		/// <summary>
		/// A fresh empty table is returned when nothing is cached, and it is not stored.
		/// </summary>
		public Hashtable WPower
		{
			get
			{

				Cache mCache = HttpRuntime.Cache;
				object mCacheObj = ((System.Web.Caching.Cache)(mCache)).Get(ReaderState.j(465517450));
				if (mCacheObj != null) {
					return (Hashtable)mCacheObj;
				}
				else {
					return new Hashtable();
				}
			}
		}

		/// <summary>
		/// Set-only; writes the static m, so it affects every instance: _InitPower does nothing and
		/// some subjects are skipped in _AddPower.
		/// </summary>
		public bool IsInit
		{
			set
			{
				m = value;
			}
		}

		/// <summary>
		/// While true, _AddPower stores nothing unless MustAdd is set.
		/// </summary>
		public bool IsInit2
		{
			get
			{
				return n;
			}
			set
			{
				n = value;
			}
		}


		public void _InitPower(string Resource, OperationType[] Operation)
		{
			if (m) {

				return;
			}

			Cache mCache = HttpRuntime.Cache;
			object mCacheObj = ((System.Web.Caching.Cache)(mCache)).Get(ReaderState.j(465517450));
			if (mCacheObj != null) {
				l = (Hashtable)mCacheObj;
			}
			// Hashtable.Add throws ArgumentException if the resource is already registered, so
			// each resource may be initialised only once.
			l.Add(Resource, Operation);
			mCache.Insert(ReaderState.j(465517450), l);
		}

		public void _AddPower(string Subject, string Power, string Range, bool MustAdd)
		{
			if (!MustAdd) {
				if (m) {
					if (Subject.ToLower() == ReaderState.j(465517468) || Subject.ToLower() == ReaderState.j(465517485) || Subject.ToLower() == ReaderState.j(465517498)) {
						return;
					}
				}
				if (n) {
					return;
				}
			}

			Hashtable h = new Hashtable();
			Cache mCache = HttpRuntime.Cache;
			object mCacheObj = ((System.Web.Caching.Cache)(mCache)).Get(ReaderState.j(465517514));
			if (mCacheObj != null) {
				h = (Hashtable)mCacheObj;
			}

			// A subject that is already stored is left unchanged, so its first registration wins.
			if (!h.Contains(Subject)) {

				Cache mCache2 = HttpRuntime.Cache;
				object mCacheObj2 = ((System.Web.Caching.Cache)(mCache2)).Get(ReaderState.j(465517450));
				if (mCacheObj2 != null) {
					l = (Hashtable)mCacheObj2;
				}
				else {
					return;
				}
				Hashtable h2 = new Hashtable();
				// Range is appended as one more segment, which the else branch below stores as
				// plain text.
				Power = Power + ReaderState.j(465517527) + Range;
				string[] array = ((string)Power).Split( ( new char[1]
				{'|'}
				));

				foreach (string text in array) {
					string[] array2 = ((string)text).Split( ( new char[1]
					{','}
					));
					// For example, if "News" was registered with {List, Delete} and the segment is
					// "News,x,y", this yields Type "List" with flag x and Type "Delete" with flag
					// y, paired by position. A segment with more flags than registered operations
					// throws IndexOutOfRangeException.
					if (l.Contains( ( array2[0]))) {
						OperationType[] array3 = (OperationType[])l[( array2[0])];
						OperationStuct[] array4 = new OperationStuct[((Array)array2).Length - 1];
						int num = 0;
						for (int j = 1; j < ((Array)array2).Length; j++) {
							array4[num].Type = array3[num].ToString();
							// A flag counts as allowed only when it equals the text from
							// ReaderState.j(465517551); any other text means denied.
							array4[num].IsAllow =  (array2[j].ToString() == ReaderState.j(465517551));
							num++;
						}
						h2.Add(array2[0], (object)array4);
					}
					else {
						// For unregistered names, only the first value after the name is kept, as
						// a string.
						h2.Add( ( array2[0]), array2[1]);
					}
				}
				h.Add(Subject, (object)h2);
				mCache.Insert(ReaderState.j(465517514), (object)h);
			}
		}

		public static string _GetRange(string SubjectTeam, string SubjectRole, string Resource)
		{


			Hashtable h = new Hashtable();
			Cache mCache = HttpRuntime.Cache;
			if (mCache == null || SubjectTeam == null) {
				return null;
			}
			else {
				object mCacheObj = ((System.Web.Caching.Cache)(mCache)).Get(ReaderState.j(465517514));
				if (mCacheObj != null) {
					h = (Hashtable)mCacheObj;
				}
				else {
					return null;
				}
				if (h.Contains(SubjectTeam)) {
					Hashtable h2 = (Hashtable)h[SubjectTeam];
					if (h2.Contains(Resource)) {
						// This is the string stored by the else branch of _AddPower. For a
						// resource holding an OperationStuct array, ToString returns the array's
						// type name.
						return h2[Resource].ToString();
					}
				}
				return null;
			}
		}

		public static bool _IsAllow(string SubjectTeam, string SubjectRole, string Resource, OperationType Operation)
		{
			Hashtable h = new Hashtable();
			Cache mCache = HttpRuntime.Cache;
			if (mCache == null || SubjectTeam == null) {
				return false;
			}
			else {
				object mCacheObj = ((System.Web.Caching.Cache)(mCache)).Get(ReaderState.j(465517514));
				if (mCacheObj != null) {
					h = (Hashtable)mCacheObj;
				}
				else {
					return false;
				}
				if (h.Contains(SubjectTeam)) {
					Hashtable h2 = (Hashtable)h[SubjectTeam];
					if (h2.Contains(Resource)) {
						OperationStuct[] array = (OperationStuct[])h2[Resource];
						OperationStuct[] array2 = array;
						for (int i = 0; i < array2.Length; i++) {
							OperationStuct operationStuct = array2[i];
							// Matches by enum name against the stored Type string, and the first
							// match decides the result. A missing subject, resource or operation
							// gives false.
							if (operationStuct.Type.ToString() == Operation.ToString()) {
								return  (operationStuct.IsAllow);
							}
						}
					}
				}
				return false;
			}
		}

		public void _GetSubjectRange()
		{

		}

		public void _GetCityRange()
		{

		}

		public Power()
		{
		}
		static Power()
		{
		}


		/// <summary>
		/// Holds one operation's name and whether it is allowed, as built by _AddPower.
		/// </summary>
		public struct OperationStuct
		{

			public string Type;

			public bool IsAllow;

			public string Range;
		}
	}

	/// <summary>
	/// Matched by name through ToString, so renaming a member breaks matches with Type strings
	/// already stored.
	/// </summary>
	public enum OperationType
	{
		/// <summary>可见</summary>
		Visable,

		/// <summary>可用</summary>
		Enable,
		/// <summary>列表</summary>
		List,
		/// <summary>删除</summary>
		Delete,
		/// <summary>修改</summary>
		Modify,
		/// <summary>移动权限</summary>
		Move,
		/// <summary>添加</summary>
		Insert,
		/// <summary>审核</summary>
		Audit,
		/// <summary>生成磁盘任务</summary>
		CreateDisk,
		/// <summary>
		/// 详细情况
		/// </summary>
		Detail,
		/// <summary>
		/// 备用1
		/// </summary>
		Spare1,
		/// <summary>
		/// 备用2
		/// </summary>
		Spare2,
		/// <summary>
		/// 备用3
		/// </summary>
		Spare3,
		/// <summary>
		/// 备用4
		/// </summary>
		Spare4,
		/// <summary>
		/// 备用5
		/// </summary>
		Spare5,
		/// <summary>
		/// 备用6
		/// </summary>
		Spare6,
		/// <summary>
		/// 备用7
		/// </summary>
		Spare7,
		/// <summary>
		/// 备用8
		/// </summary>
		Spare8,
		/// <summary>
		/// 备用9
		/// </summary>
		Spare9,
		/// <summary>
		/// 备用10
		/// </summary>
		Spare10,
		/// <summary>
		/// 备用11
		/// </summary>
		Spare11,
		/// <summary>
		/// 备用12
		/// </summary>
		Spare12,
		/// <summary>
		/// 备用13
		/// </summary>
		Spare13,
		/// <summary>
		/// 备用14
		/// </summary>
		Spare14,
		/// <summary>
		/// 备用15
		/// </summary>
		Spare15,
		/// <summary>
		/// 备用16
		/// </summary>
		Spare16,
		/// <summary>
		/// 备用17
		/// </summary>
		Spare17,
		/// <summary>
		/// 备用18
		/// </summary>
		Spare18,
		All,
		Assign,
		B,
		Browse,
		Copy,
		Create,
		Edit,
		Info_Free_Read,
		Listen,
		Manage,
		MultiDelete,
		New,
		Publish,
		Query,
		Read,
		Select,
		Style_3,
		Update,
		Upload,
		View,
		_Create,
		_LibManage,
		_Manage,
		_Super,
		_View,
		删除,
		发布到其他中心碎片,
		增加,
		操作,
		无,
		更改,
		更改共享范围,
		更改状态,
		更改转换方式,
		更改转移分配,
		链接管理前台网页
}
}
