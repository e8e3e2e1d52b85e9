using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ImageGallery
{
    /// <summary>
    /// イメージギャラリーの追加のパラメータ
    /// </summary>
    public class InsertImageGalleryBizProcess : BizProcessParm
    {
        /// <summary>
        /// 追加するギャラリーのフォルダのフルパス
        /// </summary>
        public string FilePath { get; set; }
    }
}
