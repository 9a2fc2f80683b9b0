using System.IO;
using System.Web;

namespace Will
{
    /// <summary>Sends a file of the site to the visitor as a download.</summary>
    public class InitDownload
    {
        /// <summary>
        /// Writes the file at FilePath (a full path) into the response as an attachment; a missing
        /// file throws FileNotFoundException.
        /// </summary>
        public void _Download(string FilePath)
        {
            FileInfo file = new FileInfo(FilePath);
            if (!file.Exists)
            {
                throw new FileNotFoundException(FilePath);
            }
            HttpResponse response = HttpContext.Current.Response;
            response.Clear();
            response.ContentType = "application/octet-stream";
            response.AddHeader("Content-Disposition", "attachment; filename=" + HttpUtility.UrlPathEncode(file.Name));
            response.AddHeader("Content-Length", file.Length.ToString());
            response.WriteFile(file.FullName);
            response.Flush();
        }
    }
}
