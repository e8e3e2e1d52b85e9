/*
 * Runs the web application's startup steps, with all results going into the shared
 * CaContext.Current or onto disk. InitApp creates the backup folder if it is missing. InitPlugin
 * scans the executing assembly for types that implement either of two plugin interfaces and
 * records them in PluginList or SidePluginList. InitUtilityContext reads an XML settings file and
 * fills the company name plus footer, side-area and member top-page text for each supported
 * culture. InitApp and InitUtilityContext resolve paths through HttpContext.Current, so they need
 * a current HTTP context.
 */
using System;
using System.Reflection;
using System.Web;
using SYLAREL.IO;
using SYLAREL.Data;

namespace PriteRex
{
    public class CaInitialization
    {
      #region 常量
        //plugin 要實作的界面
        const string PLUGIN_INTERFACE_NAME = "PriteRex.Plugin.IContentInlinePlugin";
        const string SIDE_PLUGIN_INTERFACE_NAME = "PriteRex.Plugin.ISideAreaPlugin";
        #endregion

        #region 静态方法

        public static void InitApp()
        {
            //加入 init App 时要执行的程序
            string path = HttpContext.Current.Server.MapPath(CaSettings.BackupPath);
            if (!DirectoryIO.FolderExists(path))
                DirectoryIO.CreateFolder(path);
        }

        public static void InitPlugin()
        {
            // Only this assembly is scanned, so plugin types defined in any other assembly are not
            // registered.
            Assembly asm = Assembly.GetExecutingAssembly();

            // GetTypes returns every type, abstract or interface types included, so an interface
            // that extends a plugin interface would be listed too.
            Type[] typeList = asm.GetTypes();
            foreach (Type typeToCheck in typeList)
            {
                // A type may implement other interfaces beside the plugin's, in any order, so each one is checked.
                if (typeToCheck.GetInterfaces().Length == 0)
                {
                    continue;
                }

                // A type that implements both interfaces matches in both branches and lands in
                // both lists.
                foreach (Type interfaceType in typeToCheck.GetInterfaces())
                {
                    // The comparison is ordinal and case-sensitive.
                    if (string.Equals(interfaceType.FullName, PLUGIN_INTERFACE_NAME))
                    {
                        CaContext.Current.PluginList.Add(typeToCheck);
                    }
                    else if (string.Equals(interfaceType.FullName, SIDE_PLUGIN_INTERFACE_NAME))
                    {
                        CaContext.Current.SidePluginList.Add(typeToCheck);
                    }
                }
            }
        }

        public static void InitUtilityContext()
        {
            // Every value read below comes from this one key/value file under App_Data.
            XMLKeyOfValueData contentsSetting = new XMLKeyOfValueData(HttpContext.Current.Server.MapPath("~/App_Data/ContentsSetting.xml"));

            //加入語言群組
            SupportCulture.Init();
            // SupportCulture.Init must run first, because it builds LanguageList. The default
            // culture is then added if it is absent, so its keys are always loaded.
            if (!SupportCulture.LanguageList.Contains(CaSettings.PageDefaultCulture))
                SupportCulture.LanguageList.Add(CaSettings.PageDefaultCulture);

            CaContext.Current.CompanyName = contentsSetting.GetValue("CompanyName");
            foreach (string culture in SupportCulture.LanguageList)
            {
                // Keys are prefix plus culture name: for a culture "en-US" the footer comes from
                // key "Footer_en-US", and the side area and member page follow the same pattern.
                CaContext.Current.PageFooter[culture] = contentsSetting.GetValue("Footer_" + culture);
                CaContext.Current.SideArea[culture] = contentsSetting.GetValue("Side_" + culture);
                CaContext.Current.MemberTopPage[culture] = contentsSetting.GetValue("Member_" + culture);
            }
        }
        #endregion
    }
}
