/*
 * Keeps a size-limited key/value store whose tables live in the ASP.NET application cache
 * (HttpRuntime.Cache) under fixed keys, so each public call first reloads them into the instance
 * fields and reinserts them after changing them. Adding an entry estimates its size, calls
 * p_CleanUp when the running total would pass the limit, and registers its trigger pairs. Reading
 * checks priority, trigger pairs and lifetime, counts the hit and reranks the key in a short list
 * that p_CleanUp evicts from. _UpdateTrigger deletes trigger pairs, which makes the next read of a
 * matching entry return null. The size total and the limit are static and shared by every
 * instance.
 */
namespace Will {
	/// <summary>
	/// Summary description for ICache.
	/// </summary>
	public class ICache {
		/// <summary>
		/// Maps each caller key to a CacheEntry; it is replaced by the shared table at the start of
		/// each public call.
		/// </summary>
		private System.Collections.Hashtable m_Hashtable = new System.Collections.Hashtable(); // Contaier element
		/// <summary>
		/// Keys are lowercased "key/trigger" pairs and values are the lowercased trigger name; an
		/// entry stays readable only while all of its pairs are present.
		/// </summary>
		private System.Collections.Hashtable m_Trigger = new System.Collections.Hashtable(); // Triggel
		/// <summary>
		/// Holds at most p_SortLength PriorityEntry items in descending Ratio order; p_CleanUp
		/// removes every entry listed here.
		/// </summary>
		private System.Collections.ArrayList m_Sorting = new System.Collections.ArrayList(); // Sorting element
		private bool m_SwichRef = true;

		public ICache() { //CONSTRUCTOR.
		}

		/// <summary>
		/// 반드시 Public Static이 아니면 안된다 그래야 Cache Packet이 유지된다 
		/// </summary>
		private static double p_TotalContentsSize = 0;
		/// <summary>
		/// Measured in the units p_GetSize returns (characters or AboutSize divided by 1024); the
		/// setter changes the limit for every instance because the field is static.
		/// </summary>
		private static double p_MaxLength = 38000;
		public double MaxLength {
			get {
				return p_MaxLength;
			}
			set {
				p_MaxLength = value;
			}
		}

		private static int p_SortLength = 5; // A lot of repetition, the Length of Access Sorting

		/// <summary>
		/// A struct, so an entry read from the table is a copy and must be written back after
		/// HitCount changes.
		/// </summary>
		private struct CacheEntry { // Element Type - Already Weighting !!
			public object Value;
			public System.DateTime CreatedAt;
			public long Lifetime;
			public long HitCount;
			public CachePriority Priority;
			public double Size;
			public string[] Triggers;
		}
		/// <summary>
		/// Ratio is seconds since creation divided by hit count, so a larger value means fewer hits
		/// per second; Size lets p_CleanUp subtract from the total.
		/// </summary>
		private struct PriorityEntry { // Element Type
			public double Ratio;
			public string Key;
			public double Size;
		}
		/// <summary>
		/// Joins the names, each followed by "/": {"a","b"} gives "a/b/"; a null array gives null.
		/// </summary>
		private string _Format(string[] Array) {
			string s = null;

			if ( Array == null ) {
				return s;
			}

			foreach ( string r in Array ) {
				s += r + "/";
			}

			return s;
		}
		/// <summary>
		/// 캐쉬를 등록
		/// </summary>
		public bool _AddCache(string Key, object Value, long TimeSpan, CachePriority Priority, long AboutSize, string[] Trigger) { // adding element

			// Returns false only when the value still doesn't fit after cleanup; TimeSpan is
			// compared against elapsed seconds in _GetCache.
			System.Web.Caching.Cache Cache = System.Web.HttpRuntime.Cache;

			object obj1 = Cache.Get("Will.ICache");
			if ( obj1 != null ) {
				m_Hashtable = (System.Collections.Hashtable)obj1;
			} else {
				m_Hashtable = new System.Collections.Hashtable();
			}

			object obj2 = Cache.Get("Will.ICache.Trigger");
			if ( obj2 != null ) {
				m_Trigger = (System.Collections.Hashtable)obj2;
			} else {
				m_Trigger = new System.Collections.Hashtable();
			}

			bool isKey = m_Hashtable.Contains(Key);

			if ( isKey ) {
				_ClearCache(Key);
			}

			// A 2048-character string gives 2.0 and a Hashtable with AboutSize 5120 gives 5.0; any
			// other type gives 0 and never counts toward the limit.
			double p = p_GetSize(Value, AboutSize);

			// With a total of 37999 and a size of 2, 38001 exceeds 38000 and triggers cleanup.
			if ( (p + p_TotalContentsSize) > p_MaxLength ) {
				p_CleanUp();
			}

			// Still full
			if ( (p + p_TotalContentsSize) > p_MaxLength ) {

				return false;
			}

			CacheEntry ct; //Element
			if ( m_SwichRef == true ) {
				ct.Value = (object)Value;
			} else {
				ct.Value = (object)Value;
			}
			ct.CreatedAt = System.DateTime.Now;
			ct.Lifetime = TimeSpan;
			ct.HitCount = 0;
			ct.Priority = Priority;
			ct.Size = p;
			ct.Triggers = Trigger;

			// If we have trigger
			if ( Trigger != null ) {
				this._Format(Trigger);
				// Pairs that already exist are skipped, so repeated trigger names don't make
				// Hashtable.Add throw.
				foreach ( string s in Trigger ) {
					lock ( m_Trigger ) {
						if ( !m_Trigger.ContainsKey(Key.ToLower() + "/" + s.ToLower()) ) {
							m_Trigger.Add(Key.ToLower() + "/" + s.ToLower(), s.ToLower());
						}
					}
				}
			}

			lock ( m_Hashtable ) {
				// Keeps the total from counting the same key twice if it is still present.
				if ( m_Hashtable.Contains(Key) ) {
					p_TotalContentsSize -= ( (CacheEntry)m_Hashtable[Key] ).Size;
				}
				m_Hashtable[Key] = ct;
				p_TotalContentsSize += ct.Size;
			}

			Cache.Insert("Will.ICache", m_Hashtable);
			Cache.Insert("Will.ICache.Trigger", m_Trigger);

			return true;
		}
		public object _GetCache(string[] Keys) {
			// Returns the first non-null value in order; every key tried still gets the side
			// effects of a read.
			foreach ( string s in Keys ) {
				object r = _GetCache(s);
				if ( r != null ) {
					return r;
				}
			}
			return null;
		}
		//item, priority, hitcount, aboutsize
		public object _GetCache(string Key) { // Query, If not found element,  null return;
			/* Cache에서 Key에 해당하는 Value를 얻는다 */
			System.Web.Caching.Cache Cache = System.Web.HttpRuntime.Cache;

