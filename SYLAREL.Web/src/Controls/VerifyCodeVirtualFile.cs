/*
 * Serves files embedded in this assembly as virtual files. The bytes are cached per virtual path
 * when a request context exists, and are read straight from the manifest resource otherwise.
 */
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Hosting;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// Maps one virtual path to the embedded resource named after its file name.
    /// </summary>
    public class VerifyCodeVirtualFile : VirtualFile
    {
        string virPath;

        public VerifyCodeVirtualFile(string virtualPath)
            : base(virtualPath)
        {
            virPath = virtualPath;
        }

        /// <summary>
        /// ファイルオープン
        /// </summary>
        /// <returns>ストリーム</returns>
        public override Stream Open()
        {
            // The ASP.NET cache is reached through the current request, so outside a request every
            // open reads the resource again.
            if (HttpContext.Current != null)
            {
                if (HttpContext.Current.Cache[virPath] == null)
                {
                    MemoryStream content = new MemoryStream();
                    using (Stream resource = ReadResource(virPath))
                        resource.CopyTo(content);
                    // The cache holds a byte array rather than a stream, so each later open builds
                    // a new stream over the same bytes.
                    HttpContext.Current.Cache.Insert(virPath, content.ToArray());
                }
                // Each caller gets its own stream over the cached bytes, since callers close it.
                return new MemoryStream((byte[])HttpContext.Current.Cache[virPath]);
            }
            else
            {
                return ReadResource(virPath);

            }
        }

        /// <summary>
        /// Returns null when no resource has the composed name.
        /// </summary>
        private static Stream ReadResource(string embeddedFileName)
        {

            // Only the file name is kept, so for example "/x/y/a.js" looks up
            // "SYLAREL.Web.Embedded.a.js" and any folders in the path are ignored.
            string fileName = VirtualPathUtility.GetFileName(embeddedFileName);

            Assembly assem = Assembly.GetExecutingAssembly();

            string resourcename = "SYLAREL.Web.Embedded." + fileName;

            return assem.GetManifestResourceStream(resourcename);

        }



    }
}
