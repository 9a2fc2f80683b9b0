/*
 * Keeps the records of online users in one Hashtable that is shared through the ASP.NET
 * HttpRuntime.Cache under the key "CurrentDomainUserInformation". Each record is indexed by the
 * upper-cased domain and cookie ID joined with "][". Each User instance only holds a reference to
 * that table in its field. The add, get and clear paths reload the table from the cache before
 * use, while the update path uses whatever table the field already holds. Reads refresh a record's
 * ActionTime and drop the record once it has been idle longer than the TimeSpan setting, and they
 * also trigger a sweep of all idle records at most once per ClearTimeSpan seconds.
 */
using System;
using System.Collections;
using System.Web.Caching;

namespace Will
{
	public class User
	{
		/// <summary>
		/// 在线会员的记录。
		/// </summary>
		System.Collections.Hashtable CurrentDomainUserInformation = new System.Collections.Hashtable();
		/// <summary>
		/// 构造函数
		/// </summary>
		public User()
		{
		}

		/// <summary>
		/// Time of the last sweep in CheckOutTime; being static, the interval is counted across all
		/// instances from type initialization.
		/// </summary>
		private static DateTime ClearTime=DateTime.Now;
		/// <summary>
		/// 清除时间间隔
		/// </summary>
		private static double m_ClearTimeSpan=30;
		/// <summary>
		/// 单位:秒
		/// </summary>
		public double ClearTimeSpan
		{
			// The setter writes a static field, so a value set through one instance changes the
			// sweep interval for every instance; CheckOutTime compares it with the seconds elapsed
			// since ClearTime.
			set { m_ClearTimeSpan = value; }
			get { return m_ClearTimeSpan; }
		}
		/// <summary>
		/// 用户在线时间间隔
		/// </summary>
		private static double m_TimeSpan=1200;
		/// <summary>
		/// 单位:秒
		/// </summary>
		public double TimeSpan
		{
			// Also static: the idle limit in seconds, used by _GetUserMethod for a single record
			// and by CheckOutTime for the sweep. With the default 1200, a record last active 1500
			// seconds ago is removed.
			set { m_TimeSpan = value; }
			get { return m_TimeSpan; }
		}
		/// <summary>
		/// 累计访问人数
		/// </summary>
		private static int m_TotalCount=0;
		/// <summary>
		/// 临时设置下面由外部接口居然累计计算,而不是在类里面累计。 
		/// </summary>
		public int TotalCount
		{
			// Nothing in this class changes the counter; it holds whatever callers set, shared by
			// all instances.
			set { m_TotalCount = value; }
			get { return m_TotalCount; }
		}
		/// <summary>
		/// 用户结构
		/// </summary>
		public struct UserStruct
		{
            /// <summary>
            /// Cookie主机唯一ID
            /// </summary>
			public string		CookieID;
            /// <summary>
            /// Cookie主机所属域名
            /// </summary>
			public string		Domain;

			/// <summary>
			/// UserStruct is a value type, so a record read from the table is a copy; any change
			/// must be written back to the table, which _GetUserMethod and _UpdateUserMethod do by
			/// removing and re-adding the key.
			/// </summary>
			public string		Passport;
			public string		Name;
			public string		Team;
            public string Role;
			public string		Face;
			public string 		Email;
			public string		Sex;
			public string		City;
			public DateTime		LastLoginTime;
			public string		LastIp;
			public DateTime		CreateTime;
			public bool			IsPass;
			public string		OS;
			public string		Browse;
			public int			TopicMaxCount;
			public int			TopicMaxLength;
			public int			ActionTimeSpan;
			/// <summary>
			/// UserPower and UserState are Hashtable references, so copying the struct shares the
			/// same tables instead of duplicating them.
			/// </summary>
			public Hashtable	UserPower;

            public string DiskParent; //点击了那个父ID
            public string DiskListType; //列表类型
            public string DiskPageIndex; //列表所在的页数
            public string DiskPrimaryKey; //列表排序主键
            public string DiskAscending; //是否升序
            public string DiskSearch1;//查询条件1
            public string DiskSearch2;//查询条件2
            public string DiskSearch3;//查询条件3
			public bool IsFristLogin;//是否第一次登陆
			public bool IsExpertEdit; //是否使用高级模式修改模块