			object obj1 = Cache.Get("Will.ICache");

			if ( obj1 != null ) {
				m_Hashtable = (System.Collections.Hashtable)obj1;
			} else {
				m_Hashtable = new System.Collections.Hashtable();
			}

			if ( !m_Hashtable.ContainsKey(Key) ) { // OP to type.
				return null;
			}

			object obj2 = Cache.Get("Will.ICache.Trigger");

			if ( obj2 != null ) {
				m_Trigger = (System.Collections.Hashtable)obj2;
			} else {
				m_Trigger = new System.Collections.Hashtable();
			}

			object obj3 = Cache.Get("Will.ICache.Sorting");

			if ( obj3 != null ) {
				m_Sorting = (System.Collections.ArrayList)obj3;
			} else {
				m_Sorting = new System.Collections.ArrayList();
			}

			CacheEntry ct = ( (CacheEntry)m_Hashtable[Key] );

			// These entries skip trigger, lifetime and hit checks, so they never enter m_Sorting
			// and p_CleanUp never evicts them.
			if ( ct.Priority == CachePriority.NeverRemove ) {
				return ct.Value;
			}

			if ( ct.Triggers != null ) { // Trigger Checking!!
				string[] s = ct.Triggers;

				foreach ( string tr in s ) {
					// A missing pair means _UpdateTrigger removed it; the pair is re-added and
					// null returned, so the entry reads as missing once and is returned on the
					// next read.
					if ( !m_Trigger.ContainsKey(Key.ToLower() + "/" + tr.ToLower()) || !m_Trigger.ContainsValue(tr.ToLower()) ) {
						lock ( m_Trigger ) {
							m_Trigger.Add(Key.ToLower() + "/" + tr.ToLower(), tr.ToLower());
						}

						Cache.Insert("Will.ICache.Trigger", m_Trigger);

						return null;
					}
				}
			}

			double t1 = 0;
			double t2 = 0;
			bool t4 = false;
			// Lifetime is in seconds: with 60 and an entry created 61.5 seconds ago, the entry is
			// cleared.
			System.TimeSpan t3 = System.DateTime.Now - ct.CreatedAt;
			try {
				t1 = t3.TotalSeconds;
			} catch {
				t4 = true;
			}
			if ( ( t1 > ct.Lifetime ) || t4 ) {
				_ClearCache(Key);
				return null;
			}

