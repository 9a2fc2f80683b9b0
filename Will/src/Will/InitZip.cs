/*
 * Packs files and folders into zip archives and extracts archives, using SharpZipLib streams and
 * paths that are mostly relative to SysRootPath. _Zip gathers absolute file paths into an
 * ArrayList, recursing into subfolders through _GetArryList when asked, and hands the list to
 * _DoZip, which writes each existing file as one entry in 1 MB slices. The two main _UnZip
 * overloads walk the entries in turn, skip "Thumbs.db" and names in UnZipFile, filter by FileType,
 * honour OverWrite, and rewrite target folders using ReplaceString and AutoReplaceTChar.
 * _GetBaseDir applies the same rewrites to the destination, so _IsInDirectory can drop entries
 * whose folder resolves outside it. The settings live in instance fields set through the
 * properties before a call, so every call on one instance shares them, and most failures come back
 * as a false return rather than an exception.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;
using System.Web;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;

namespace Will
{
    /// <summary>
    /// 压缩文件方法，使用前请引用ICSharpCode.SharpZipLib.dll
    /// </summary>
    public class InitZip :InitFun
    {
        /// <summary>
        /// 解压缩文件的类型
        /// </summary>
        private string[] _fileType;
        /// <summary>
        /// 解压时文件已存在是否覆盖
        /// </summary>
        private bool _isOverWrite;
        /// <summary>
        /// 在解压缩文件的过程中自动替换字符串
        /// </summary>
        private string _replaceString;
        /// <summary>
        /// 父文件夹是否一并进行压缩
        /// </summary>
        private bool _includeTopFolder;
        /// <summary>
        /// 是否在解压缩文件的同时自动把目录和文件名中的?、？和'字符全部改为_
        /// </summary>
        private bool _autoReplaceChineseTcharOfDirectory;
        /// <summary>
        /// 解压时需要跳过的文件名列表
        /// </summary>
        private string[] _unZipFile;
        /// <summary>
        /// 构造函数
        /// </summary>
        public InitZip()
        {

        }
        /// <summary>
        /// 解压时需要跳过的文件名列表，为null时全部解压
        /// </summary>
        public string[] UnZipFile
        {
            // Compared by exact, case-sensitive equality with the entry's bare file name, so
            // "readme.txt" here skips both "readme.txt" and "docs/readme.txt"; only the unzip
            // overloads read it.
            get { return _unZipFile; }
            set { _unZipFile = value; }
        }
        /// <summary>
        /// 要解压的文件类型数组，举例：
        /// FileType=new string[]{".aspx",".cs",".js"}
        /// 也可以FileType=new string[]{".*"}，那样就会解压所有的文件
        /// 同样也可以只解压aspx文件，那样FileType=new string[]{".aspx"}
        /// </summary>
        public string[] FileType
        {
            // Only element 0 is tested for ".*"; the other elements are compared with the
            // lower-cased result of _GetFileLastName, so upper-case entries never match, and a
            // non-null empty array makes the [0] read throw, which the unzip methods turn into a
            // false return.
            get { return _fileType; }
            set { _fileType = value; }
        }

        /// <summary>
        /// 压缩时是否在压缩包中保留文件所在的上一级文件夹名。
        /// 为true时包内路径为"上一级文件夹/文件名"
        /// </summary>
        public bool ParentDirectory
        {
            // When true, _DoZip builds each entry name from the last two backslash-separated
            // segments of the absolute path, e.g. "C:\site\docs\a.txt" becomes "docs/a.txt", and
            // IsKeepPaths is not consulted.
            get { return _includeTopFolder; }
            set { _includeTopFolder = value; }
        }
        /// <summary>
        /// 是否在解压缩文件的同时自动修改目录的?、？和'字符,因为现在很多网站不支持这些文件名,
        /// 因此如果设置了此字段,会将字符串中的这些字符全部改为_
        /// </summary>
        public bool AutoReplaceTChar
        {
            // Read by both unzip overloads and by _GetBaseDir; it changes target folder and file
            // names only, and zipping ignores it.
            get { return _autoReplaceChineseTcharOfDirectory; }
            set { _autoReplaceChineseTcharOfDirectory = value; }
        }
        /// <summary>
        /// 解压时文件已存在是否覆盖
        /// 如果值是false则会存在就跳过了,是true则重写
        /// </summary>
        public bool OverWrite
        {
            // When false, an existing target leaves that entry unread and extraction moves on; in
            // the ref overload the path is still added to AllFilePath.
            get { return _isOverWrite; }
            set { _isOverWrite = value; }
        }
        /// <summary>
        /// 在解压缩文件的过程中从目标目录中替换掉的字符串
        /// </summary>
        public string ReplaceString
        {
            // Every occurrence is removed from the backslash-normalised target folder after
            // IsKeepPaths has appended the entry's folder, never from the file name; e.g. "tmp"
            // turns "out\tmpdata" into "out\data". _GetBaseDir removes it from the destination as
            // well, so the containment check compares like with like.
            get { return _replaceString; }
            set { _replaceString = value; }
        }
        #region 压缩的方法
        /// <summary>
        /// 压缩文件主要调用的方法
        /// 调用命名空间 Will
        /// 方法例子:
        /// <code>
		/// string[] FileSource={"Folder/1.txt","Folder/2.txt"};
        /// string[] DirectorySource={"Folder/Folder1/","Folder/Folder2/Folder3/"};
        /// _Zip(FileSource,DirectorySource,"Folder/new.Zip","","",true,true,6);
        /// </code>
        /// 将要压缩的文件放在同一个字符串数组里面，将要压缩的文件夹放在同一个字符串数组里面。
        /// IsIncludeDir是说当压缩文件夹时想不想把里面的子文件夹一起压缩打包
        /// IsIncludeDir=false则只压缩文件夹里面的文件。
        /// ParentRoot是生成压缩包的时候要从包内路径前面去掉的部分。
        /// </summary>
        /// <param name="FileSource">需要压缩的文件数组，相对于站点根目录</param>
        /// <param name="DirectorySource">指定需要压缩文件的文件夹数组，相对于站点根目录</param>
        /// <param name="ZipedFile">输出压缩后的结果文件，相对于站点根目录</param>
        /// <param name="ParentRoot">要在压缩包里面隐藏的父文件夹名,如果文件夹定位到Folder\\而想要生成的压缩包不带Folder这一层目录,
        /// 那么可以把这个值设置成"Folder"就可以使得压缩包不包含Folder这一级文件夹</param>
        /// <param name="PassWord">压缩文件的密码，为空则不加密码。</param>
        /// <param name="IsKeepPaths">是否在压缩包中保持目录结构</param>
        /// <param name="IsIncludeDir">是否把文件夹中的子文件夹一起压缩</param>
        /// <param name="CompressionLevel">压缩过程中的压缩水平</param>
        /// <returns>压缩成功返回true</returns>
        public bool _Zip(string[] FileSource, string[] DirectorySource, string ZipedFile, string ParentRoot, string PassWord, bool IsKeepPaths, bool IsIncludeDir, int CompressionLevel) {
            //获取输出包要放在的目录地址，如果目录不存在，则新建。
            string ZipedFileDir = string.Empty;
            try {
                // The index comes from a copy with "/" turned into "\", but the Substring is taken
                // from the original; Replace keeps the length, so the index still fits.
                // "Folder/new.Zip" gives "Folder", while a bare "new.Zip" gives index -1,
                // Substring throws, and the catch leaves the folder empty, meaning SysRootPath
                // itself.
                ZipedFileDir = ZipedFile.Substring(0, ZipedFile.Replace("/", "\\").LastIndexOf("\\"));
            } catch {
                ZipedFileDir = string.Empty;
            }
            // The output folder has to exist before File.Create in _DoZip, otherwise that call
            // fails and the whole zip returns false.
            if (!Directory.Exists(SysRootPath + ZipedFileDir)) {
                Directory.CreateDirectory(SysRootPath + ZipedFileDir);
            }
            //定义ArrayList存储要压缩的文件名
            ArrayList FileList = new ArrayList();
            //如果要压缩的文件列表指定的不为null
            if (FileSource != null) {
                //循环添加表示列表中的文件到ArrayList中
                for (int x = 0; x < FileSource.Length; x++) {
                    // Paths are stored absolute; _DoZip strips SysRootPath off again when
                    // IsKeepPaths is set. Missing files are not rejected here; _DoZip leaves them
                    // out of the archive.
                    FileList.Add(SysRootPath + FileSource[x]);
                }
            }
            //如果指定需要压缩的文件夹不为一个空的数组
            if (DirectorySource != null) {
                //循环将指定需要压缩的文件夹都添加到ArrayList中
                for (int x = 0; x < DirectorySource.Length; x++) {
                    //获取该文件夹下的所有文件
                    string[] AllTempFiles = Directory.GetFiles(SysRootPath + DirectorySource[x]);
                    //循环添加目录下文件到ArrayList对象中。
                    for (int y = 0; y < AllTempFiles.Length; y++) {
                        FileList.Add(AllTempFiles[y]);
                    }
                    //如果将目录下文件夹以及其中文件一起压缩
                    if (IsIncludeDir) {
                        //获取目录下文件夹
                        string[] AllTempDirectory = Directory.GetDirectories(SysRootPath + DirectorySource[x]);
                        // Only the direct subfolders are listed here, but _GetArryList recurses,
                        // so files at every depth are added; with IsIncludeDir false only the
                        // folder's top-level files go in.
                        foreach (string OneTempDir in AllTempDirectory) {

                            //递归获取该目录下的文件
                            ArrayList AllTempFileArrayList = _GetArryList(OneTempDir);
                            //循环添加到ArrayList对象中
                            for (int i = 0; i < AllTempFileArrayList.Count; i++) {
                                FileList.Add(AllTempFileArrayList[i]);
                            }
                        }
                    }
                }
            }
            // SectionSize is fixed at 1, so every file is copied into the archive in 1 MB slices.
            return _DoZip(FileList, ZipedFile, ParentRoot, PassWord, IsKeepPaths, CompressionLevel, 1);
        }

        /// <summary>
        /// 压缩文件的关键方法
        /// </summary>
        /// <param name="FileList">放在集合中的需要压缩的文件列表。</param>
        /// <param name="ZipedFile">被生成压缩包的路径与名称（xxx.zip)，相对于站点根目录</param>
        /// <param name="ParentRoot">压缩包中不包含这些目录</param>
        /// <param name="PassWord">解压密码</param>
        /// <param name="IsKeepPaths">是否保持目录结构</param>
        /// <param name="CompressionLevel">压缩级别（0～9）9：压缩比最高</param>
        /// <param name="SectionSize">切割大块文件时单块文件的大小，以Mb为标准</param>
        /// <returns></returns>
        private bool _DoZip(ArrayList FileList, string ZipedFile, string ParentRoot, string PassWord, bool IsKeepPaths, int CompressionLevel, int SectionSize) {
            //声明校验码对象
            Crc32 crc32 = new Crc32();
            //生成ZipOutputStream对象用于压缩文件
            ZipOutputStream ZipOs = null;

            try {
                // File.Create replaces any existing archive at this path, so a previous archive
                // with the same name is lost even if zipping later fails.
                string AlreadyZipedFile = SysRootPath + ZipedFile;
                //生成压缩包文件
                FileStream ZipedFileStream = File.Create(AlreadyZipedFile);
                //将压缩包文件加入的ZipOutputStream对象中
                ZipOs = new ZipOutputStream(ZipedFileStream);
                //设置压缩比
                ZipOs.SetLevel(CompressionLevel);
                //如果密码不为空，则设置密码
                if (!_IsEmpty(PassWord)) {
                    // The password is set before the first PutNextEntry, so it covers every entry
                    // written to this stream.
                    ZipOs.Password = PassWord;
                }
                //遍历需要压缩的每个文件
                foreach (string EachFileName in FileList) {

                    //判断文件是否存在。
                    if (File.Exists(EachFileName)) {
                        //声明需要压缩文件流
                        FileStream SourceStream = null;
                        // A failure on one file only closes that file and continues with the next;
                        // the archive as a whole is still finished and reported as true.
                        try {
                            //获取需要压缩的文件的文件流
                            SourceStream = File.OpenRead(EachFileName);
                            //切割文件紧用到的变量
                            long MbSingleZip = 1048576 * SectionSize;
                            // The slice count is whole megabytes plus one. A 2.5 MB file gives 2 +
                            // 1 = 3 slices of 1 MB, 1 MB and 0.5 MB; an exact 2 MB file also gives
                            // 3, the last of length 0; an empty file gives 1 slice of length 0.
                            long MbCount = SourceStream.Length / MbSingleZip + 1;
                            //声明存储每个文件的文件流的字节数组
                            byte[] SourceByte = null;
                            //声明存储压缩包内相对目录关系的对象
                            ZipEntry Ze = null;
                            //声明临时目录
                            string FileEntry = string.Empty;
                            //声明临时路径，存储了压缩包内的相对路径
                            if (!ParentDirectory) {
                                if (IsKeepPaths) {

                                    // The entry name is the absolute path with every occurrence of
                                    // SysRootPath's text removed, giving a path relative to the
                                    // site root.
                                    FileEntry = EachFileName.Replace(SysRootPath, string.Empty);

                                    //如果要忽略的文件夹目录不为空，则排除
                                    if (!_IsEmpty(ParentRoot)) {
                                        // ParentRoot is cut by length only, without checking that
                                        // the text matches: "Folder\a\b.txt" with "Folder" gives
                                        // "\a\b.txt", which becomes "/a/b.txt". A ParentRoot
                                        // longer than the name makes Substring throw, and the
                                        // inner catch skips the file.
                                        FileEntry = FileEntry.Substring(ParentRoot.Length, FileEntry.Length - ParentRoot.Length);
                                    }

                                    Ze = new ZipEntry(FileEntry.Replace("\\", "/"));
                                } else {
                                    // The result of _GetFileFullName is used directly, without
                                    // stripping SysRootPath, and ParentRoot is again cut by length
                                    // only.
                                    FileEntry = _GetFileFullName(EachFileName);

                                    if (!_IsEmpty(ParentRoot)) {
                                        FileEntry = FileEntry.Substring(ParentRoot.Length, FileEntry.Length - ParentRoot.Length);
                                    }

                                    //若果不保持路径则忽略掉文件所在的文件夹
                                    Ze = new ZipEntry(FileEntry.Replace("\\", "/"));
                                }
                            } else {
                                string[] FileEntryList = EachFileName.Split('\\');
                                // The path is split on backslashes only; a path with none yields
                                // one element, index Length - 2 becomes -1 and throws, and the
                                // inner catch skips the file.
                                FileEntry = FileEntryList[FileEntryList.Length - 2] + "\\" + FileEntryList[FileEntryList.Length - 1];

                                if (!_IsEmpty(ParentRoot)) {
                                    FileEntry = FileEntry.Substring(ParentRoot.Length, FileEntry.Length - ParentRoot.Length);
                                }

                                Ze = new ZipEntry(FileEntry.Replace("\\", "/"));
                            }
                            //设置压缩包的大小
                            Ze.Size = SourceStream.Length;
                            //设置压缩包的时间
                            Ze.DateTime = DateTime.Now;
                            //添加这个压缩对象
                            ZipOs.PutNextEntry(Ze);
                            //循环切割文件，并将文件的一部分写入压缩包文件。
                            for (long Counter = 1; Counter <= MbCount; Counter++) {
                                // A full slice is read while it ends before the end of the file. A
                                // file smaller than one slice is read whole from position 0, so no
                                // seek is needed. Otherwise the remaining tail from the last slice
                                // boundary is read, e.g. 0.5 MB at offset 2 MB for a 2.5 MB file.
                                if (MbSingleZip * Counter < SourceStream.Length) {
                                    SourceByte = new byte[MbSingleZip];
                                    SourceStream.Seek(MbSingleZip * (Counter - 1), SeekOrigin.Begin);
                                } else if (SourceStream.Length < MbSingleZip) {
                                    SourceByte = new byte[SourceStream.Length];
                                } else {
                                    SourceByte = new byte[SourceStream.Length - MbSingleZip * (Counter - 1)];
                                    SourceStream.Seek(MbSingleZip * (Counter - 1), SeekOrigin.Begin);
                                }
                                SourceStream.Read(SourceByte, 0, SourceByte.Length);
                                crc32.Reset();
                                crc32.Update(SourceByte);
                                // Slices are written in order into the same entry, so the entry's
                                // data is the whole file; the Flush pushes each slice on before
                                // the next buffer is allocated.
                                ZipOs.Write(SourceByte, 0, SourceByte.Length);
                                ZipOs.Flush();
                            }
                            SourceStream.Close();
                        } catch {
                            //关闭文件流
                            if (SourceStream != null) {
                                SourceStream.Close();
                            }
                        }
                    }

                }
                //关闭ZipOutputStream对象的文件流
                ZipOs.Finish();
                ZipOs.Close();
                return true;
            } catch {
                // Reached when the archive cannot be created or finished. ZipOs is null if
                // File.Create itself failed, hence the check before closing.
                if (ZipOs != null) {
                    ZipOs.Close();
                }
                return false;
            }
        }
        #endregion

        #region 解压缩文件

        /// <summary>
        /// 解压缩文件
        /// 方法例子：
        /// <code>
		/// _UnZip(ZipFilePath,"ExtractedTo/",null,true);
		/// </code>	
        /// 上面的代码表示“解压缩ZipFilePath中的压缩文件，然后把里面所有的文件和文件夹生成到ExtractedTo目录下面去”
        /// 第四个参数为false时，压缩包中各文件夹里的文件全部解压缩到ExtractedTo中。
        /// </summary>
        /// <param name="FileSource">压缩包的路径，相对于站点根目录</param>
        /// <param name="UnZipedDir">压缩包被解压出来将放在的目录，相对于站点根目录</param>
        /// <param name="PassWord">密码</param>
        /// <param name="IsKeepPaths">是否保持路径，如果文件在压缩包中有目录，为True则保持获取压缩包的完整目录</param>
        /// <returns></returns>
        public bool _UnZip(string FileSource, string UnZipedDir, string PassWord, bool IsKeepPaths) {
            // The ref overload requires a list, so a throwaway one is passed and the extracted
            // paths are discarded.
            ArrayList ReturnArryList = new ArrayList();
            return _UnZip(FileSource, UnZipedDir, PassWord, IsKeepPaths, ref ReturnArryList);
        }

        /// <summary>
        /// 解压文件的方法
        /// </summary>
        /// <param name="FileSource">要解压文件的地址，相对于站点根目录</param>
        /// <param name="UnZipedDir">解压后的结果放在的目录，相对于站点根目录</param>
        /// <param name="PassWord">解压的密码</param>
        /// <param name="IsKeepPaths">是否保持路径</param>
        /// <param name="AllFilePath">存储解压后文件绝对地址的集合</param>        
        /// <returns>解压成功返回true</returns>
        public bool _UnZip(string FileSource, string UnZipedDir, string PassWord, bool IsKeepPaths, ref ArrayList AllFilePath) {
            //声明压缩文件流对象
            ZipInputStream Zis = null;
            // Any exception in the loop, including the one rethrown after a failed file write,
            // lands in the outer catch: the input stream is closed, false is returned, and files
            // already extracted stay on disk.
            try {
                // The destination is created before the archive is opened, so it exists even when
                // the archive cannot be read.
                if (!Directory.Exists(SysRootPath + UnZipedDir)) {
                    Directory.CreateDirectory(SysRootPath + UnZipedDir);
                }
                Zis = new ZipInputStream(File.OpenRead(SysRootPath + FileSource));
                if (PassWord != null && PassWord != string.Empty && PassWord != string.Empty) {
                    Zis.Password = PassWord;
                }
                //解压目标目录，所有文件都必须位于此目录之内
                string BaseDir = SysRootPath + _GetBaseDir(UnZipedDir);
                //声明压缩文件的目录对象
                ZipEntry Zi;
                while ((Zi = Zis.GetNextEntry()) != null) {
                    // GetFileName gives only the last name segment; for a folder entry such as
                    // "docs/" it is empty, which routes the entry into the folder branch below.
                    string TempPath = Path.GetFileName(Zi.Name);

                    if (TempPath != "Thumbs.db") {
                        #region 判断文件夹是否存在
                        //判断文件名是否为空，如果是空则判断文件夹是否存在。
                        if (_IsEmpty(TempPath)) {
                            //到这里说明是文件夹
                            //获取文件夹名
                            string DirectoryName = System.IO.Path.GetDirectoryName(Zi.Name);
                            //如果自动把文件夹名中的?'替换掉
                            if (_autoReplaceChineseTcharOfDirectory) {
                                DirectoryName = DirectoryName.Replace("?", "_").Replace("？", "_").Replace("'", "_");
                            }
                            if (!Directory.Exists(SysRootPath + DirectoryName)) {
                            }
                        }
                        #endregion
                        #region 正常文件解压缩
                        //到这里说明是文件了
                        else {
                            //定义布尔类型判断是否需要解压缩
                            bool NeedUnzip = true;
                            //if成立说明是全部解压缩
                            if (_unZipFile == null) {
                                NeedUnzip = true;
                            }
                            //成立说明有需要跳过的文件，那就就要判断了
                            else {
                                // The match is against the bare name, so a skip-list entry applies
                                // in every folder of the archive.
                                for (int i = 0; i < _unZipFile.Length; i++) {
                                    //文件名在跳过列表中，那就不用解压缩了
                                    if (TempPath == _unZipFile[i]) {
                                        NeedUnzip = false;
                                        break;
                                    }
                                }
                            }
                            //解压缩
                            if (NeedUnzip) {
                                //获取压缩文件中文件所在的文件夹
                                string ShortDir = string.Empty;
                                string AllDir = Zi.Name;

                                AllDir = AllDir.Replace("\\", "/");
                                // After normalising to "/", ShortDir is the entry's folder part:
                                // "a/b/c.txt" gives "a/b", while "c.txt" gives empty because the
                                // index is -1.
                                if (AllDir.LastIndexOf("/") > 0) {
                                    ShortDir = AllDir.Substring(0, AllDir.LastIndexOf("/"));
                                }
                                //得到文件放在哪里
                                string FullDir = UnZipedDir;
                                //下面的if表示如果需要保持文件包中的格式则定位目录到最后一层
                                if (IsKeepPaths && !_IsEmpty(ShortDir)) {
                                    // Still relative to SysRootPath here: "ExtractedTo" plus "a/b"
                                    // becomes "ExtractedTo\a/b", and the next Replace makes it all
                                    // backslashes. Without IsKeepPaths, every file lands directly
                                    // in UnZipedDir.
                                    FullDir = FullDir + "\\" + ShortDir + "";
                                }
                                //通过目录字符串获取真实目录，把斜杠换成反斜杠。
                                FullDir = FullDir.Replace("/", "\\");
                                //如果设置了要替换的字符串，则替换掉这部分地址
                                if (_replaceString != null) {
                                    FullDir = FullDir.Replace(_replaceString, string.Empty);
                                }

                                #region 替换中文全角字符
                                // File names are rewritten too, so "a?.txt" is written as
                                // "a_.txt"; the original names in UnZipFile are still matched
                                // before this rewrite.
                                if (_autoReplaceChineseTcharOfDirectory) {
                                    FullDir = FullDir.Replace("?", "_").Replace("？", "_").Replace("'", "_");
                                    TempPath = TempPath.Replace("?", "_").Replace("？", "_").Replace("'", "_");
                                }
                                #endregion
                                //目录不在解压目标目录之内则跳过
                                if (!_IsInDirectory(SysRootPath + FullDir, BaseDir)) {
                                    continue;
                                }
                                //文件最后创建位置
                                string FilePath = SysRootPath + FullDir + "\\" + TempPath;
                                // The path is recorded before the overwrite and type checks, so
                                // the list can also hold files that were not written because they
                                // already existed or had a filtered type.
                                AllFilePath.Add(FilePath);

                                //如果文件不存在或存在就覆盖则执行解压缩
                                if (!File.Exists(FilePath) || (_isOverWrite && File.Exists(FilePath))) {
                                    //获取文件后缀字符串
                                    string ExtendedString = _GetFileLastName(Zi.Name);
                                    //定义该类型是否可以解压缩变量
                                    bool TypeOk = false;
                                    if (_fileType != null) {
                                        //if说明说是所有类型的文件
                                        if (_fileType[0] == (@".*")) {
                                            TypeOk = true;
                                        }
                                        //下面的if说明是只是获取指定类型的文件
                                        if (!TypeOk) {
                                            //循环判断
                                            for (int i = 0; i < _fileType.Length; i++) {
                                                //相等的话表示这个类型可以解压缩
                                                if (ExtendedString.ToLower() == _fileType[i]) {
                                                    TypeOk = true;
                                                    break;
                                                }
                                            }
                                        }
                                    } else {
                                        //if说明说是所有类型的文件
                                        TypeOk = true;
                                    }
                                    //另外文件名必须不是空才得以执行
                                    if (TypeOk && TempPath != string.Empty) {
                                        #region 建立正常的文件夹
                                        //创建文件夹
                                        if (!Directory.Exists(SysRootPath + FullDir)) {
                                            Directory.CreateDirectory(SysRootPath + FullDir);
                                        }
                                        //创建文件 
                                        FileStream Tempfile = File.Create(FilePath);
                                        #endregion

                                        //读取压缩文件
                                        try {
                                            int Size = 2048;
                                            byte[] data = new byte[2048];
                                            while (true) {

                                                // Read returns bytes of the current entry only and 0
                                                // at its end, so the loop copies exactly one entry
                                                // in 2 KB chunks; a wrong password or corrupt data
                                                // surfaces as an exception here.
                                                Size = Zis.Read(data, 0, data.Length);

                                                if (Size > 0) {
                                                    Tempfile.Write(data, 0, Size);
                                                } else {
                                                    break;
                                                }
                                            }

                                            //关闭随机文件对象
                                            Tempfile.Close();
                                        } catch {
                                            //关闭随机文件对象
                                            Tempfile.Close();
                                            // The partial file is deleted before rethrowing, so a
                                            // failed entry leaves no truncated file, but the
                                            // rethrow ends the whole extraction with false.
                                            File.Delete(FilePath);
                                            throw;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
                //关闭压缩文件对象
                Zis.Close();
                // True means the archive was walked to the end, even if every entry was skipped or
                // filtered out.
                return true;

            } catch {
                //关闭压缩文件对象
                if (Zis != null) {
                    Zis.Close();
                }
                return false;
            }
        }

        /// <summary>
        /// 解压缩文件并给解压缩后的文件命名
        /// </summary>
        /// <param name="FileSource">压缩包路径，是绝对路径</param>
        /// <param name="UnZipedDir">解压缩将要在的文件夹(目录)，是绝对路径</param>
        /// <param name="PassWord">密码</param>
        /// <param name="IsKeepPaths">是否保持压缩包中的目录结构</param>
        /// <param name="ZipedName">给解压缩后的文件的命名，可以设置为null，则保留原先的名称。
        /// 例如要解压出来的文件后缀名是.asp，而ZipedName是ChangedName，解压出来的文件名就由ChangedName加上后缀组成</param>
        /// <param name="FileMaxCount">可以解压最大文件个数</param>
        /// <returns>返回结果为一个true或者false的布尔变量</returns>
        public bool _UnZip(string FileSource, string UnZipedDir, string PassWord, bool IsKeepPaths, string ZipedName, int FileMaxCount) {
            //声明压缩文件流对象
            ZipInputStream Zis = null;
            //声明存储的文件文件数目
            int FileCount = 0;
            // Unlike the other overloads, this one takes absolute paths and never adds
            // SysRootPath.
            UnZipedDir = UnZipedDir.Replace("/", "\\");
            UnZipedDir = UnZipedDir.Replace("/", "\\");
            try {
                if (!Directory.Exists(UnZipedDir)) {
                    Directory.CreateDirectory(UnZipedDir);
                }
                Zis = new ZipInputStream(File.OpenRead(FileSource));
                if (PassWord != null && PassWord != string.Empty && PassWord != string.Empty) {
                    Zis.Password = PassWord;
                }
                //解压目标目录，所有文件都必须位于此目录之内
                string BaseDir = _GetBaseDir(UnZipedDir);
                //声明压缩文件的目录对象
                ZipEntry Zi;
                //只有FileMaxCount大于已解压文件个数才可进行下面的语句
                while ((Zi = Zis.GetNextEntry()) != null && (FileCount < FileMaxCount)) {
                    //声明临时对象:记录现在获取的文件目录的文件名，不带目录
                    string TempPath = Path.GetFileName(Zi.Name);

                    //if语句表示取出来的名字不是空，不是空指的是不是文件夹。
                    if (TempPath != "Thumbs.db" && TempPath != null && TempPath != string.Empty && TempPath != string.Empty) {
                        //定义布尔类型判断是否需要解压缩
                        bool NeedUnzip = true;
                        //if 说明没有指定跳过的文件，执行全部解压
                        if (_unZipFile == null) {
                            NeedUnzip = true;
                        } else {
                            //否则判断当前文件名是否在跳过列表中
                            for (int i = 0; i < _unZipFile.Length; i++) {
                                //文件名在跳过列表中，那就不用解压缩了
                                if (TempPath == _unZipFile[i]) {
                                    NeedUnzip = false;
                                    break;
                                }
                            }
                        }
                        //解压缩
                        if (NeedUnzip) {

                            //声明解压后的文件所在目录的字符串
                            string ShortDir = string.Empty;
                            // Separators are normalised first so that "a/b.txt" and "a\b.txt"
                            // both give the folder "a".
                            string AllDir = Zi.Name.Replace("/", "\\");
                            // The ShortDir rule is the same as in the other overload: "a\b\c.txt"
                            // gives "a\b", and a name with no separator gives empty.
                            if (AllDir.LastIndexOf("\\") > 0) {
                                ShortDir = AllDir.Substring(0, AllDir.LastIndexOf("\\"));
                            }
                            //得到压缩文件中文件所在的目录
                            string FullDir = UnZipedDir;
                            //if判断当方法要求保持原来的路径形式（压缩包中目录）且上面获取的文件目录不为一个空的字符串
                            if (IsKeepPaths && ShortDir != string.Empty) {
                                FullDir = FullDir + "\\" + ShortDir + "";
                            }
                            //是斜杠入倒斜杠出……
                            FullDir = FullDir.Replace("/", "\\");
                            //如果设置了要替换的字符串，则从目录中替换掉
                            if (_replaceString != null) {
                                FullDir = FullDir.Replace(_replaceString, string.Empty);
                            }
                            if (_autoReplaceChineseTcharOfDirectory) {
                                FullDir = FullDir.Replace("?", "_").Replace("？", "_").Replace("'", "_");
                                TempPath = TempPath.Replace("?", "_").Replace("？", "_").Replace("'", "_");
                            }
                            //目录不在解压目标目录之内则跳过
                            if (!_IsInDirectory(FullDir, BaseDir)) {
                                continue;
                            }
                            //这是一个为解压缩后的文件命名的语句分支
                            //如果该参数值为null就是说不变化文件的命名
                            //下一步标注if不为null后执行的语句
                            string FilePath = FullDir + "\\" + TempPath;
                            //获取压缩包文件的后缀
                            string ExtendedString = _GetFileLastName(Zi.Name);
                            // With a new name, every entry that has the same extension maps to the
                            // same path: entries "a/x.asp" and "b/y.asp" with IsKeepPaths false
                            // both become ChangedName plus the extension, so with OverWrite false
                            // only the first is written, and with true each one replaces the last.
                            if (ZipedName != null) {
                                //这个就是把文件名重命名啦，叫啥名呢？用参数驱动,并标注后缀名
                                FilePath = FullDir + "\\" + ZipedName + "." + ExtendedString;
                            }
                            //解压缩后的文件不存在，或存在且允许覆盖
                            if (!File.Exists(FilePath) || (_isOverWrite && File.Exists(FilePath))) {
                                //是否可以解压缩
                                bool TypeOk = false;
                                if (_fileType != null) {
                                    //指定.*说明是全部文件
                                    if (_fileType[0] == (@".*")) {
                                        TypeOk = true;
                                    }
                                    //否则说明指定了类型
                                    if (!TypeOk) {
                                        //通过循环一一判断
                                        for (int i = 0; i < _fileType.Length; i++) {
                                            //这个类型相等且文件名没问题可以执行
                                            if (ExtendedString.ToLower() == _fileType[i]) {
                                                TypeOk = true;
                                                break;
                                            }
                                        }
                                    }
                                } else {
                                    //未指定类型则支持所有文件
                                    TypeOk = true;
                                }
                                //文件地址存在且类型支持执行
                                if (TypeOk && TempPath != string.Empty) {
                                    //仅仅在判断到需要解压缩后添加文件
                                    //先创建文件夹

                                    if (!Directory.Exists(FullDir)) {

                                        Directory.CreateDirectory(FullDir);
                                    }



                                    //创建文件
                                    FileStream Tempfile = File.Create(FilePath);


                                    //读取压缩文件
                                    try {
                                        int Size = 2048;
                                        byte[] data = new byte[2048];
                                        while (true) {
                                            Size = Zis.Read(data, 0, data.Length);
                                            if (Size > 0) {
                                                Tempfile.Write(data, 0, Size);
                                            } else {
                                                break;
                                            }
                                        }
                                        Tempfile.Close();
                                        // The count rises only after the file has been fully
                                        // copied and closed, which is what FileMaxCount limits.
                                        FileCount++;

                                    } catch {
                                        Tempfile.Close();
                                        // The partial file is removed and the exception rethrown,
                                        // so the outer catch returns false and the count of
                                        // earlier files no longer matters.
                                        File.Delete(FilePath);
                                        throw;
                                    }

                                }
                            }
                        }
                    }
                }
                Zis.Close();
                return true;
            } catch {
                if (Zis != null) {
                    Zis.Close();
                }
                return false;
            }
        }
        /// <summary>
        /// 按解压时处理目录的同样规则得到解压目标目录
        /// </summary>
        private string _GetBaseDir(string UnZipedDir) {
            // The rewrites are applied in the same order as for FullDir: slashes, then
            // ReplaceString, then the character swap. With AutoReplaceTChar set, "Out/My?Dir"
            // gives "Out\My_Dir".
            string BaseDir = UnZipedDir.Replace("/", "\\");
            if (_replaceString != null) {
                BaseDir = BaseDir.Replace(_replaceString, string.Empty);
            }
            if (_autoReplaceChineseTcharOfDirectory) {
                BaseDir = BaseDir.Replace("?", "_").Replace("？", "_").Replace("'", "_");
            }
            return BaseDir;
        }

        /// <summary>
        /// 判断目录是否为指定目录本身或其子目录
        /// </summary>
        private static bool _IsInDirectory(string Dir, string BaseDir) {
            // GetFullPath resolves relative parts and ".." segments against the current directory,
            // and trimming trailing separators lets "C:\out\" and "C:\out" compare equal.
            string FullBase = Path.GetFullPath(BaseDir).TrimEnd('\\', '/');
            string FullDir = Path.GetFullPath(Dir).TrimEnd('\\', '/');
            // Adding the separator to the prefix keeps a sibling such as "X2" from passing as inside "X".
            // The comparison ignores case, as Windows paths do.
            return FullDir.Equals(FullBase, StringComparison.OrdinalIgnoreCase)
                || FullDir.StartsWith(FullBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region 获取一个目录下所有文件
        /// <summary>
        /// 递归获取当前文件夹及其子文件夹下的所有文件，返回一个ArrayList。
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        private ArrayList _GetArryList(string dir) {

            // The list is built depth-first: the folder's own files come first, then each
            // subfolder's complete listing, in the order GetFiles and GetDirectories return them;
            // an absolute dir yields absolute paths.
            ArrayList ReturnArryList = new ArrayList(); ;
            //获取文件
            string[] tempArryList = Directory.GetFiles(dir);
            //循环写入变量列表
            int i;
            for (i = 0; i < tempArryList.Length; i++) {
                ReturnArryList.Add(tempArryList[i]);
            }
            //获取子文件夹
            string[] tempDirArryList = Directory.GetDirectories(dir);
            //循环文件枚举
            foreach (string DirTemp in tempDirArryList) {
                // Each recursive call returns its own list, which is copied into this one, so a
                // subfolder at any depth adds all of its files.
                ArrayList tempArryList2 = _GetArryList(DirTemp);
                for (i = 0; i < tempArryList2.Count; i++) {
                    ReturnArryList.Add(tempArryList2[i]);
                }
            }
            //将两个数组拼接起来返回
            return ReturnArryList;
        }
        #endregion

    }
}