			public string ActionPage;
			public string Action;
			/// <summary>
			/// Drives expiry in _GetUserMethod and CheckOutTime; a record left with the default
			/// DateTime.MinValue counts as idle far beyond the limit and is dropped on the next
			/// read or sweep.
			/// </summary>
			public DateTime ActionTime;
			public Hashtable UserState;

			public bool IsOnlineFeedback;//是否开启在线反错
			public string OnlineFeedbackDefine;//在线反错的定义

			public bool IsOnlineEmploy;//是否启用在线招聘请求回馈功能
            public bool IsOnlineEmail;//是否启用在线Email请求回馈功能
			public int DiskSize;//磁盘大小

			public int DiskRange;////列表排序的查询范围1:所有 2:按模块
		}
        /// <summary>
        /// 为主机增加一个用户或更新用户信息，有则更新，无则增加
        /// </summary>
        /// <param name="Domain">域名</param>
        /// <param name="CookieID">CookieID</param>
        /// <param name="NewUser">用户信息</param>
        public bool _AddUser(string Domain,string CookieID,UserStruct NewUser )
		{ 
            return _AddUserMethod(Domain, CookieID, NewUser  );
        }
        private bool _AddUserMethod(string stringDomain, string stringCookieID, UserStruct structNewUser)
        {
            Cache theCache = System.Web.HttpRuntime.Cache;
            // Both parts are upper-cased so lookups ignore case, e.g. "a.com" and "x1" give
            // "A.COM][X1"; every method builds its key the same way and must keep matching.
            string theCookieID = stringDomain.ToUpper() + "][" + stringCookieID.ToUpper();
            object theUsers = theCache.Get("CurrentDomainUserInformation");
            if (theUsers != null)
            {
                // The field now points at the shared cached table, so the locks and writes below
                // act on it rather than on the table from the field initializer.
                CurrentDomainUserInformation = (System.Collections.Hashtable)theUsers;
                System.Collections.ArrayList theArray = new ArrayList();
                lock (CurrentDomainUserInformation)
                {
                IDictionaryEnumerator theIter = CurrentDomainUserInformation.GetEnumerator();
                //增加过滤机制，2008-3-28
                //删除已经存在的Cookie信息
                // Matches are collected first and removed after the loop, because removing from a
                // Hashtable while enumerating it invalidates the enumerator.
                while (theIter.MoveNext())
                {
                    UserStruct newus = (UserStruct)theIter.Value;
                    // Passport is compared ignoring case but Domain exactly; a passport arriving
                    // with a new cookie ID thus removes its earlier records in that domain before
                    // the new one is stored.
                    if (newus.Passport.ToLower() == structNewUser.Passport.ToLower()
                       && newus.Domain == structNewUser.Domain)
                    {
                        theArray.Add(new string[] { newus.CookieID, newus.Domain, newus.Team });//没有这样的方的话，最好不要用集合类
                    }
                }
                }
                foreach (string[] theiterms in theArray)
                {
                    // The old key is rebuilt from the stored record's Domain and CookieID fields,
                    // so it only matches if those fields equal the parts the record was added
                    // under.
                    string theOldID = theiterms[1].ToUpper() + "][" + theiterms[0].ToUpper();
                    lock (CurrentDomainUserInformation)
                    {
                        CurrentDomainUserInformation.Remove(theOldID);
                    }
                }

                //用户更换注册的其中一个域 2008-11-2
                if (CurrentDomainUserInformation.Contains(theCookieID))
                {
                    UserStruct newus = (UserStruct)CurrentDomainUserInformation[theCookieID];
                    if (structNewUser.Team != newus.Team)
                    {
                        lock (CurrentDomainUserInformation)
                        {
                        CurrentDomainUserInformation.Remove(theCookieID);//删除旧的
                        CurrentDomainUserInformation.Add(theCookieID, structNewUser);
                        }
                        return true;
                    }
                }
            }
            else
            {
                // No table in the cache yet, so a new one is created and published by the Insert
                // below.
                CurrentDomainUserInformation = new System.Collections.Hashtable();
            }//重建哈希表
            lock (CurrentDomainUserInformation)
            {
                CurrentDomainUserInformation[theCookieID] = structNewUser;
            }
            // Insert replaces any entry under that cache key; when the table came from the cache
            // this re-inserts the same object.
            theCache.Insert("CurrentDomainUserInformation", CurrentDomainUserInformation);

            return true;
        }
        /// <summary>
		/// 取得的主机用户数据
		/// </summary>
        /// <param name="Domain">域名</param>
        /// <param name="CookieID">Cookie_ID</param>
		/// <returns></returns>
		public UserStruct _GetUser(string Domain ,string CookieID  )
		{
            return _GetUserMethod(Domain, CookieID  );
        }
        private UserStruct _GetUserMethod(string stringDomain, string stringCookieID)
        {
            // A default UserStruct (null strings, false flags, zero numbers) is what every
            // not-found path returns.
            if (stringDomain == null || stringCookieID == null) return new UserStruct();
            System.Web.Caching.Cache theCache = System.Web.HttpRuntime.Cache;
            CurrentDomainUserInformation = (System.Collections.Hashtable)theCache.Get("CurrentDomainUserInformation");//以共享形式获取
            if (CurrentDomainUserInformation == null) return new UserStruct();
            string theCookieID = stringDomain.ToUpper() + "][" + stringCookieID.ToUpper();
            // The sweep runs before the lookup; the idle check below still catches a record that
            // expired since the last sweep.
            CheckOutTime();
            if (CurrentDomainUserInformation.Contains(theCookieID) == true)
            {
                UserStruct newus = (UserStruct)CurrentDomainUserInformation[theCookieID];
                DateTime dV1 = newus.ActionTime;
                DateTime dV2 = DateTime.Now;
                // Example: ActionTime 10:00:00 and now 10:25:00 give 1500 seconds, above the
                // default 1200, so the record is removed and a default struct returned.
                TimeSpan ts = dV2 - dV1;
                if (ts.TotalSeconds > m_TimeSpan)
                {
                    lock (CurrentDomainUserInformation)
                    {
                        CurrentDomainUserInformation.Remove(theCookieID);
                    }
                    return new UserStruct();
                }
                // Refreshing ActionTime on each read gives a sliding timeout; the modified copy
                // must be put back or the refresh is lost.
                newus.ActionTime = DateTime.Now;
                lock (CurrentDomainUserInformation)
                {
                    CurrentDomainUserInformation.Remove(theCookieID);
                    CurrentDomainUserInformation.Add(theCookieID, newus);
                }
                return newus;
            }

            return new UserStruct();
        }
        /// <summary>
        /// 更新主机已经存在的唯一用户数据。
        /// </summary>
        /// <param name="Domain">域名</param>
        /// <param name="CookieID">CookieID</param>
        /// <param name="Kind">数据类型</param>
        /// <param name="Value">值</param>
        public void _UpdateUser(string Domain, string CookieID, string Kind, string Value)
		{ 
            _UpdateUserMethod(Domain, CookieID, Kind, Value);
        }
        private void _UpdateUserMethod(string stringDomain, string stringCookieID, string stringKind, string stringValue)
        {
            // The table is not reloaded here, so an earlier call to _GetUser, _AddUser or
            // _ClearUser on this same instance must have pointed the field at the cached table;
            // otherwise the update lands in this instance's own unshared table.
            string theID = stringDomain.ToUpper() + "][" + stringCookieID.ToUpper();
            // A missing key yields a default record that is still stored below with a default
            // ActionTime, so the next _GetUser removes it as expired.
            UserStruct newus = CurrentDomainUserInformation[theID] is UserStruct ? (UserStruct)CurrentDomainUserInformation[theID] : new UserStruct();
            // Kind is matched ignoring case; the boolean kinds become true only for the exact
            // value "yes", any other value sets false. An unknown Kind changes no field, but the
            // record is still re-stored.
            if (stringKind.ToLower() == "diskparent")
            {
                newus.DiskParent = stringValue;
            }
            else if (stringKind.ToLower() == "disklisttype")
            {
                newus.DiskListType = stringValue;
            }
            else if (stringKind.ToLower() == "diskpageindex".ToLower())
            {
                newus.DiskPageIndex = stringValue;
            }
            else if (stringKind.ToLower() == "diskprimarykey".ToLower())
            {
                newus.DiskPrimaryKey = stringValue;
            }
            else if (stringKind.ToLower() == "diskascending".ToLower())
            {
                newus.DiskAscending = stringValue;
            }
            else if (stringKind.ToLower() == "disksearch1".ToLower())
            {
                newus.DiskSearch1 = stringValue;
            }
            else if (stringKind.ToLower() == "disksearch2".ToLower())
            {
                newus.DiskSearch2 = stringValue;
            }
            else if (stringKind.ToLower() == "disksearch3".ToLower())
            {
                newus.DiskSearch3 = stringValue;
            }
            else if (stringKind.ToLower() == "IsOnlineFeedback".ToLower())
            {
                newus.IsOnlineFeedback = (stringValue == "yes" ? true : false);
            }
            else if (stringKind.ToLower() == "IsOnlineEmploy".ToLower())//2008-3-30
            {
                newus.IsOnlineEmploy = stringValue == "yes" ? true : false;
            }
            else if (stringKind.ToLower() == "isonlineemail")//2008-3-30
            {
                newus.IsOnlineEmail = stringValue == "yes" ? true : false;
            }
            else if (stringKind.ToLower() == "isexpertedit")
            {
                newus.IsExpertEdit = (stringValue == "yes" ? true : false);
            }
            else if (stringKind.ToLower() == "onlinefeedbackdefine")
            {
                newus.OnlineFeedbackDefine = stringValue;
            }

            lock (CurrentDomainUserInformation)
            {
                // Hashtable.Remove does nothing for a missing key, so this pair both replaces an
                // existing record and adds a new one.
                CurrentDomainUserInformation.Remove(theID);
                CurrentDomainUserInformation.Add(theID, newus);
            }
        }

