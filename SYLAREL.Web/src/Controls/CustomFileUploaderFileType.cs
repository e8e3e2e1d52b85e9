/*
 * Declares the two upload filter choices, images only or any file, numbered from 1 so that a zero
 * default matches neither.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// 文件类型
    /// OnlyImage：只有图片
    /// AllFile：所有文件
    /// </summary>
    public enum CustomFileUploaderFileType
    {
        OnlyImage = 1,
        AllFile = 2
    }
}
