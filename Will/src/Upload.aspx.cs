/*
 * Takes file uploads into the shared disk area. Page_Load labels the controls and disables archive
 * extraction for users without Assign rights. Button1_Click runs _Run, which checks permissions
 * and the target path, validates the name, extension and quota, then saves the file. A zip can be
 * extracted in place, and uploaded or extracted images can be shrunk to the company width and
 * quality. Results reach the browser as script messages, and any exception ends in one generic
 * message.
 */
using System;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Will;
using System.IO;
using System.Drawing.Imaging;

public partial class Admin_Disk_Upload : InitPage
{
    /// <summary>
    /// Company settings shared by the methods below; each method that reads it first reloads it
    /// from InitCompany.Company.
    /// </summary>
    Will.InitCompany.CompanyStruct cp;

    private string _GetLimit()
    {
        cp = InitCompany.Company;
        return cp.ImageCutSize.ToString();
    }

    // 得到公司参数
    public void GetCompanyImageInfo()
    {
        // Fills the <cp_ImageCutSize/> and <cp_ImageCutWidth/> placeholders in language text
        // 118842 with the current company limits.
        Response.Write(InitLanguage._GetLan(118842).Replace("<cp_ImageCutSize/>", _GetLimit()).Replace("<cp_ImageCutWidth/>", _GetWidth()));
    }

    private string _GetWidth()
    {
        cp = InitCompany.Company;
        return cp.ImageCutWidth.ToString();
    }

    public void _GetInfo1()
    {
        Response.Write(InitLanguage._GetLan(118827));
    }

    public void _GetInfo2()
    {
        Response.Write(InitLanguage._GetLan(118908));
    }

    public void _GetInfo3()
    {
        Response.Write("<font color=red>" + InitLanguage._GetLan(118910) + ":</font><br>&nbsp;&nbsp;&nbsp;&nbsp;" + InitLanguage._GetLan(118829) + "<br><br>即将提供照片加水印功能.");
    }


    #region 加载模块
    public void Page_Load(object sender, System.EventArgs e)
    {
        // Emits script that points cookie_fun at the cookie script under the system path and sets
        // uploader_fun to parent.parent.
        Response.Write(_GetJsScript("cookie_fun = " + _Init.SysRelativePath + "/_fw_cookie.js;\r\nuploader_fun = parent.parent;"));

        __ImageAuto.Text = InitLanguage._GetLan(118824);//自动切图片
        __ImageCut.Text = InitLanguage._GetLan(300012);//自动切图片
        Button1.Text = InitLanguage._GetLan(118123);

        Will.User.UserStruct us = _User._GetUser(_Init.SysDomain, _GetCookieID());

        // Extraction needs Assign rights on System_Disk_Share. Without them the checkbox is
        // disabled and relabelled, and _Run checks the same right again before it extracts.
        bool _IsZip = _IsAllow2(us.Team, us.Role, InitPower.PowerType.System_Disk_Share.ToString(), OperationType.Assign);
        if (_IsZip == false)
        {
            __ZipAuto.Enabled = false;
            __ZipAuto.Text = "只有拥有编辑权限的用户才可以解压";
        }

        System.Threading.Thread.Sleep(10);
    }
    #endregion

    #region 上传
    public void Button1_Click(object sender, System.EventArgs e)
    {
        _Run();
    }

