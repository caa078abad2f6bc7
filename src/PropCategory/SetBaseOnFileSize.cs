/*
 * Plain settings holders for the image editor, each storing one resize criterion with a default.
 * CBaseOnPercent holds a percentage, CBaseOnFileSize holds a file size with one constrait rule,
 * and CBaseOnImageSize holds a width and a height, each with its own constrait rule. The
 * properties store values exactly as given, with no range checks, so zero or negative numbers pass
 * through unchanged.
 */
namespace ImageEditor.PropCategory
{
    /// <summary>
    /// Has no members, so an instance carries no state.
    /// </summary>
    internal class BaseData
    {
        public BaseData()
        {
        }
    }

    public class CBaseOnPercent
    {
        /// <summary>
        /// Starts at 100; the setter accepts any int, including zero or negative, without checking.
        /// </summary>
        private int m_percent = 100;

        public CBaseOnPercent()
        {
        }

        public int Percent
        {
            get
            {
                return this.m_percent;
            }
            set
            {
                this.m_percent = value;
            }
        }
    }

    public class CBaseOnFileSize
    {
        // 成员变量
        private constrait m_Constrait = constrait.LOWER;
        private int m_value = 1024; // 1m
        public CBaseOnFileSize()
        {
        }

        /// <summary>
        /// 当前约束条件
        /// </summary>
        public constrait curConstrait
        {
            get { return m_Constrait; }
            set { m_Constrait = value; }
        }

        /// <summary>
        /// 文件大小
        /// </summary>
        public int FileSize
        {
            get { return m_value; }
            set { m_value = value; }
        }
    }

    public class CBaseOnImageSize
    {
        // 成员变量
        private constrait m_wConstrait = constrait.LOWER;
        private int m_width = 1024;
        /// <summary>
        /// Width and height both default to 1024 but start with different rules, LOWER for width
        /// and LOWEREQUAL for height.
        /// </summary>
        private constrait m_hConstrait = constrait.LOWEREQUAL;
        private int m_height = 1024;

        public CBaseOnImageSize()
        {
        }

        /// <summary>
        /// 宽度约束条件
        /// </summary>
        public constrait wConstrait
        {
            get { return m_wConstrait; }
            set { m_wConstrait = value; }
        }

        public int width
        {
            get { return m_width; }
            set { m_width = value; }
        }
        /// <summary>
        /// 高度
        /// </summary>
        public constrait hConstrait
        {
            get { return m_hConstrait; }
            set { m_hConstrait = value; }
        }

        public int height
        {
            get { return m_height; }
            set { m_height = value; }
        }
    }
}