			// For example, 30 seconds alive with 3 hits gives a Ratio of 10.
			ct.HitCount = ct.HitCount + 1;
			try {
				t2 = t1 / ct.HitCount;
			} catch {
				_ClearCache(Key);
				return null;
			}
			// Writes the updated struct copy back so the hit count persists.
			lock ( m_Hashtable ) {
				m_Hashtable.Remove(Key);
				m_Hashtable.Add(Key, ct); //Update Element
			}


			// Sorting Sorting 
			int r = 0; //gap
			int t = 0; // index , 
			bool o = false; // Switch
			// Drops the key's old ranking so it appears at most once; the loop breaks right after
			// RemoveAt, before the changed list is enumerated again.
			foreach ( object q in m_Sorting ) {
				PriorityEntry s = (PriorityEntry)q; // default
				if ( Key == s.Key ) {
					lock ( m_Sorting ) {
						m_Sorting.RemoveAt(r);
						break;
					}
				}
				r++;
			}

			// Inserts before the first smaller Ratio: with ratios [12, 8, 3] and 10, the list
			// becomes [12, 10, 8, 3].
			foreach ( object q in m_Sorting ) {
				PriorityEntry s = (PriorityEntry)q; // default
				if ( t2 > s.Ratio ) {
					PriorityEntry rw;
					rw.Key = Key;
					rw.Ratio = t2;
					rw.Size = ct.Size;

					lock ( m_Sorting ) {
						m_Sorting.Insert(t, rw);
					}
					o = true;

					break;
				}

				t++; //gap
			}

			// When an insert pushes the count past p_SortLength, the smallest Ratio is dropped; a
			// value smaller than all others is appended only while there is room.
			if ( o == true ) {
				if ( m_Sorting.Count > p_SortLength ) {
					m_Sorting.RemoveAt(m_Sorting.Count - 1);
				}

			} else {
				if ( m_Sorting.Count < p_SortLength ) {
					PriorityEntry rw;
					rw.Key = Key;
					rw.Ratio = t2;
					rw.Size = ct.Size;

					lock ( m_Sorting ) {
						m_Sorting.Insert(m_Sorting.Count, rw);
					}
				}
			}


			Cache.Insert("Will.ICache", m_Hashtable);
			Cache.Insert("Will.ICache.Trigger", m_Trigger);
			Cache.Insert("Will.ICache.Sorting", m_Sorting);

			return ct.Value;
		}
		public void _UpdateTrigger(string[] Trigger) {
			// A null array does nothing; matching ignores case.
			if ( Trigger != null ) {
				System.Web.Caching.Cache Cache = System.Web.HttpRuntime.Cache;

				object obj = Cache.Get("Will.ICache.Trigger");

				if ( obj != null ) {
					m_Trigger = (System.Collections.Hashtable)obj;
				} else {
					m_Trigger = new System.Collections.Hashtable();
				}

				// Keys are collected first because removing from a Hashtable while enumerating it
				// throws.
				System.Collections.ArrayList at = new System.Collections.ArrayList();

				foreach ( string s in Trigger ) {
					System.Collections.IDictionaryEnumerator it = m_Trigger.GetEnumerator();

					while ( it.MoveNext() ) {
						if ( s.ToLower() == it.Value.ToString().ToLower() ) {
							/* 
							PHP 의 array[] 가 아니라 array_push 에 가깝다 
							Add the string value of Key of it , to the at( A Temporary ArrayList ) 
							*/
							at.Add(it.Key.ToString().ToLower());
						}
					}
				}

				foreach ( string s in at ) {
					lock ( m_Trigger ) {
						m_Trigger.Remove(s);
					}
				}

				Cache.Insert("Will.ICache.Trigger", m_Trigger);
			}
		}

