/*
 * Holds one page of a paged query result: the page flags, the page number and sizes, the overall
 * counts and the rows in PAGE_CONTENT. All members are plain auto-properties, so nothing here
 * derives one value from another. Whoever fills an instance must keep values such as TOTAL_PAGES
 * in line with TOTAL_ELEMENTS and SIZE.
 */
using System;

namespace SylaBex.AttendanceClassAccess
{
    public class QueryData
    {
        /// <summary>
        /// 是否首页
        /// </summary>
        public bool FIRST_PAGE
        {
            get;
            set;
        }
        /// <summary>
        /// 是否是最后一页
        /// </summary>
        public bool LAST_PAGE
        {
            get;
            set;
        }
        /// <summary>
        /// 是否有下一页
        /// </summary>
        public bool NEXT_PAGE
        {
            get;
            set;
        }
        /// <summary>
        /// 是否有上一页
        /// </summary>
        public bool PREVIOUS_PAGE
        {
            get;
            set;
        }
        /// <summary>
        /// 当前页
        /// </summary>
        public int NUMBER
        {
            get;
            set;
        }
        /// <summary>
        /// 当前页的元素数量
        /// </summary>
        public int NUMBER_OF_ELEMENTS
        {
            get;
            set;
        }
        /// <summary>
        /// 每页大小
        /// </summary>
        public int SIZE
        {
            get;
            set;
        }
        /// <summary>
        /// 数据库中该查询的总数
        /// </summary>
        public int TOTAL_ELEMENTS
        {
            get;
            set;
        }
        /// <summary>
        /// 总页数
        /// </summary>
        public int TOTAL_PAGES
        {
            get;
            set;
        }
        /// <summary>
        /// 数据
        /// </summary>
        public BindList PAGE_CONTENT
        {
            get;
            set;
        }

        public Object sort
        {
            // sort is typed as object, so it takes any assigned value and no shape is checked
            // here.
            get;
            set;
        }

    }
}
