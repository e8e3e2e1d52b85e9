using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ImageGallery
{
    /// <summary>
    /// イメージギャラリーの削除のパラメータ
    /// </summary>
    public class DeleteImageGalleryBizProcess : BizProcessParm
    {
        /// <summary>
        /// 削除するギャラリーのXMLファイルのフルパス
        /// </summary>
        public string FilePath { get; set; }
    }
}
