namespace ImageEditor.Config
{
    /// <summary>
    /// 水印类型
    /// </summary>
    public enum WaterMarkType
    {
        DEFAULT,
        PATH,
        STRING,
        FILE_TIME,
    }
    /// <summary>
    /// Corner or centre where the watermark is placed.
    /// </summary>
    public enum WaterMarkPOSType
    {
        TOP_LEFT, LEFT_BOTTOM, CENTER, TOP_RIGHT, RIGHT_BOTTOM
    }

}
