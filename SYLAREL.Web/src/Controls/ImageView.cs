/*
 * An image control that works out its display width at render time. The ImageUrl getter maps the
 * virtual URL to a file, substitutes placeholder images for an empty URL or a missing file, and
 * records a found file's physical path in physicsPath_. When Width or Height is unset, Render
 * opens the first usable image (PhysicsPath, then defaultImagePhysicsPath_, then an app-relative
 * or rooted ImageUrl), reads its pixel width, caps it and sets canView_. CanView, PhysicsPath and
 * DefaultWidth keep their values in ViewState under ID-prefixed keys and fall back to their fields
 * when no entry exists.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.IO;
using System.Drawing;
using SYLAREL.Core;

namespace SYLAREL.Web.Controls
{
    public abstract class SylarelImageBase:System.Web.UI.WebControls.Image,IWebControl,SYLAREL.UI.ISylarelControl
    {
        #region 表示関係

        private const string CanViewViewName = "{0}CanView";
        /// <summary>
        /// The fallback width in pixels, 239, and the cap that Render compares against; Render
        /// reads this field, not the DefaultWidth property.
        /// </summary>
        private int defaultWidth_ = 239;
        [DefaultValue("")]
        [Category("Sylarel")]
        [Description("写真表示できるか")]
        [Browsable(true)]
        public bool CanView
        {
            get
            {
                // Render assigns canView_ directly, so CanView reflects that result only while no
                // ViewState entry exists for this key.
                object o = ViewState[string.Format(CanViewViewName, ID)];

                if (o == null) return canView_;
                return Convert.ToBoolean(o);
            }
            protected set
            {
                canView_ = value;
                ViewState[string.Format(CanViewViewName, ID)] = canView_;
            }
        }
        private const string PhysicsPathViewName = "{0}PhysicsPath";
        private bool canView_ = false;
        private string physicsPath_ = "";
        /// <summary>
        /// Starts empty; while it is empty, GetFileName yields "" and Render skips its second
        /// branch.
        /// </summary>
        private string defaultImagePhysicsPath_ = "";
        [DefaultValue("")]
        [Category("Sylarel")]
        [Description("物理パス設定・取得")]
        [Browsable(true)]

        public string PhysicsPath
        {
            get
            {
                // The ImageUrl getter writes only physicsPath_, so PhysicsPath returns that path
                // only while ViewState holds no value for this key.
                object o = ViewState[string.Format(PhysicsPathViewName, ID)];
                if (o == null) return physicsPath_;
                return Convert.ToString(o);
            }
            set
            {
                physicsPath_ = value;
                ViewState[string.Format(PhysicsPathViewName, ID)] = physicsPath_;
            }
        }

        [Category("Sylarel")]
        [Description("仮想パスで写真パスを設定する。")]
        [Browsable(true)]
        [DefaultValue("")]
        public override string ImageUrl
        {
            // Reading this has a side effect. When the file exists, its mapped physical path is
            // stored in physicsPath_, which Render then uses. An empty URL yields the NoPhoto
            // image, and a URL whose file is missing yields NoFound. An absolute web address is
            // no file of this site and is returned as it is.
            get
            {
                // Design mode and absolute URLs are returned before MapPath, which needs a live
                // request and a path inside the site.
                if (this.DesignMode || base.ImageUrl.Contains("://")) return base.ImageUrl;
                string filePath = HttpContext.Current.Server.MapPath(base.ImageUrl);
                if (string.IsNullOrEmpty(base.ImageUrl))
                {
                    // The placeholder path is returned without checking that its file exists.
                    return "~/App_Themes/Default/Images/NoPhoto.jpg";
                }
                else
                {
                    //ファイルが存在しない場合
                    if (File.Exists(filePath))
                    {
                        physicsPath_ = filePath;
                        return base.ImageUrl;
                    }
                    else return "~/App_Themes/Default/Images/NoFound.jpg";                   
                }
            }
            set
            {
                base.ImageUrl = value;
            }
        }
        [Category("Sylarel")]
        [Description("表示する写真の最大の幅を設定する、設定しない場合ディフォルトの239とします。")]
        [DefaultValue("")]
        [Browsable(true)]
        public int DefaultWidth
        {
            get
            {
                // Example: ID "img1" reads the key "img1DefaultWidth"; with no entry, the field
                // value is returned, which is 239 unless set.
                object o = ViewState[string.Format(DefaultWidthViewName, ID)];
                if (o == null) return defaultWidth_;
                return Convert.ToInt32(o);
            }
            set
            {
                defaultWidth_ = value;
                ViewState[string.Format(DefaultWidthViewName, ID)] = defaultWidth_;
            }
        }
        private const string DefaultWidthViewName = "{0}DefaultWidth";

        #endregion

        /// <summary>
        /// Sizing happens only when Width or Height is unset. The width is capped at defaultWidth_:
        /// a 640 px wide image renders at 239, and a 200 px image at 200. The order of preference
        /// is PhysicsPath, then defaultImagePhysicsPath_, then ImageUrl.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            // In design mode nothing is written at all.
            if (this.DesignMode) return;
            try
            {
                // Because the test is an OR, an explicit Width is replaced whenever Height is
                // empty.
                if (this.Width.IsEmpty || this.Height.IsEmpty)
                {
                    // A path ending in a directory separator has no file name and is skipped here,
                    // as is an empty path.
                    if (!Path.GetFileName(PhysicsPath).Equals("") && File.Exists(PhysicsPath))
                    {
                        int tempWidth;
                        // The Bitmap is disposed at once, and only its width is read. An
                        // unreadable or non-image file makes the constructor throw
                        // ArgumentException, which the catch below rewraps with PhysicsPath in the
                        // message.
                        using (Bitmap b = new Bitmap(PhysicsPath)) tempWidth = b.Width;
                        if (tempWidth > defaultWidth_) this.Width = defaultWidth_;
                        else this.Width = tempWidth;
                        canView_ = true;
                    }
                    else if (!Path.GetFileName(defaultImagePhysicsPath_).Equals("") && File.Exists(defaultImagePhysicsPath_))
                    {
                        int tempWidth;
                        using (Bitmap b = new Bitmap(defaultImagePhysicsPath_)) tempWidth = b.Width;
                        if (tempWidth > defaultWidth_) this.Width = defaultWidth_;
                        else this.Width = tempWidth;
                        canView_ = false;
                    }
                    else
                    {

                        if (ImageUrl.StartsWith("~") || ImageUrl.StartsWith("/"))
                        {
                            int tempWidth;
                            // Calling the getter again can also set physicsPath_ when the mapped
                            // file exists.
                            using (Bitmap b = new Bitmap(HttpContext.Current.Server.MapPath(ImageUrl))) tempWidth = b.Width;
                            if (tempWidth > defaultWidth_) this.Width = defaultWidth_;
                            else this.Width = tempWidth;
                            canView_ = true;
                        }
                        else
                        {
                            // No file can be opened, so the width is set to the cap without
                            // measuring.
                            this.Width = defaultWidth_;
                            canView_ = false;
                        }

                    }
                }

            }
            catch (ArgumentException ae)
            {
                //写真ファイルを読み込むとき異常
                throw new SylarelException(WebResouceStringManager.GetValue(WebResourceMessageKey.C0021,PhysicsPath), ae);
            }
            // Runs after sizing, so the computed Width is written into the rendered tag.
            base.Render(writer);
        }
    }

    /// <summary>
    /// 画偉画像コントロール
    /// 画像の変更は
    /// PhysicsPathで直接物理パスで指定指定する。
    /// ImageUrlで仮想パスを設定する。
    /// 
    /// Widthを設定しない場合、
    /// 239以下の場合、オリジナル画像の幅
    /// 240以上の場合、239
    /// 
    /// 例:ImageViewと同じ、ただ、複数連続で使用するときImageViewがちゃんと動いていないから、注意して、さぼうり。
    /// </summary>
    [ToolboxData("<{0}:ImageView ID='ImageView' runat=\"server\" />")]
    [SupportsEventValidation]
    public class ImageView : SylarelImageBase
    {
    }
}
