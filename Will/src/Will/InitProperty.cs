/*
 * Holds the four site-wide path and URL settings that InitFun combines with relative paths: the
 * disk root, the virtual path, the domain and the root URL. Each property reads and writes a
 * static field, so a value set through any instance is seen by every instance in the process.
 */
using System.Security.Cryptography;

namespace Will
{
    public class InitProperty : InitEnum
    {

        public InitProperty()
        {
        }
        /// <summary>
        /// All four settings start as empty strings; until they are set, paths and URLs built from
        /// them get no prefix.
        /// </summary>
        private static string _sysrootpath = string.Empty;
        private static string _sysrelativepath = string.Empty;
        private static string _sysdomain = string.Empty;
        private static string _sysrooturl = string.Empty;

        /// <summary>
        /// 系统绝对寻址路径
        /// </summary>
        public string SysRootPath {
            get {
                return _sysrootpath;
            }
            set {
                _sysrootpath = value;
            }
        }
        /// <summary>
        /// 系统虚拟路径
        /// </summary>
        public string SysRelativePath {
            get {
                return _sysrelativepath;
            }
            set {
                _sysrelativepath = value;
            }
        }

        /// <summary>
        /// 系统域名
        /// </summary>
        public string SysDomain {
            get {
                return _sysdomain;
            }
            set {
                _sysdomain = value;
            }
        }
        /// <summary>
        /// 系统域名及虚拟路径
        /// </summary>
        public string SysRootUrl {
            get {
                return _sysrooturl;
            }
            set {
                _sysrooturl = value;
            }
        }
    }
}
