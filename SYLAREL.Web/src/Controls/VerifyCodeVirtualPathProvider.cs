/*
 * Serves every path under ~/VirDir/, matched case-insensitively, as a VerifyCodeVirtualFile, and
 * passes all other paths to Previous, the next provider in the chain. GetCacheDependency returns
 * null for every path.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.Hosting;
using System.Web.Caching;
using System.Collections;

namespace SYLAREL.Web.Controls
{
    public class VerifyCodeVirtualPathProvider : VirtualPathProvider
    {
        /// <summary>
        /// Lies under VirtualDirectoryPath, so requests for it are answered by this provider.
        /// </summary>
        public const string VerifyImagePath = "~/VirDir/VerifyImage.ashx";
        public const string VirtualPathProviderResourceLocation = "SYLAREL.Web.Embedded";
        public const string VirtualDirectoryPath = "~/VirDir/";

        public VerifyCodeVirtualPathProvider()
            : base()
        {            
        }

        public override bool FileExists(string virtualPath)
        {
            if (IsPathVirtual(virtualPath))
            {
                VerifyCodeVirtualFile file = (VerifyCodeVirtualFile)(GetFile(virtualPath));
                // A constructor never yields null, so this is true for any path under the
                // directory.
                return (file != null);
            }
            return Previous.FileExists(virtualPath);
        }
        public override VirtualFile GetFile(string virtualPath)
        {
            if (IsPathVirtual(virtualPath))
            {
                return new VerifyCodeVirtualFile(virtualPath);
            }
            return Previous.GetFile(virtualPath);
        }
        public override CacheDependency GetCacheDependency(string virtualPath, System.Collections.IEnumerable virtualPathDependencies, DateTime utcStart)
        {
            return null;
        }

        private static bool IsPathVirtual(string virtualPath)
        {
            // Example: in application /app, "/app/virdir/VerifyImage.ashx" becomes
            // "~/virdir/VerifyImage.ashx" and matches despite the case.
            string checkPath = VirtualPathUtility.ToAppRelative(virtualPath);
            return checkPath.StartsWith(VirtualDirectoryPath, StringComparison.InvariantCultureIgnoreCase);
        }
    }

}
