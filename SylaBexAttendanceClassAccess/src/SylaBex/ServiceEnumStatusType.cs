/*
 * Defines service codes and a record edit status.
 */
namespace SylaBex
{
    public enum ServiceEnum
    {
        MC,
        NK,
        PSS
    }
    public enum StatusType
    {
        Normal, //原始
        /// <summary>
        /// UnModify has the same value as Normal, so comparisons cannot tell them apart.
        /// </summary>
        UnModify = Normal,
        New,
        Modify, //修改
        Delete
    }
}
