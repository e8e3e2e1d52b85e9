/*
 * Picks the next gallery number without creating a file: it makes sure the folder exists, then
 * returns in ResultData one more than the largest number found in its ImageGallery*.xml names.
 */
using System.IO;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ImageGallery
{
    /// <summary>
    /// 新しいイメージギャラリーの番号を決める（フォルダの ImageGallery{n}.xml の最大の n + 1）
    /// ファイルは ImageGalleryItem が最初に開いた時に作る
    /// </summary>
    public class InsertImageGalleryBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            string folder = ((InsertImageGalleryBizProcess)param).FilePath;
            Directory.CreateDirectory(folder);

            int max = 0;
            foreach (string file in Directory.GetFiles(folder, "ImageGallery*.xml"))
            {
                int number;
                // Non-numeric suffixes are skipped, so ImageGallery1.xml, ImageGallery7.xml and
                // ImageGalleryOld.xml give 8, and an empty folder gives 1.
                if (int.TryParse(Path.GetFileNameWithoutExtension(file).Substring("ImageGallery".Length), out number) && number > max)
                    max = number;
            }
            return new BizResult { Result = true, ResultData = max + 1 };
        }
        #endregion
    }
}