        /// <summary>
        /// 清除某个主机的CookieID域的用户信息。
        /// </summary>
        /// <param name="Domain">域名</param>
        /// <param name="CookieID">CookieID</param>
        public void _ClearUser(string Domain, string CookieID)
		{
            _ClearUserMethod(Domain, CookieID);
		}
        private void _ClearUserMethod(string stringDomain, string stringCookieID)
        {
            System.Web.Caching.Cache theCache = System.Web.HttpRuntime.Cache;
            // The table is reloaded from the cache, so clearing works on a fresh instance.
            CurrentDomainUserInformation = (System.Collections.Hashtable)theCache.Get("CurrentDomainUserInformation");
            if (CurrentDomainUserInformation == null) return;
            string theCookieID = stringDomain.ToUpper() + "][" + stringCookieID.ToUpper();
            // An unknown key returns without locking or changing the table.
            if (CurrentDomainUserInformation.Contains(theCookieID) == false) return;
            lock (CurrentDomainUserInformation)
            {
                CurrentDomainUserInformation.Remove(theCookieID);
            }

        }
        /// <summary>
        /// 基于滑动窗口的过滤器
        /// </summary>
        private void CheckOutTime()
        {
            System.Web.Caching.Cache theCache = System.Web.HttpRuntime.Cache;
            CurrentDomainUserInformation = (System.Collections.Hashtable)theCache.Get("CurrentDomainUserInformation");

            TimeSpan ts = System.DateTime.Now - ClearTime;
            // Example: last sweep at 10:00:00 with the default 30 seconds, a call at 10:00:20
            // skips, while a call at 10:00:45 sweeps.
            if (ts.TotalSeconds < m_ClearTimeSpan || CurrentDomainUserInformation == null) return;
            ArrayList structArray = new ArrayList();
            lock (CurrentDomainUserInformation)
            {
            // Expired keys are only gathered under this lock and are removed in the second loop,
            // so the table does not change during the enumeration.
            foreach (object key in CurrentDomainUserInformation.Keys)
            {
                UserStruct type = (UserStruct)CurrentDomainUserInformation[key];
                DateTime dV1 = type.ActionTime;
                DateTime dV2 = DateTime.Now;
                TimeSpan dd = dV2 - dV1;

                if (dd.TotalSeconds > m_TimeSpan)
                {
                    structArray.Add(key);
                }


            }
            }
            foreach (string theID in structArray)
            {
                lock (CurrentDomainUserInformation)
                {
                    CurrentDomainUserInformation.Remove(theID);
                }
            }
            // ClearTime is reset only after a sweep actually ran, so the next sweep waits another
            // ClearTimeSpan seconds.
            ClearTime = DateTime.Now;
        }
	}

}