    private void _Run()
    {
        cp = InitCompany.Company;

        // UploadHidden carries the target folder as a site-relative path. An empty posted file
        // name ends the request with no message.
        string _Path = UploadHidden.Value;
        if (FileUpload1.PostedFile.FileName.Trim() == string.Empty)
            return;

        try //捕获文件上传错误
        {
            Will.User.UserStruct us = _User._GetUser(_Init.SysDomain, _GetCookieID());
            // Upload rights on System_Disk_Share are the default gate, but an upload into the
            // user's own folder under the Passport area is allowed without them.
            bool _IsState = _IsAllow2(us.Team, us.Role, Will.InitPower.PowerType.System_Disk_Share.ToString(), OperationType.Upload);
            bool _IsPassportUpload = false;
            if (_Path.ToLower().IndexOf(ConfigurationManager.AppSettings["SysShareDirectory"].ToLower() + "/" + DataBaseTable.Passport) != -1)
            {
                _IsPassportUpload = true;
                string _ThisPathTest = ConfigurationManager.AppSettings["SysShareDirectory"].ToLower() + "/" + DataBaseTable.Passport + "/" + us.Passport.ToLower();
                // The target counts as the user's own folder when it equals
                // share/Passport/<passport> or contains that path followed by a slash, and its
                // resolved local path lies inside that folder. For user abc,
                // share/Passport/abc/photos passes, while share/Passport/abcd fails because it
                // lacks "abc/".
                if (((_Path.ToLower() == _ThisPathTest.ToLower()) || (_Path.ToLower() != _ThisPathTest.ToLower() && _Path.ToLower().IndexOf(_ThisPathTest.ToLower() + "/") != -1))
                    && _IsInsideFolder(_Init._GetFileLocalPath(_ThisPathTest), _Init._GetFileLocalPath(_Path)))
                    _IsState = true;
            }
            if (_IsState == false)
            {
                Response.Write(_GetJsScript("--> " + _GetMesIcon(false) + " 没有权限进行之上操作!<--"));
                return;
            }

            // The local path joins the folder, the configured separator and the posted file name
            // with brackets and "%20" removed. The zip and resize steps rebuild the name the same
            // way and must stay in step with it. The result must resolve inside SysShareDirectory,
            // so a name or folder whose ".." leads out of it is refused.
            string _FilePath = _Init._GetFileLocalPath(_Path + ConfigurationManager.AppSettings["SysDirectorySplitSymbol"] + _Init._GetFileFullName(FileUpload1.PostedFile.FileName.Trim()).Replace(")", "").Replace("(", "").Replace("%20", ""));
            if (!_IsInsideFolder(_Init._GetFileLocalPath(ConfigurationManager.AppSettings["SysShareDirectory"]), _FilePath))
            {
                Response.Write(_GetJsScript("--> " + _GetMesIcon(false) + " 没有权限进行之上操作!<--"));
                return;
            }

            // A name with no extension returns silently, before any type check.
            string _FileType = _Init._GetFileLastName(_Init._GetFileFullName(FileUpload1.PostedFile.FileName.Trim()));
            if (_FileType == string.Empty)
                return;

            // The extension must appear in the SysImportFiles list; SysImageFiles decides later
            // whether resizing applies.
            bool _Import = _IsTheType(_FilePath, System.Configuration.ConfigurationManager.AppSettings["SysImportFiles"].ToString());
            if (!_Import)
            {
                Response.Write(_GetJsScript("--> " + _GetMesIcon(false) + " 文件格式不属于[System.config].SysImportFiles中设定,请重新选择文件!<--"));
                return;
            }

            bool _IsImage = _IsTheType(_FilePath, System.Configuration.ConfigurationManager.AppSettings["SysImageFiles"].ToString());
            // Gives the upload size in whole kilobytes, rounded up: 1500 bytes gives ceil(1.46) =
            // 2. The resize rules compare this value with cp.ImageCutSize.
            double _ImageSize = Math.Ceiling(FileUpload1.PostedFile.ContentLength / 1024.0f);

            // Refuses extensions longer than five characters, and also any that hold quote,
            // semicolon, angle bracket or percent characters.
            if (_FileType.Length > 5)
            {
                Response.Write(_GetJsScript("--> " + _GetMesIcon(false) + " 文件的对象格式不合法!<--"));
                return;
            }

            if (_FileType.IndexOf("\"") != -1 || _FileType.IndexOf("'") != -1 || _FileType.IndexOf(";") != -1 || _FileType.IndexOf(";") != -1 || _FileType.IndexOf(">") != -1 || _FileType.IndexOf("<") != -1 || _FileType.IndexOf("%") != -1)
            {
                Response.Write(_GetJsScript("--> " + _GetMesIcon(false) + " 文件的扩展名不合法，可能会带有程序代码!<--"));
                return;
            }

            // An existing file is never overwritten, so the user must delete it first; after this,
            // names containing & are refused.
            if (File.Exists(_FilePath))
            {
                Response.Write(_GetJsScript("--> " + _GetMesIcon(false) + " 已有文件的与之重名，如果想覆盖请先删除已有的,然后再上传此文件.<--"));
                return;
            }
            if (_FilePath.IndexOf("&") != -1)
            {
                Response.Write(_GetJsScript("--> " + _GetMesIcon(false) + "文件名不能带有&特殊字符，请修改.<--"));
                return;
            }

            //获得用户的容量大小

            string _UpdatePath = _Init._GetFileLocalPath(System.Configuration.ConfigurationManager.AppSettings["SysShareDirectory"] + ConfigurationManager.AppSettings["SysDirectorySplitSymbol"] + DataBaseTable.Passport + ConfigurationManager.AppSettings["SysDirectorySplitSymbol"] + us.Passport.ToLower());
            // Quota applies only to uploads into the user's own folder; _UpdatePath is that
            // folder, and _GetDirectoryTotalSize measures it.
            if (_IsPassportUpload == true)
            {
                Int64 _CurrentSize = _Init._GetDirectoryTotalSize(_UpdatePath);
                // Quota in bytes. _NewSize is the upload in kilobytes rounded up to two decimals;
                // times 1024 it is added to _CurrentSize. Example: 2048 bytes
                // used plus 1024 uploaded gives 2048 + 1×1024 = 3072 against the limit.
                double _NewSize = Math.Ceiling(FileUpload1.PostedFile.ContentLength * 100.0 / 1024.0) / 100.0;
                // DiskSize is scaled by 1024×1024, so a DiskSize of 1 allows 1,048,576 bytes in
                // total.
                if (_CurrentSize + _NewSize * 1024 > us.DiskSize * 1024 * 1024)
                {
                    Response.Write(_GetJsScript("--> " + _GetMesIcon(false) + "您的磁盘空间已满.<--"));
                    return;
                }
            }

            // Extraction runs only when _FileType equals "zip" exactly and the box is checked;
            // every other upload takes the plain save path.
            if (_FileType == "zip" && __ZipAuto.Checked == true)
            {
                // Assign rights are checked again at run time, apart from the disabled checkbox.
                bool _IsZiplState = _IsAllow2(us.Team, us.Role, Will.InitPower.PowerType.System_Disk_Share.ToString(), OperationType.Assign);
                if (_IsZiplState == false)
                {
                    Response.Write(_GetJsScript("--> " + _GetMesIcon(false) + " 没有权限进行之上操作!<--"));
                    return;
                }

                // The archive is saved first because _UnZip reads it from the folder. OverWrite
                // lets extracted entries replace existing files, and _Files receives the extracted
                // paths by reference.
                FileUpload1.PostedFile.SaveAs(_FilePath);

                InitZip _Zip = new InitZip();
                _Zip.OverWrite = true;
                _Zip.AutoReplaceTChar = true;
                ArrayList _Files = new ArrayList();
                bool _UnZip = _Zip._UnZip(
                    _Path + ConfigurationManager.AppSettings["SysDirectorySplitSymbol"] + _Init._GetFileFullName(FileUpload1.PostedFile.FileName.Trim()).Replace(")", "").Replace("(", "").Replace("%20", ""),
                     _Path, string.Empty, false, ref _Files);

                // Each extracted image is resized when automatic image handling is checked;
                // _ImageSize here is still the size of the archive, not of the entry.
                foreach (object _Str in _Files)
                {
                    bool _IsImg = _IsTheType(_Str.ToString(), System.Configuration.ConfigurationManager.AppSettings["SysImageFiles"].ToString());
                    if (_IsImg == true && __ImageAuto.Checked == true)
                    {
                        string _SmallFile = _Init._GetFileLocalPath(_Path + System.Configuration.ConfigurationManager.AppSettings["SysDirectorySplitSymbol"] + "_" + _Init._GetFileFullName(_Str.ToString()));

                        // The image is opened only to read its width and is disposed at once,
                        // because Image.FromFile keeps the file locked until disposal and the file
                        // is deleted and replaced below.
                        System.Drawing.Image _ImgSrc = System.Drawing.Image.FromFile(Server.UrlDecode(_Str.ToString()).Replace('\\', Path.DirectorySeparatorChar));
                        int _ImageWidth = _ImgSrc.Width;
                        _ImgSrc.Dispose();

                        // Images wider than ImageCutWidth are scaled to that width, and narrower
                        // ones over ImageCutSize are recompressed at their own width. With a cut
                        // width of 800, a 1200-pixel image is scaled to 800 whatever its size.
                        if ((_ImageSize > cp.ImageCutSize) && (_ImageWidth > cp.ImageCutWidth) || (_ImageWidth > cp.ImageCutWidth))
                        {
                            Will.Image _Image = new Will.Image();
                            // The compressed copy goes to an underscore-prefixed file beside the
                            // original. The original is then deleted and the copy moved into its
                            // place by a copy followed by a delete.
                            _Image._ImageCompress(_Str.ToString(), _SmallFile, cp.ImageCutWidth, 1, cp.ImageQuality, true, "image/jpeg");
                            System.Threading.Thread.Sleep(50);
                            _FileDelete(_Path, _Init._GetFileFullName(_Str.ToString()));
                            System.Threading.Thread.Sleep(50);
                            File.Copy(_SmallFile, _Str.ToString());
                            System.Threading.Thread.Sleep(50);
                            File.Delete(_SmallFile);
                        }
                        else if (_ImageSize > cp.ImageCutSize)
                        {
                            Will.Image _Image = new Will.Image();
                            _Image._ImageCompress(_Str.ToString(), _SmallFile, _ImageWidth, 1, cp.ImageQuality, true, "image/jpeg");
                            System.Threading.Thread.Sleep(50);
                            _FileDelete(_Path, _Init._GetFileFullName(_Str.ToString()));
                            System.Threading.Thread.Sleep(50);
                            File.Copy(_SmallFile, _Str.ToString());
                            System.Threading.Thread.Sleep(50);
                            File.Delete(_SmallFile);
                        }
                    }
                }

                // When extraction succeeds, the folder's cache trigger is refreshed and the
                // archive is removed. When it fails, the archive stays so it can be extracted by
                // hand.
                if (_UnZip == true)
                {
                    ICache _ICache = new ICache();
                    // Splitting on '|' yields two items: the Trigger.ini path and the lower-cased
                    // folder.
                    _ICache._UpdateTrigger((_Init.SysFolder + "/Data/File/Trigger.ini|" + _Path.ToLower()).Split('|'));
                    System.Threading.Thread.Sleep(10);

                    File.Delete(_FilePath);
                    Response.Write(_GetJsScript("--> " + _GetMesIcon(true) + " 文件上传并解压成功，压缩包已自动删除.<--"));
                }
                else
                {
                    Response.Write(_GetJsScript("--> " + _GetMesIcon(true) + " 文件上传成功，但解压失败，进行手工解压即可.<--"));
                }
            }
            else
            {
                FileUpload1.PostedFile.SaveAs(_FilePath);

                //需要更新列表缓存,包括磁盘使用量
                ICache _ICache = new ICache();
                // Refreshes the listing cache, disk usage included, right after the save and
                // before any resizing.
                _ICache._UpdateTrigger((_Init.SysFolder + "/Data/File/Trigger.ini|" + _Path.ToLower()).Split('|'));
                System.Threading.Thread.Sleep(100);

                // The success message names the file only when __ImageCut is checked.
                if (__ImageCut.Checked == true)
                    Response.Write(_GetJsScript("--> " + _GetMesIcon(true) + InitLanguage._GetLan(118831) + " [ " + _Init._GetFileFullName(FileUpload1.PostedFile.FileName.Trim()) + " ].<--"));
                else
                    Response.Write(_GetJsScript("--> " + _GetMesIcon(true) + InitLanguage._GetLan(118831) + ".<--"));

                // The saved upload is resized under the same rules as extracted images, using its
                // own size.
                if (_IsImage && __ImageAuto.Checked == true)
                {
                    string _SmallFile = _Init._GetFileLocalPath(_Path + System.Configuration.ConfigurationManager.AppSettings["SysDirectorySplitSymbol"] + "_" + _Init._GetFileFullName(FileUpload1.PostedFile.FileName));

                    System.Drawing.Image _ImgSrc = System.Drawing.Image.FromFile(Server.UrlDecode(_FilePath).Replace('\\', Path.DirectorySeparatorChar));
                    int _ImageWidth = _ImgSrc.Width;
                    _ImgSrc.Dispose();

                    if ((_ImageSize > cp.ImageCutSize) && (_ImageWidth > cp.ImageCutWidth) || (_ImageWidth > cp.ImageCutWidth))
                    {
                        Will.Image _Image = new Will.Image();
                        _Image._ImageCompress(_FilePath, _SmallFile, cp.ImageCutWidth, 1, cp.ImageQuality, true, "image/jpeg");
                        System.Threading.Thread.Sleep(50);
                        // The delete uses the same cleaned name as _FilePath, so the file just
                        // saved is removed before the compressed copy replaces it.
                        _FileDelete(_Path, _Init._GetFileFullName(FileUpload1.PostedFile.FileName.Trim()).Replace(")", "").Replace("(", "").Replace("%20", ""));
                        System.Threading.Thread.Sleep(50);
                        File.Copy(_SmallFile, _FilePath);
                        System.Threading.Thread.Sleep(50);
                        File.Delete(_SmallFile);
                    }
                    else if (_ImageSize > cp.ImageCutSize)
                    {
                        Will.Image _Image = new Will.Image();
                        _Image._ImageCompress(_FilePath, _SmallFile, _ImageWidth, 1, cp.ImageQuality, true, "image/jpeg");
                        System.Threading.Thread.Sleep(50);
                        _FileDelete(_Path, _Init._GetFileFullName(FileUpload1.PostedFile.FileName.Trim()).Replace(")", "").Replace("(", "").Replace("%20", ""));
                        System.Threading.Thread.Sleep(50);
                        File.Copy(_SmallFile, _FilePath);
                        System.Threading.Thread.Sleep(50);
                        File.Delete(_SmallFile);
                    }
                }
            }
        }
        catch
        {
            // Any exception, from a missing setting to an I/O or image error, ends in the generic
            // failure text 118832; work already done, such as a saved file, is not undone.
            Response.Write(_GetJsScript("--> " + _GetMesIcon(false) + InitLanguage._GetLan(118832) + "<--"));
        }
    }

    /// <summary>
    /// Resolves both paths with Path.GetFullPath, which folds ".." segments, then accepts the
    /// target when it equals the base or starts with the base plus a separator, ignoring case.
    /// Trimming trailing separators from the base keeps this test working when the base ends in
    /// one. With a base of C:\share, C:\share2\a.txt is rejected.
    /// </summary>
    private static bool _IsInsideFolder(string _BaseFolder, string _Target)
    {
        string _FullBase = Path.GetFullPath(_BaseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        string _FullTarget = Path.GetFullPath(_Target);
        return _FullTarget.Equals(_FullBase, StringComparison.OrdinalIgnoreCase)
            || _FullTarget.StartsWith(_FullBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// While extraction is checked, the cut option is disabled; unchecking extraction enables it
    /// again.
    /// </summary>
    protected void __ZipAuto_CheckedChanged(object sender, EventArgs e)
    {
        if (__ZipAuto.Checked == true)
        {
            __ImageCut.Enabled = false;
        }
        else
        {
            __ImageCut.Enabled = true;
        }
    }
    #endregion
}
