/*
 * Input for creating a page. It carries the display text, contents, culture, order, top-page id,
 * menu flag, meta keyword, link image and the ids of the groups allowed to read the page. Order,
 * id and flag values are held as strings, so converting them is left to whatever consumes this
 * object.
 */
using System.Collections.Generic;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Page
{
    public class InsertNewPageBizProcess : BizProcessParm
    {
        #region 构造函数
        public InsertNewPageBizProcess()
        { }
        #endregion

        #region public 属性

        private string displayText_;
        public string DisplayText
        {
            get { return displayText_; }
            set { displayText_ = value; }
        }

        private string contents_;
        public string Contents
        {
            get { return contents_; }
            set { contents_ = value; }
        }

        private string culture_;
        public string Culture
        {
            get { return culture_; }
            set { culture_ = value; }
        }

        /// <summary>
        /// A string, so no numeric range is enforced here.
        /// </summary>
        private string pageOrder_;
        public string PageOrder
        {
            get { return pageOrder_; }
            set { pageOrder_ = value; }
        }

        /// <summary>
        /// A string, so any conversion and range check happen wherever it is consumed.
        /// </summary>
        private string topPageId_;
        public string TopPageId
        {
            get { return topPageId_; }
            set { topPageId_ = value; }
        }

        /// <summary>
        /// A string, not a bool; how it is read is up to the consumer.
        /// </summary>
        private string isShowInMenu_;
        public string IsShowInMenu
        {
            get { return isShowInMenu_; }
            set { isShowInMenu_ = value; }
        }

        private string metaKeyword_;
        public string MetaKeyword
        {
            get { return metaKeyword_; }
            set { metaKeyword_ = value; }
        }

        private string linkImage_;
        public string LinkImage
        {
            get { return linkImage_; }
            set { linkImage_ = value; }
        }


        /// <summary>
        /// Starts as an empty list, so callers can add group ids without creating one. The setter
        /// can still replace it with null.
        /// </summary>
        private List<int> allowReadGroups_ = new List<int>();
        public List<int> AllowReadGroups
        {
            get
            {
                return allowReadGroups_;
            }
            set
            {
                allowReadGroups_ = value;
            }

        }
        #endregion
    }
}
