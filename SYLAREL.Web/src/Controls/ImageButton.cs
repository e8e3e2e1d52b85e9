/*
 * Provides a clickable image button sized from the image file behind it. Setting ImageUrl maps the
 * URL to disk, records a found file in physicsPath_, and otherwise swaps in a NoFound image.
 * Render reads the width from PhysicsPath, or else from defaultImagePhysicsPath_, caps it at
 * defaultWidth_ and writes it to Width before the base tag is emitted. CanView, PhysicsPath and
 * DefaultWidth keep their values in view state under keys built from the control ID, and their
 * getters prefer the stored value over the field.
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
    public abstract class SylarelImageButtonBase : ImageButton, IWebControl, SYLAREL.UI.ISylarelControl
    {
        #region 表示関係

        /// <summary>
        /// Format for the CanView view-state key; with ID "btn1" it yields "btn1CanView".
        /// </summary>
        private const string CanViewViewName = "{0}CanView";
        private int defaultWidth_ = 239;


        [DefaultValue("")]
        [Category("Sylarel")]
        [Description("写真表示できるか")]
        [Browsable(true)]
        public bool CanView
        {
            get
            {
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
        private string defaultImagePhysicsPath_ = "";


        [DefaultValue("")]
        [Category("Sylarel")]
        [Description("物理パス設定・取得")]
        [Browsable(true)]
        public string PhysicsPath
        {
            get
            {
                object o = ViewState[string.Format(PhysicsPathViewName, ID)];
                // With no view-state entry the field is used, which the ImageUrl setter may have
                // filled with a mapped path.
                if (o == null) return physicsPath_;
                return Convert.ToString(o);
            }
            set
            {
                physicsPath_ = value;
                ViewState[string.Format(PhysicsPathViewName, ID)] = physicsPath_;
            }
        }

        public override string ImageUrl
        {
            get
            {
                return base.ImageUrl;
            }
            set
            {
                // The existence check runs when the URL is set, not when it is rendered. A file
                // added later is not picked up until the URL is set again. An absolute web
                // address is no file of this site and is kept as it is.
                if (value != null && value.Contains("://"))
                {
                    base.ImageUrl = value;
                    return;
                }
                // MapPath turns an app-relative or rooted URL into a disk path, e.g. "~/img/a.jpg"
                // into the matching file under the application folder.
                string filePath = HttpContext.Current.Server.MapPath(value);
                //ファイルが存在しない場合
                if (File.Exists(filePath))
                {
                    // Only the field is set, not view state, so a path stored earlier through the
                    // PhysicsPath setter still wins in the getter.
                    physicsPath_ = filePath;
                    base.ImageUrl = value;
                }
                else base.ImageUrl = "~/App_Themes/Default/Images/NoFound.jpg";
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
        /// Unlike the image view, the width is overwritten even when Width is already set.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {       
            // An ArgumentException from new Bitmap, raised for a file it cannot read as an image,
            // becomes a SylarelException naming PhysicsPath.
            try
            {
                // Returning here skips base.Render, so nothing is rendered in design mode.
                if (DesignMode) return;
                // GetFileName gives "" for an empty path or one ending in a separator, so a bare
                // directory is skipped before File.Exists is asked.
                if (!Path.GetFileName(PhysicsPath).Equals("") && File.Exists(PhysicsPath))
                {
                    int tempWidth;
                    using (Bitmap b = new Bitmap(PhysicsPath)) tempWidth = b.Width;
                    // Example: a 500 px image gets Width 239 with the default cap, and a 120 px
                    // image gets 120.
                    if (tempWidth > defaultWidth_) this.Width = defaultWidth_;
                    else this.Width = tempWidth;
                    // The field is set without touching view state, so the CanView getter still
                    // returns a stored view-state value first when one exists.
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
            }
            catch (ArgumentException ae)
            {
                //写真ファイルを読み込むとき異常
                throw new SylarelException(WebResouceStringManager.GetValue(WebResourceMessageKey.C0021, PhysicsPath), ae);
            }
            // Reached only outside design mode and after sizing, so the tag carries the computed
            // Width; when neither path has a file, Width keeps whatever it already had.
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
    [ToolboxData("<{0}:ImageCanClick ID='ImageCanClick' runat=\"server\" />")]
    [SupportsEventValidation]
    public class ImageCanClick : SylarelImageButtonBase
    {
    }

}
