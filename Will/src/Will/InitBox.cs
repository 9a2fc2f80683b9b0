using System.Collections;

namespace Will
{
	public partial class InitBox
	{
		/// <summary>
		/// Each instance builds its own helper objects here, so nothing is shared between boxes.
		/// </summary>
		protected Init _Init= new Init();
		protected Con _Con= new Con();
		protected Info _Info= new Info();
		protected Tree _Tree= new Tree();
		protected User _User= new User();
		public InitBox()
		{
		}

        /// <summary>
        /// Passes the request straight to GetSystemBoxHtml with the same name and parameters.
        /// </summary>
        public string _GetSysBox(string CallBox, Hashtable Paras)
        {
            return GetSystemBoxHtml(CallBox, Paras);
        }
    }
}
