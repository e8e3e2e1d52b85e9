using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Settings
{
    public class HighLevelSettingBizProcess : BizProcessParm
    {
        #region Public 属性

        /// <summary>
        /// Access データベースのパス
        /// </summary>
        public string AccessDbPath { get; set; }

        /// <summary>
        /// Access データベースのパスワード（暗号化して保存）
        /// </summary>
        public string AccessDbPw { get; set; }

        /// <summary>
        /// 管理画面のカルチャー
        /// </summary>
        public string AdminCulture { get; set; }

        /// <summary>
        /// 公開ページの既定のカルチャー
        /// </summary>
        public string Culture { get; set; }

        /// <summary>
        /// バックアップのフォルダ
        /// </summary>
        public string BackupPath { get; set; }

        /// <summary>
        /// データキャッシュの有効時間（分）
        /// </summary>
        public int DataCacheTime { get; set; }

        /// <summary>
        /// データキャッシュの最大件数
        /// </summary>
        public int DataCacheCount { get; set; }

        /// <summary>
        /// トレースログを出力するかどうか
        /// </summary>
        public bool IsLogTrace { get; set; }

        #endregion
    }
}