		private double p_GetSize(object Item, long AboutSize) {
			//1KB = 1024 Bytes
			switch ( Item.GetType().ToString() ) {
				case "System.String": return ( (System.String)Item ).Length / 1024d;
				case "System.Collections.Hashtable": return AboutSize / 1024d;
			}

			return 0;
		}
		private bool p_CleanUp() {
			/* This is most important , because use Cache implements capacity of Server */
			/* Cleaning up : Cache에서  Sorting 에 정의된 것을 지운다.  */

			System.Web.Caching.Cache Cache = System.Web.HttpRuntime.Cache;

			object obj1 = Cache.Get("Will.ICache");

			if ( obj1 != null ) {
				m_Hashtable = (System.Collections.Hashtable)obj1;
			} else {
				m_Hashtable = new System.Collections.Hashtable();
			}

			object obj3 = Cache.Get("Will.ICache.Sorting");

			if ( obj3 != null ) {
				m_Sorting = (System.Collections.ArrayList)obj3;
			} else {
				m_Sorting = new System.Collections.ArrayList();
			}

			// Iterates a copy so RemoveAt(0) on the live list is safe; each pass removes the head,
			// which is the current item, so all listed entries go. With an empty list nothing is
			// freed and the caller returns false.
			foreach ( object s in m_Sorting.ToArray() ) {
				PriorityEntry s1 = (PriorityEntry)s;

				/* Synchronize for concurrency */
				lock ( m_Hashtable ) {
					m_Hashtable.Remove(s1.Key);
				}

				lock ( m_Sorting ) {
					m_Sorting.RemoveAt(0);
					p_TotalContentsSize -= s1.Size;
				}
			}

			Cache.Insert("Will.ICache", m_Hashtable);
			Cache.Insert("Will.ICache.Sorting", m_Sorting);

			return true;
		}
		public bool _ClearCache(string Key) {
			/* Cache를 강제적으로 지움 */
			System.Web.Caching.Cache Cache = System.Web.HttpRuntime.Cache;

			object obj1 = Cache.Get("Will.ICache");

			if ( obj1 != null ) {
				m_Hashtable = (System.Collections.Hashtable)obj1;
			} else {
				m_Hashtable = new System.Collections.Hashtable();
			}

			// An unknown key returns false and changes nothing; trigger pairs are never removed
			// here.
			if ( !m_Hashtable.ContainsKey(Key) ) {
				return false;
			}

			object obj3 = Cache.Get("Will.ICache.Sorting");

			if ( obj3 != null ) {
				m_Sorting = (System.Collections.ArrayList)obj3;
			} else {
				m_Sorting = new System.Collections.ArrayList();
			}

			CacheEntry ct = (CacheEntry)m_Hashtable[Key];

			lock ( m_Hashtable ) {
				p_TotalContentsSize -= ct.Size;
				m_Hashtable.Remove(Key);
			}

			int t = 0;
			foreach ( object s in m_Sorting ) {
				PriorityEntry s1 = (PriorityEntry)s;
				if ( Key == s1.Key ) {
					lock ( m_Sorting ) {
						m_Sorting.RemoveAt(t);
						break;
					}
				}
				t++;
			}

			Cache.Insert("Will.ICache", m_Hashtable);
			Cache.Insert("Will.ICache.Sorting", m_Sorting);

			return true;
		}
		public bool _UpdateCache(string Key, object Value, long AboutSize) {
			/* Key에 해당하는 Item의 값을 변경시킨다. */
			System.Web.Caching.Cache Cache = System.Web.HttpRuntime.Cache;

			object obj1 = Cache.Get("Will.ICache");

			if ( obj1 != null ) {
				m_Hashtable = (System.Collections.Hashtable)obj1;
			} else {
				m_Hashtable = new System.Collections.Hashtable();
			}

			// Only existing keys are updated; Lifetime, HitCount, Priority and Triggers stay
			// unchanged.
			bool isKey = m_Hashtable.Contains(Key);

			if ( !isKey ) {
				return false;
			}

			double p = p_GetSize(Value, AboutSize);

			// The total here still includes the old entry's size.
			if ( ( p + p_TotalContentsSize ) > p_MaxLength ) {
				p_CleanUp();
			}

			// Still full
			if ( ( p + p_TotalContentsSize ) > p_MaxLength ) {
				return false;
			}

			// p_CleanUp may have evicted this key.
			if ( !m_Hashtable.Contains(Key) ) {
				return false;
			}

			CacheEntry ct = (CacheEntry)m_Hashtable[Key];

			if ( m_SwichRef == true ) {
				ct.Value = (object)Value;
			} else {
				ct.Value = (object)Value;
			}

			double p_temp = ct.Size;
			ct.Size = p;

			lock ( m_Hashtable ) {
				m_Hashtable[Key] = ct;
				// An old size of 3 and a new size of 5 raise the total by 2.
				p_TotalContentsSize = p_TotalContentsSize - p_temp + ct.Size;
			}

			Cache.Insert("Will.ICache", m_Hashtable);

			return true;
		}
	}

	/// <summary>
	/// 캐시의 등록시 우선순위를 지정
	/// </summary>
	public enum CachePriority {
	  /// <summary>
	  /// 캐쉬는 보통이다
	  /// </summary>
		Common=0,
    /// <summary>
    /// 캐쉬는 절대 지워지지 않음
    /// </summary>
		NeverRemove,
		// The same kinds under the names that the site's pages use.
		Default=Common,
		/// <summary>
		/// Aliases with the same values, so Default behaves as Common and NotRemovable as
		/// NeverRemove.
		/// </summary>
		NotRemovable=NeverRemove
	}
}
