/*
 * xUnit tests for the image-gallery plugin. They create, fill and delete gallery XML files through
 * the business logic, and load the plugin assembly from ~/Plugin through Global.Session_Start.
 * Each test starts with no Attach/image folder, and Dispose removes Attach and Plugin under the
 * base directory. LoadPlugins copies in the built DLL, resets Global's loaded flag and starts a
 * session. It returns only the types that session added, so Unload can take them back out of the
 * shared CaContext lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.UI;
using PriteRex;
using PriteRex.Logic.ImageGallery;
using PriteRex.Plugin;
using SYLAREL.Data;
using SYLAREL.XML;
using Tests.Web;
using Xunit;

namespace Tests.Admin
{
    /// <summary>
    /// The image-gallery plugin (002): its galleries' XML files, and its types loaded from ~/Plugin
    /// by Global.Session_Start, as the site loads any plugin.
    /// </summary>
    [Collection("Database")]
    public class ImageGalleryTests : IDisposable
    {
        private readonly string bin = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string images;

        public ImageGalleryTests()
        {
            new TestRequest("/Admin/ImageGallery/ImageGalleryManager.aspx");
            images = Path.Combine(bin, "Attach/image");
            // Removing any leftover images folder makes gallery numbering start at 1.
            if (Directory.Exists(images)) Directory.Delete(images, true);
        }

        public void Dispose()
        {
            foreach (string folder in new[] { "Attach", "Plugin" })
                if (Directory.Exists(Path.Combine(bin, folder))) Directory.Delete(Path.Combine(bin, folder), true);
        }

        [Fact]
        public void AGalleryIsCreatedFilledAndDeletedAndTheLoadedPluginShowsItsImages()
        {
            // On an empty folder the first Insert returns 1; once ImageGallery1.xml exists, the
            // next Insert returns 2.
            Assert.Equal(1, Insert());
            string file = Path.Combine(images, "ImageGallery1.xml");
            // What ImageGalleryItem does: the file on the first visit, an Image node per image, removing one.
            new XMLAccess(file, XMLAccessMode.WRITE).InsertRootNode("ImageGallery");
            foreach (string image in new[] { "/Attach/image/a.jpg", "/Attach/image/b.jpg" })
                new XMLAccess(file, XMLAccessMode.UPDATE).InsertChildNode("Image", "", new KeyOfValueData<string, string> { { "name", image } });
            // DeleteNode removes the Image node whose name attribute is a.jpg, leaving only b.jpg.
            new XMLAccess(file, XMLAccessMode.UPDATE).DeleteNode("ImageGallery", "Image", "name", "/Attach/image/a.jpg");
            Assert.Equal(2, Insert());

            List<Type> loaded = LoadPlugins();
            try
            {
                StringBuilder html = new StringBuilder();
                // The converter finds the marker and hands it to the loaded plugin, which renders
                // gallery 1 as LiteralControls.
                foreach (Control control in new ContentConvertor().DynamicControl("++ImageGallery(1)++"))
                    html.Append(((LiteralControl)control).Text);
                Assert.Contains("<img src=\"/Attach/image/b.jpg\"", html.ToString());
                Assert.DoesNotContain("a.jpg", html.ToString());
            }
            finally
            {
                // Unloading in finally keeps the added types out of later tests' plugin lists even
                // when an assertion fails.
                Unload(loaded);
            }

            Assert.True(Delete(file));
            Assert.False(File.Exists(file));
            // Deleting a file that is already gone reports false.
            Assert.False(Delete(file));
        }

        [Fact]
        public void SessionStartAddsThePluginsTypesButNotOneNamedLikeAPluginItHasAndTheMenuLinksTheManagerPage()
        {
            // A built-in plugin named ImageGallery is registered first, so loading must skip the
            // assembly's type of the same name.
            CaContext.Current.PluginList.Add(typeof(ImageGallery));
            try
            {
                List<Type> loaded = LoadPlugins();
                // Only the manager page is added, because the gallery type is skipped for its
                // name.
                Type manager = Assert.Single(loaded);
                Assert.Equal("ImageGalleryManagerPage", manager.Name);
                // The built-in entry is still the only type named ImageGallery.
                Assert.Equal(1, CaContext.Current.PluginList.Count(t => t.Name == "ImageGallery"));
                Assert.Contains("<a href=\"/Admin/ImageGallery/ImageGalleryManager.aspx\">Image galleries</a>", new PluginMenu().GetPluginMenu());
                Unload(loaded);
            }
            finally
            {
                CaContext.Current.PluginList.Remove(typeof(ImageGallery));
            }
        }

        [Fact]
        public void OnlyTheFirstSessionLoadsThePluginsAssemblies()
        {
            List<Type> loaded = LoadPlugins();
            try
            {
                // The copy count is taken after the first load; a second session must not increase
                // it.
                int copies = AppDomain.CurrentDomain.GetAssemblies().Count(a => a.GetName().Name == "WebApplication.Admin.ImageGallery");
                StartSession();
                Assert.Equal(copies, AppDomain.CurrentDomain.GetAssemblies().Count(a => a.GetName().Name == "WebApplication.Admin.ImageGallery"));
            }
            finally
            {
                Unload(loaded);
            }
        }

        /// <summary>A built-in plugin of the same name as the gallery's.</summary>
        private class ImageGallery : ContentPluginBase, IContentInlinePlugin
        {
            public string RegionString { get { return "^$"; } }
            public List<Control> ConvertControls(params string[] param) { return null; }
        }

        /// <summary>Puts 002's assembly in ~/Plugin, as the build does, and starts the first session of an application; returns the types it added.</summary>
        private List<Type> LoadPlugins()
        {
            string plugins = Directory.CreateDirectory(Path.Combine(bin, "Plugin")).FullName;
            // The built plugin is copied in as Gallery.dll, overwriting any copy already there.
            File.Copy(Path.Combine(bin, "../../../../WebApplication/src/Plugin/WebApplication.Admin.ImageGallery.dll"), Path.Combine(plugins, "Gallery.dll"), true);
            // Both lists are recorded first, so the types this load adds can be found by
            // difference.
            List<Type> before = CaContext.Current.PluginList.Concat(CaContext.Current.PluginManagementList).ToList();
            // Resetting the static isPluginLoaded_ flag makes the next Session_Start behave as the
            // application's first session.
            typeof(WebApplication.Global).GetField("isPluginLoaded_", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
            StartSession();
            return CaContext.Current.PluginList.Concat(CaContext.Current.PluginManagementList).Except(before).ToList();
        }

        private static void StartSession()
        {
            // Session_Start is non-public, so it is invoked by reflection with a null sender.
            typeof(WebApplication.Global).GetMethod("Session_Start", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new WebApplication.Global(), new object[] { null, EventArgs.Empty });
        }

        private static void Unload(List<Type> types)
        {
            types.ForEach(t => { CaContext.Current.PluginList.Remove(t); CaContext.Current.PluginManagementList.Remove(t); });
        }

        private int Insert()
        {
            // The folder is passed with a trailing slash, and ResultData is cast to the new
            // gallery's number.
            return (int)new InsertImageGalleryBizLogic().Execute(new InsertImageGalleryBizProcess { FilePath = images + "/" }).ResultData;
        }

        private static bool Delete(string file)
        {
            // Result reports whether the gallery file was deleted.
            return new DeleteImageGalleryBizLogic().Execute(new DeleteImageGalleryBizProcess { FilePath = file }).Result;
        }
    }
}
