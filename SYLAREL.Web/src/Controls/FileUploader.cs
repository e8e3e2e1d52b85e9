/*
 * Adds nothing to SylarelFileUploadBase except a public parameterless constructor, so pages can
 * declare a concrete upload control.
 */
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYLAREL.Core;

namespace SYLAREL.Web.Controls
{
    public class FileUploader : SylarelFileUploadBase
    {
        #region Public Constractor/Destructor
        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public FileUploader()
        { }
        #endregion
    }
}
