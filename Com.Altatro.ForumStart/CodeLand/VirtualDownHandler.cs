/*
 * Sends an uploaded file from the configured upload directory as a download attachment. The query
 * string carries the file id (a path relative to that directory), the file name offered to the
 * browser and the content type. MapLocalPath turns the id into a full path and rejects any path
 * outside the directory; a rejected path gets a 404 response. The file is then copied to the
 * response in 2048-byte blocks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.IO;

using Com.Altatro.Web;
using Com.Altatro.ConfigSettings;

namespace Com.Altatro.ForumStart.CodeLand {
    /// <summary>
    /// 虚拟下载处理器
    /// </summary>
    public class VirtualDownHandler
        : IHttpHandler {

        /// <summary>
        /// Returning true is possible because the handler keeps no per-request state in fields, so
        /// one instance can serve many requests.
        /// </summary>
        public bool IsReusable {
            get {
                return true;
            }
        }

        public void ProcessRequest(HttpContext context) {
            if (context == null) {
                return;
            }

            string upfileID = context.Request.QueryString["UpfileID"];
            string fileName = context.Request.QueryString["FileName"];
            string contentType = context.Request.QueryString["ContentType"];
            string localPath = this.MapLocalPath(upfileID);
            if (localPath == null) {
                context.Response.StatusCode = 404;
                return;
            }
            // A path that passes the check but names no file makes FileStream throw
            // FileNotFoundException. Disposing the reader also closes the underlying stream.
            using (BinaryReader myReader = new BinaryReader(new FileStream(localPath, FileMode.Open, FileAccess.Read))) {
                context.Response.ContentType = contentType;
                context.Response.AddHeader("Content-Disposition", "attachment; filename=" + context.Server.UrlDecode(fileName));
                byte[] buff = new byte[2048];
                int readCount = 0;
                while ((readCount = myReader.Read(buff, 0, buff.Length)) > 0) {
                    context.Response.OutputStream.Write(buff, 0, readCount);
                }
            }
        }

        #region other method
        private string MapLocalPath(string upfileID) {
            string basePath = AltatroConfigManager.Context.UpfileConfig.ServerPath;
            string baseFull = Path.GetFullPath(basePath + "/");
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString())) {
                baseFull += Path.DirectorySeparatorChar;
            }
            // GetFullPath resolves segments such as ".." first, so an id like ../x lands outside
            // the base and returns null.
            string fullPath = Path.GetFullPath(basePath + "/" + upfileID);
            if (!fullPath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase)) {
                return null;
            }
            return fullPath;
        }
        #endregion
    }
}
