/*
 * Removes one gallery's XML file by its full path. The existence check lets Result tell a deleted
 * file from an absent one, because File.Delete does nothing for a missing file.
 */
using System.IO;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ImageGallery
{
    /// <summary>
    /// イメージギャラリーのXMLファイルを削除する（ファイルがなければ false）
    /// </summary>
    public class DeleteImageGalleryBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            string file = ((DeleteImageGalleryBizProcess)param).FilePath;
            if (!File.Exists(file))
                return new BizResult { Result = false };
            File.Delete(file);
            return new BizResult { Result = true };
        }
        #endregion
    }
}
