/*
 * Defines the watermark kind and position enums and ConfigData, a settings holder whose properties
 * are plain get/set wrappers over private fields with no checks. XMLReaderWriter.ReadAllInfo fills
 * a ConfigData from the config file, and AddAnAlbum writes one out. Both cast the enum properties
 * to and from their integer values. Fields without an initialiser start at their type's zero
 * value, which for both enums here is the first member.
 */
using xImgInterface;
namespace ImageEditor.Config
{
    /// <summary>
    /// Stored in the config file as its integer value, so reordering or inserting members changes
    /// the meaning of existing files.
    /// </summary>
    public enum WaterMarkType
    {
        /// <summary>
        /// DEFAULT is value 0, so a ConfigData whose WMType is never set or read reports DEFAULT.
        /// </summary>
        DEFAULT,
        PATH,
        STRING,
        FILE_TIME
    }

    /// <summary>
    /// Persisted as an integer under POSTYPE, so member order must stay fixed for saved settings to
    /// load back the same.
    /// </summary>
    public enum WaterMarkPOSType
    {
        /// <summary>
        /// Values follow declaration order, not screen layout: TOP_LEFT is 0, CENTER is 2 and
        /// RIGHT_BOTTOM is 4.
        /// </summary>
        TOP_LEFT,
        LEFT_BOTTOM,
        CENTER,
        TOP_RIGHT,
        RIGHT_BOTTOM
    }
    /// <summary>
    /// Holds every setting that XMLReaderWriter writes and reads; the field initialisers are the
    /// values kept when the file lacks an entry.
    /// </summary>
    internal class ConfigData
    {
        /// <summary>
        /// Written as an integer under IMGTYPE and cast back on read; an enum cast does no range
        /// check, so any integer in the file is accepted.
        /// </summary>
        public FILE_TYPE FileType
        {
            get
            {
                return m_lastFileType;
            }
            set
            {
                m_lastFileType = value;
            }
        }
        public IMG_METOD_TYPE MethodType
        {
            get
            {
                return m_MethodType;
            }
            set
            {
                m_MethodType = value;
            }
        }

        /// <summary>
        /// Starts at 100 and is saved under SCALEINFO/SCALE/PERCENT; nothing here limits its range.
        /// </summary>
        public int Percent
        {
            get
            {
                return m_iPercent;
            }
            set
            {
                m_iPercent = value;
            }
        }
        /// <summary>
        /// Starts at 200 and shares the SCALE element with Percent.
        /// </summary>
        public int MAXVALUE
        {
            get
            {
                return m_MAXVALUE;
            }
            set
            {
                m_MAXVALUE = value;
            }
        }
        /// <summary>
        /// ReadAllInfo skips an empty VALUE text for this field only, so an empty element keeps the
        /// current value instead of failing the read.
        /// </summary>
        public int FileSize
        {
            get
            {
                return m_FileSize;
            }
            set
            {
                m_FileSize = value;
            }
        }

        /// <summary>
        /// Width and height both start at 1024 and are saved under SCALEINFO/RESTRICT.
        /// </summary>
        public int ImageWidth
        {
            get
            {
                return m_ImageWidth;
            }
            set
            {
                m_ImageWidth = value;
            }
        }
        public int ImageHeight
        {
            get
            {
                return m_ImageHeight;
            }
            set
            {
                m_ImageHeight = value;
            }

        }

        /// <summary>
        /// Starts as true; saved under RESTRICT/CONSTRAIT as bool.ToString text.
        /// </summary>
        public bool Contrait
        {
            get
            {
                return m_bContrait;
            }
            set
            {
                m_bContrait = value;
            }
        }

        //Water Mark
        public WaterMarkType WMType
        {
            get
            {
                return m_WMType;
            }
            set
            {
                m_WMType = value;
            }
        }
        /// <summary>
        /// ReadAllInfo assigns the lookup result directly, so a missing FILEPATH sets this to null,
        /// not string.Empty; AddAnAlbum then writes null as empty text.
        /// </summary>
        public string WMPath
        {
            get
            {
                return m_WMPath;
            }
            set
            {
                m_WMPath = value;
            }
        }
        /// <summary>
        /// Like WMPath, this becomes null when the STRING element is missing on read.
        /// </summary>
        public string WMString
        {
            get
            {
                return m_WMString;
            }
            set
            {
                m_WMString = value;
            }
        }
        public int PosX
        {
            get
            {
                return m_iPosX;
            }
            set
            {
                m_iPosX = value;
            }
        }
        public int PosY
        {
            get
            {
                return m_iPosY;
            }
            set
            {
                m_iPosY = value;
            }
        }
        /// <summary>
        /// No range is enforced here; the value round-trips as any int.
        /// </summary>
        public int TRANSPARENT
        {
            get
            {
                return m_iTransparent;
            }
            set
            {
                m_iTransparent = value;
            }
        }
        /// <summary>
        /// Read straight from the root's SAVEPATH child, so it is null when that element is absent
        /// even though the read still succeeds.
        /// </summary>
        public string SavePath
        {
            get
            {
                return m_strSavePath;
            }
            set
            {
                m_strSavePath = value;
            }
        }
        /// <summary>
        /// Watermark font size in whole points.
        /// </summary>
        public int iFontSize
        {
            get
            {
                return m_iFontSize;
            }
            set
            {
                m_iFontSize = value;
            }
        }
        /// <summary>
        /// Written with int.ToString and parsed with Convert.ToInt32, so the whole int range
        /// round-trips, negative values included.
        /// </summary>
        public int FontColor
        {
            get
            {
                return m_FontColor;
            }
            set
            {
                m_FontColor = value;
            }
        }

        public WaterMarkPOSType PosType
        {
            get
            {
                return m_PosType;
            }
            set
            {
                m_PosType = value;
            }
        }

        #region 成员属性
        //上次类型
        private FILE_TYPE m_lastFileType;
        private IMG_METOD_TYPE m_MethodType;

        //采用通用缩放
        private int m_iPercent = 100;

        //采用限制缩放
        private int m_MAXVALUE = 200;
        /// <summary>
        /// These values stay in effect when ReadAllInfo stops early on a missing section.
        /// </summary>
        private int m_FileSize = 512;
        private int m_ImageWidth = 1024;
        private int m_ImageHeight = 1024;
        private bool m_bContrait = true;
        //水印
        private WaterMarkType m_WMType;
        private string m_WMPath = string.Empty;
        private string m_WMString = string.Empty;
        private int m_iPosX = 0;
        private int m_iPosY = 0;
        private int m_iTransparent = 0;

        //保存位置
        private string m_strSavePath = string.Empty;
        /// <summary>
        /// Has no initialiser, so the font size is 0 until set or read from FONTSiZE.
        /// </summary>
        private int m_iFontSize;
        private int m_FontColor = 0;
        /// <summary>
        /// Starts at TOP_LEFT, and m_WMType at DEFAULT, the zero members of their enums.
        /// </summary>
        private WaterMarkPOSType m_PosType;
        #endregion
    }
}
