namespace ImageEditor.PropCategory
{
    /// <summary>
    /// Chooses how output file names are formed from the source name: unchanged, with a prefix or
    /// suffix, replaced entirely, or containing the original.
    /// </summary>
    public enum FILE_NAMETYPE
    {
        /// <summary>
        /// 名字不变
        /// </summary>
        NAME_UNCHANGED,
        /// <summary>
        /// 前缀
        /// </summary>
        NAME_PREFIX,
        /// <summary>
        /// 后缀
        /// </summary>
        NAME_POST,
        /// <summary>
        /// 全然名字
        /// </summary>
        NAME_SAME,
        /// <summary>
        /// 含原名
        /// </summary>
        NAME_MIDDLE
    }
}
