namespace ImageEditor
{
    partial class ImageEditorDlg
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageEditorDlg));
            this.converCheck = new System.Windows.Forms.CheckBox();
            this.DestPathValue = new System.Windows.Forms.TextBox();
            this.OpenPathBt = new System.Windows.Forms.Button();
            this.rPNG = new System.Windows.Forms.RadioButton();
            this.FormatSelect = new System.Windows.Forms.GroupBox();
            this.Origin = new System.Windows.Forms.RadioButton();
            this.rTIF = new System.Windows.Forms.RadioButton();
            this.rICO = new System.Windows.Forms.RadioButton();
            this.rGIF = new System.Windows.Forms.RadioButton();
            this.rJPG = new System.Windows.Forms.RadioButton();
            this.rBMP = new System.Windows.Forms.RadioButton();
            this.Cancelbt = new System.Windows.Forms.Button();
            this.Okbt = new System.Windows.Forms.Button();
            this.SetDestPathGroup = new System.Windows.Forms.GroupBox();
            this.LogGroup = new System.Windows.Forms.GroupBox();
            this.watermarkGroup = new System.Windows.Forms.GroupBox();
            this.wmPropTabCtrl = new System.Windows.Forms.TabControl();
            this.WmTypeTab = new System.Windows.Forms.TabPage();
            this.TimeWMRadio = new System.Windows.Forms.RadioButton();
            this.ModifyImg = new System.Windows.Forms.Button();
            this.TextWaterMark = new System.Windows.Forms.RadioButton();
            this.FtColor = new System.Windows.Forms.TextBox();
            this.ImgPathCtrl = new System.Windows.Forms.TextBox();
            this.OpenWaterMarkBt = new System.Windows.Forms.Button();
            this.ImageWaterMark = new System.Windows.Forms.RadioButton();
            this.NoWaterMark = new System.Windows.Forms.RadioButton();
            this.txWMFont = new System.Windows.Forms.Button();
            this.TextWaterMarkValue = new System.Windows.Forms.TextBox();
            this.WmPropTab = new System.Windows.Forms.TabPage();
            this.AlphaPicCtrl = new System.Windows.Forms.GroupBox();
            this.AlphaValue = new System.Windows.Forms.TextBox();
            this.TPCtrler = new System.Windows.Forms.TrackBar();
            this.TPPercent = new System.Windows.Forms.Label();
            this.WmPosTab = new System.Windows.Forms.TabPage();
            this.MidleRadio = new System.Windows.Forms.CheckBox();
            this.WaterMarkPosGroup = new System.Windows.Forms.GroupBox();
            this.byOffset = new System.Windows.Forms.RadioButton();
            this.byPercent = new System.Windows.Forms.RadioButton();
            this.wmlable = new System.Windows.Forms.Label();
            this.yLocation = new System.Windows.Forms.TextBox();
            this.xLocation = new System.Windows.Forms.TextBox();
            this.YPercent = new System.Windows.Forms.Label();
            this.xPercent = new System.Windows.Forms.Label();
            this.TopRightRadio = new System.Windows.Forms.CheckBox();
            this.TopLeftRadio = new System.Windows.Forms.CheckBox();
            this.leftBtRadio = new System.Windows.Forms.CheckBox();
            this.RightBtRadio = new System.Windows.Forms.CheckBox();
            this.SaveSetting = new System.Windows.Forms.Button();
            this.OpenModule = new System.Windows.Forms.Button();
            this.HelpContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.HelpItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyPanel = new System.Windows.Forms.Panel();
            this.ModifyTabCtrl = new System.Windows.Forms.TabControl();
            this.ScaleTab = new System.Windows.Forms.TabPage();
            this.ConstraitcheckBox = new System.Windows.Forms.CheckBox();
            this.RestricBt = new System.Windows.Forms.Label();
            this.NoScaler = new System.Windows.Forms.RadioButton();
            this.SizeFlagH = new System.Windows.Forms.Label();
            this.SizeFlag = new System.Windows.Forms.Label();
            this.SizeValueH = new System.Windows.Forms.TextBox();
            this.SizeW = new System.Windows.Forms.TextBox();
            this.HeightDesc = new System.Windows.Forms.Label();
            this.widthLabel = new System.Windows.Forms.Label();
            this.filesizeCaculate = new System.Windows.Forms.Label();
            this.FileSizeValue = new System.Windows.Forms.TextBox();
            this.FileSizectrl = new System.Windows.Forms.ComboBox();
            this.FileSizeDesc = new System.Windows.Forms.Label();
            this.MaxValueFlag = new System.Windows.Forms.Label();
            this.MiniValue = new System.Windows.Forms.Label();
            this.MaxValue = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.PercentFlag = new System.Windows.Forms.Label();
            this.PercentValue = new System.Windows.Forms.TextBox();
            this.Scaler = new System.Windows.Forms.TrackBar();
            this.BaseOnFixedSize = new System.Windows.Forms.RadioButton();
            this.BaseOnFileSize = new System.Windows.Forms.RadioButton();
            this.BaseImageSize = new System.Windows.Forms.RadioButton();
            this.FileNameTab = new System.Windows.Forms.TabPage();
            this.namevalue = new System.Windows.Forms.TextBox();
            this.MiddleValue = new System.Windows.Forms.TextBox();
            this.PostValue = new System.Windows.Forms.TextBox();
            this.PreValue = new System.Windows.Forms.TextBox();
            this.UnchangeName = new System.Windows.Forms.RadioButton();
            this.AddTime = new System.Windows.Forms.RadioButton();
            this.NameWithIndex = new System.Windows.Forms.RadioButton();
            this.MiddleInsert = new System.Windows.Forms.RadioButton();
            this.PostName = new System.Windows.Forms.RadioButton();
            this.PreName = new System.Windows.Forms.RadioButton();
            this.FormatSelect.SuspendLayout();
            this.SetDestPathGroup.SuspendLayout();
            this.watermarkGroup.SuspendLayout();
            this.wmPropTabCtrl.SuspendLayout();
            this.WmTypeTab.SuspendLayout();
            this.WmPropTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TPCtrler)).BeginInit();
            this.WmPosTab.SuspendLayout();
            this.WaterMarkPosGroup.SuspendLayout();
            this.HelpContextMenu.SuspendLayout();
            this.ModifyPanel.SuspendLayout();
            this.ModifyTabCtrl.SuspendLayout();
            this.ScaleTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Scaler)).BeginInit();
            this.FileNameTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // converCheck
            // 
            this.converCheck.AutoSize = true;
            this.converCheck.Location = new System.Drawing.Point(6, 18);
            this.converCheck.Name = "converCheck";
            this.converCheck.Size = new System.Drawing.Size(108, 16);
            this.converCheck.TabIndex = 4;
            this.converCheck.Text = "是否覆盖原文件";
            this.converCheck.UseVisualStyleBackColor = true;
            this.converCheck.Click += new System.EventHandler(this.converCheck_CheckedChanged);
            // 
            // DestPathValue
            // 
            this.DestPathValue.Location = new System.Drawing.Point(26, 38);
            this.DestPathValue.Name = "DestPathValue";
            this.DestPathValue.Size = new System.Drawing.Size(365, 21);
            this.DestPathValue.TabIndex = 6;
            // 
            // OpenPathBt
            // 
            this.OpenPathBt.Location = new System.Drawing.Point(403, 33);
            this.OpenPathBt.Name = "OpenPathBt";
            this.OpenPathBt.Size = new System.Drawing.Size(75, 26);
            this.OpenPathBt.TabIndex = 5;
            this.OpenPathBt.Text = "打  开";
            this.OpenPathBt.UseVisualStyleBackColor = true;
            this.OpenPathBt.Click += new System.EventHandler(this.OpenPathBt_Click);
            // 
            // rPNG
            // 
            this.rPNG.AutoSize = true;
            this.rPNG.Location = new System.Drawing.Point(13, 23);
            this.rPNG.Name = "rPNG";
            this.rPNG.Size = new System.Drawing.Size(41, 16);
            this.rPNG.TabIndex = 0;
            this.rPNG.TabStop = true;
            this.rPNG.Text = "PNG";
            this.rPNG.UseVisualStyleBackColor = true;
            this.rPNG.CheckedChanged += new System.EventHandler(this.ExtType_Click);
            // 
            // FormatSelect
            // 
            this.FormatSelect.Controls.Add(this.Origin);
            this.FormatSelect.Controls.Add(this.rTIF);
            this.FormatSelect.Controls.Add(this.rICO);
            this.FormatSelect.Controls.Add(this.rGIF);
            this.FormatSelect.Controls.Add(this.rJPG);
            this.FormatSelect.Controls.Add(this.rBMP);
            this.FormatSelect.Controls.Add(this.rPNG);
            this.FormatSelect.Location = new System.Drawing.Point(12, 11);
            this.FormatSelect.Name = "FormatSelect";
            this.FormatSelect.Size = new System.Drawing.Size(99, 289);
            this.FormatSelect.TabIndex = 10;
            this.FormatSelect.TabStop = false;
            this.FormatSelect.Text = "选择新格式";
            // 
            // Origin
            // 
            this.Origin.AutoSize = true;
            this.Origin.Location = new System.Drawing.Point(13, 196);
            this.Origin.Name = "Origin";
            this.Origin.Size = new System.Drawing.Size(71, 16);
            this.Origin.TabIndex = 1;
            this.Origin.TabStop = true;
            this.Origin.Text = "原始格式";
            this.Origin.UseVisualStyleBackColor = true;
            this.Origin.CheckedChanged += new System.EventHandler(this.ExtType_Click);
            // 
            // rTIF
            // 
            this.rTIF.AutoSize = true;
            this.rTIF.Location = new System.Drawing.Point(13, 165);
            this.rTIF.Name = "rTIF";
            this.rTIF.Size = new System.Drawing.Size(41, 16);
            this.rTIF.TabIndex = 0;
            this.rTIF.TabStop = true;
            this.rTIF.Text = "TIF";
            this.rTIF.UseVisualStyleBackColor = true;
            this.rTIF.CheckedChanged += new System.EventHandler(this.ExtType_Click);
            // 
            // rICO
            // 
            this.rICO.AutoSize = true;
            this.rICO.Location = new System.Drawing.Point(13, 136);
            this.rICO.Name = "rICO";
            this.rICO.Size = new System.Drawing.Size(41, 16);
            this.rICO.TabIndex = 0;
            this.rICO.TabStop = true;
            this.rICO.Text = "ICO";
            this.rICO.UseVisualStyleBackColor = true;
            this.rICO.CheckedChanged += new System.EventHandler(this.ExtType_Click);
            // 
            // rGIF
            // 
            this.rGIF.AutoSize = true;
            this.rGIF.Location = new System.Drawing.Point(13, 104);
            this.rGIF.Name = "rGIF";
            this.rGIF.Size = new System.Drawing.Size(41, 16);
            this.rGIF.TabIndex = 0;
            this.rGIF.TabStop = true;
            this.rGIF.Text = "GIF";
            this.rGIF.UseVisualStyleBackColor = true;
            this.rGIF.CheckedChanged += new System.EventHandler(this.ExtType_Click);
            // 
            // rJPG
            // 
            this.rJPG.AutoSize = true;
            this.rJPG.Location = new System.Drawing.Point(13, 50);
            this.rJPG.Name = "rJPG";
            this.rJPG.Size = new System.Drawing.Size(77, 16);
            this.rJPG.TabIndex = 0;
            this.rJPG.TabStop = true;
            this.rJPG.Text = "JPG(JPEG)";
            this.rJPG.UseVisualStyleBackColor = true;
            this.rJPG.CheckedChanged += new System.EventHandler(this.ExtType_Click);
            // 
            // rBMP
            // 
            this.rBMP.AutoSize = true;
            this.rBMP.Location = new System.Drawing.Point(13, 78);
            this.rBMP.Name = "rBMP";
            this.rBMP.Size = new System.Drawing.Size(41, 16);
            this.rBMP.TabIndex = 0;
            this.rBMP.TabStop = true;
            this.rBMP.Text = "BMP";
            this.rBMP.UseVisualStyleBackColor = true;
            this.rBMP.CheckedChanged += new System.EventHandler(this.ExtType_Click);
            // 
            // Cancelbt
            // 
            this.Cancelbt.Location = new System.Drawing.Point(348, 394);
            this.Cancelbt.Name = "Cancelbt";
            this.Cancelbt.Size = new System.Drawing.Size(75, 29);
            this.Cancelbt.TabIndex = 9;
            this.Cancelbt.Text = "取  消";
            this.Cancelbt.UseVisualStyleBackColor = true;
            this.Cancelbt.Click += new System.EventHandler(this.Cancelbt_Click);
            // 
            // Okbt
            // 
            this.Okbt.Location = new System.Drawing.Point(245, 394);
            this.Okbt.Name = "Okbt";
            this.Okbt.Size = new System.Drawing.Size(75, 29);
            this.Okbt.TabIndex = 8;
            this.Okbt.Text = "确  定";
            this.Okbt.UseVisualStyleBackColor = true;
            this.Okbt.Click += new System.EventHandler(this.Okbt_Click);
            // 
            // SetDestPathGroup
            // 
            this.SetDestPathGroup.Controls.Add(this.converCheck);
            this.SetDestPathGroup.Controls.Add(this.DestPathValue);
            this.SetDestPathGroup.Controls.Add(this.OpenPathBt);
            this.SetDestPathGroup.Location = new System.Drawing.Point(12, 316);
            this.SetDestPathGroup.Name = "SetDestPathGroup";
            this.SetDestPathGroup.Size = new System.Drawing.Size(486, 65);
            this.SetDestPathGroup.TabIndex = 12;
            this.SetDestPathGroup.TabStop = false;
            this.SetDestPathGroup.Text = "设置目标路径";
            // 
            // LogGroup
            // 
            this.LogGroup.Location = new System.Drawing.Point(504, 262);
            this.LogGroup.Name = "LogGroup";
            this.LogGroup.Size = new System.Drawing.Size(262, 161);
            this.LogGroup.TabIndex = 14;
            this.LogGroup.TabStop = false;
            this.LogGroup.Text = "文件列表";
            // 
            // watermarkGroup
            // 
            this.watermarkGroup.Controls.Add(this.wmPropTabCtrl);
            this.watermarkGroup.Location = new System.Drawing.Point(507, 5);
            this.watermarkGroup.Name = "watermarkGroup";
            this.watermarkGroup.Size = new System.Drawing.Size(258, 255);
            this.watermarkGroup.TabIndex = 15;
            this.watermarkGroup.TabStop = false;
            // 
            // wmPropTabCtrl
            // 
            this.wmPropTabCtrl.Controls.Add(this.WmTypeTab);
            this.wmPropTabCtrl.Controls.Add(this.WmPropTab);
            this.wmPropTabCtrl.Controls.Add(this.WmPosTab);
            this.wmPropTabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wmPropTabCtrl.Location = new System.Drawing.Point(3, 17);
            this.wmPropTabCtrl.Name = "wmPropTabCtrl";
            this.wmPropTabCtrl.SelectedIndex = 0;
            this.wmPropTabCtrl.Size = new System.Drawing.Size(252, 235);
            this.wmPropTabCtrl.TabIndex = 19;
            this.wmPropTabCtrl.SelectedIndexChanged += new System.EventHandler(this.wmPropTabCtrl_SelectedIndexChanged);
            // 
            // WmTypeTab
            // 
            this.WmTypeTab.Controls.Add(this.TimeWMRadio);
            this.WmTypeTab.Controls.Add(this.ModifyImg);
            this.WmTypeTab.Controls.Add(this.TextWaterMark);
            this.WmTypeTab.Controls.Add(this.FtColor);
            this.WmTypeTab.Controls.Add(this.ImgPathCtrl);
            this.WmTypeTab.Controls.Add(this.OpenWaterMarkBt);
            this.WmTypeTab.Controls.Add(this.ImageWaterMark);
            this.WmTypeTab.Controls.Add(this.NoWaterMark);
            this.WmTypeTab.Controls.Add(this.txWMFont);
            this.WmTypeTab.Controls.Add(this.TextWaterMarkValue);
            this.WmTypeTab.Location = new System.Drawing.Point(4, 22);
            this.WmTypeTab.Name = "WmTypeTab";
            this.WmTypeTab.Padding = new System.Windows.Forms.Padding(3);
            this.WmTypeTab.Size = new System.Drawing.Size(244, 209);
            this.WmTypeTab.TabIndex = 0;
            this.WmTypeTab.Text = "水印类型";
            this.WmTypeTab.UseVisualStyleBackColor = true;
            // 
            // TimeWMRadio
            // 
            this.TimeWMRadio.AutoSize = true;
            this.TimeWMRadio.Location = new System.Drawing.Point(15, 103);
            this.TimeWMRadio.Name = "TimeWMRadio";
            this.TimeWMRadio.Size = new System.Drawing.Size(95, 16);
            this.TimeWMRadio.TabIndex = 19;
            this.TimeWMRadio.TabStop = true;
            this.TimeWMRadio.Text = "文件时间水印";
            this.TimeWMRadio.UseVisualStyleBackColor = true;
            this.TimeWMRadio.CheckedChanged += new System.EventHandler(this.TimeWMRadio_CheckedChanged);
            // 
            // ModifyImg
            // 
            this.ModifyImg.Location = new System.Drawing.Point(123, 77);
            this.ModifyImg.Name = "ModifyImg";
            this.ModifyImg.Size = new System.Drawing.Size(122, 23);
            this.ModifyImg.TabIndex = 16;
            this.ModifyImg.Text = "水印透明化处理";
            this.ModifyImg.UseVisualStyleBackColor = true;
            this.ModifyImg.Click += new System.EventHandler(this.ModifyImg_Click);
            // 
            // TextWaterMark
            // 
            this.TextWaterMark.AutoSize = true;
            this.TextWaterMark.Checked = true;
            this.TextWaterMark.Location = new System.Drawing.Point(161, 29);
            this.TextWaterMark.Name = "TextWaterMark";
            this.TextWaterMark.Size = new System.Drawing.Size(71, 16);
            this.TextWaterMark.TabIndex = 9;
            this.TextWaterMark.TabStop = true;
            this.TextWaterMark.Text = "文字水印";
            this.TextWaterMark.UseVisualStyleBackColor = true;
            this.TextWaterMark.CheckedChanged += new System.EventHandler(this.TextWaterMark_CheckedChanged);
            // 
            // FtColor
            // 
            this.FtColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FtColor.Location = new System.Drawing.Point(225, 48);
            this.FtColor.Name = "FtColor";
            this.FtColor.ReadOnly = true;
            this.FtColor.ShortcutsEnabled = false;
            this.FtColor.Size = new System.Drawing.Size(20, 21);
            this.FtColor.TabIndex = 18;
            this.FtColor.TabStop = false;
            this.FtColor.WordWrap = false;
            this.FtColor.Click += new System.EventHandler(this.FtColor_Click);
            this.FtColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FtColor_MouseDown);
            // 
            // ImgPathCtrl
            // 
            this.ImgPathCtrl.Location = new System.Drawing.Point(3, 48);
            this.ImgPathCtrl.Name = "ImgPathCtrl";
            this.ImgPathCtrl.Size = new System.Drawing.Size(186, 21);
            this.ImgPathCtrl.TabIndex = 8;
            // 
            // OpenWaterMarkBt
            // 
            this.OpenWaterMarkBt.Location = new System.Drawing.Point(195, 46);
            this.OpenWaterMarkBt.Name = "OpenWaterMarkBt";
            this.OpenWaterMarkBt.Size = new System.Drawing.Size(51, 21);
            this.OpenWaterMarkBt.TabIndex = 7;
            this.OpenWaterMarkBt.Text = "打  开";
            this.OpenWaterMarkBt.UseVisualStyleBackColor = true;
            this.OpenWaterMarkBt.Click += new System.EventHandler(this.OpenWaterMarkBt_Click);
            // 
            // ImageWaterMark
            // 
            this.ImageWaterMark.AutoSize = true;
            this.ImageWaterMark.Location = new System.Drawing.Point(82, 29);
            this.ImageWaterMark.Name = "ImageWaterMark";
            this.ImageWaterMark.Size = new System.Drawing.Size(71, 16);
            this.ImageWaterMark.TabIndex = 9;
            this.ImageWaterMark.Text = "图片水印";
            this.ImageWaterMark.UseVisualStyleBackColor = true;
            this.ImageWaterMark.CheckedChanged += new System.EventHandler(this.ImageWaterMark_CheckedChanged);
            // 
            // NoWaterMark
            // 
            this.NoWaterMark.AutoSize = true;
            this.NoWaterMark.Location = new System.Drawing.Point(15, 29);
            this.NoWaterMark.Name = "NoWaterMark";
            this.NoWaterMark.Size = new System.Drawing.Size(59, 16);
            this.NoWaterMark.TabIndex = 9;
            this.NoWaterMark.Text = "无水印";
            this.NoWaterMark.UseVisualStyleBackColor = true;
            this.NoWaterMark.CheckedChanged += new System.EventHandler(this.ImageWaterMark_CheckedChanged);
            // 
            // txWMFont
            // 
            this.txWMFont.Location = new System.Drawing.Point(182, 48);
            this.txWMFont.Name = "txWMFont";
            this.txWMFont.Size = new System.Drawing.Size(40, 21);
            this.txWMFont.TabIndex = 15;
            this.txWMFont.Text = "字体";
            this.txWMFont.UseVisualStyleBackColor = true;
            this.txWMFont.Click += new System.EventHandler(this.txWMFont_Click);
            // 
            // TextWaterMarkValue
            // 
            this.TextWaterMarkValue.Location = new System.Drawing.Point(3, 50);
            this.TextWaterMarkValue.Name = "TextWaterMarkValue";
            this.TextWaterMarkValue.Size = new System.Drawing.Size(173, 21);
            this.TextWaterMarkValue.TabIndex = 10;
            // 
            // WmPropTab
            // 
            this.WmPropTab.Controls.Add(this.AlphaPicCtrl);
            this.WmPropTab.Controls.Add(this.AlphaValue);
            this.WmPropTab.Controls.Add(this.TPCtrler);
            this.WmPropTab.Controls.Add(this.TPPercent);
            this.WmPropTab.Location = new System.Drawing.Point(4, 22);
            this.WmPropTab.Name = "WmPropTab";
            this.WmPropTab.Padding = new System.Windows.Forms.Padding(3);
            this.WmPropTab.Size = new System.Drawing.Size(244, 209);
            this.WmPropTab.TabIndex = 1;
            this.WmPropTab.Text = "水印透明度";
            this.WmPropTab.UseVisualStyleBackColor = true;
            // 
            // AlphaPicCtrl
            // 
            this.AlphaPicCtrl.Location = new System.Drawing.Point(0, 0);
            this.AlphaPicCtrl.Name = "AlphaPicCtrl";
            this.AlphaPicCtrl.Size = new System.Drawing.Size(244, 160);
            this.AlphaPicCtrl.TabIndex = 17;
            this.AlphaPicCtrl.TabStop = false;
            // 
            // AlphaValue
            // 
            this.AlphaValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AlphaValue.Location = new System.Drawing.Point(200, 172);
            this.AlphaValue.Name = "AlphaValue";
            this.AlphaValue.Size = new System.Drawing.Size(42, 21);
            this.AlphaValue.TabIndex = 16;
            this.AlphaValue.Text = "65";
            // 
            // TPCtrler
            // 
            this.TPCtrler.AutoSize = false;
            this.TPCtrler.LargeChange = 10;
            this.TPCtrler.Location = new System.Drawing.Point(57, 166);
            this.TPCtrler.Maximum = 100;
            this.TPCtrler.Name = "TPCtrler";
            this.TPCtrler.Size = new System.Drawing.Size(146, 30);
            this.TPCtrler.TabIndex = 14;
            this.TPCtrler.TickFrequency = 4;
            this.TPCtrler.Value = 65;
            this.TPCtrler.ValueChanged += new System.EventHandler(this.TPCtrler_ValueChanged);
            // 
            // TPPercent
            // 
            this.TPPercent.AutoSize = true;
            this.TPPercent.Location = new System.Drawing.Point(5, 173);
            this.TPPercent.Name = "TPPercent";
            this.TPPercent.Size = new System.Drawing.Size(47, 12);
            this.TPPercent.TabIndex = 12;
            this.TPPercent.Text = " 透明度";
            // 
            // WmPosTab
            // 
            this.WmPosTab.Controls.Add(this.MidleRadio);
            this.WmPosTab.Controls.Add(this.WaterMarkPosGroup);
            this.WmPosTab.Controls.Add(this.TopRightRadio);
            this.WmPosTab.Controls.Add(this.TopLeftRadio);
            this.WmPosTab.Controls.Add(this.leftBtRadio);
            this.WmPosTab.Controls.Add(this.RightBtRadio);
            this.WmPosTab.Location = new System.Drawing.Point(4, 22);
            this.WmPosTab.Name = "WmPosTab";
            this.WmPosTab.Size = new System.Drawing.Size(244, 209);
            this.WmPosTab.TabIndex = 2;
            this.WmPosTab.Text = "水印位置";
            this.WmPosTab.UseVisualStyleBackColor = true;
            // 
            // MidleRadio
            // 
            this.MidleRadio.AutoSize = true;
            this.MidleRadio.Location = new System.Drawing.Point(89, 17);
            this.MidleRadio.Name = "MidleRadio";
            this.MidleRadio.Size = new System.Drawing.Size(48, 16);
            this.MidleRadio.TabIndex = 18;
            this.MidleRadio.Text = "中间";
            this.MidleRadio.UseVisualStyleBackColor = true;
            this.MidleRadio.CheckedChanged += new System.EventHandler(this.MidleRadio_CheckedChanged);
            // 
            // WaterMarkPosGroup
            // 
            this.WaterMarkPosGroup.Controls.Add(this.byOffset);
            this.WaterMarkPosGroup.Controls.Add(this.byPercent);
            this.WaterMarkPosGroup.Controls.Add(this.wmlable);
            this.WaterMarkPosGroup.Controls.Add(this.yLocation);
            this.WaterMarkPosGroup.Controls.Add(this.xLocation);
            this.WaterMarkPosGroup.Controls.Add(this.YPercent);
            this.WaterMarkPosGroup.Controls.Add(this.xPercent);
            this.WaterMarkPosGroup.Location = new System.Drawing.Point(3, 50);
            this.WaterMarkPosGroup.Name = "WaterMarkPosGroup";
            this.WaterMarkPosGroup.Size = new System.Drawing.Size(245, 159);
            this.WaterMarkPosGroup.TabIndex = 13;
            this.WaterMarkPosGroup.TabStop = false;
            this.WaterMarkPosGroup.Text = "水印位置";
            // 
            // byOffset
            // 
            this.byOffset.AutoSize = true;
            this.byOffset.Location = new System.Drawing.Point(147, 128);
            this.byOffset.Name = "byOffset";
            this.byOffset.Size = new System.Drawing.Size(83, 16);
            this.byOffset.TabIndex = 16;
            this.byOffset.TabStop = true;
            this.byOffset.Text = "根据偏移量";
            this.byOffset.UseVisualStyleBackColor = true;
            this.byOffset.CheckedChanged += new System.EventHandler(this.byOffset_CheckedChanged);
            // 
            // byPercent
            // 
            this.byPercent.AutoSize = true;
            this.byPercent.Location = new System.Drawing.Point(32, 128);
            this.byPercent.Name = "byPercent";
            this.byPercent.Size = new System.Drawing.Size(83, 16);
            this.byPercent.TabIndex = 16;
            this.byPercent.TabStop = true;
            this.byPercent.Text = "根据百分比";
            this.byPercent.UseVisualStyleBackColor = true;
            this.byPercent.CheckedChanged += new System.EventHandler(this.byPercent_CheckedChanged);
            // 
            // wmlable
            // 
            this.wmlable.AutoSize = true;
            this.wmlable.Location = new System.Drawing.Point(115, 75);
            this.wmlable.Name = "wmlable";
            this.wmlable.Size = new System.Drawing.Size(119, 24);
            this.wmlable.TabIndex = 15;
            this.wmlable.Text = "位置是按比例来设定,\r\n值的范围0-100";
            // 
            // yLocation
            // 
            this.yLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.yLocation.Location = new System.Drawing.Point(158, 46);
            this.yLocation.Name = "yLocation";
            this.yLocation.Size = new System.Drawing.Size(51, 21);
            this.yLocation.TabIndex = 14;
            this.yLocation.Text = "0";
            // 
            // xLocation
            // 
            this.xLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xLocation.Location = new System.Drawing.Point(158, 19);
            this.xLocation.Name = "xLocation";
            this.xLocation.Size = new System.Drawing.Size(51, 21);
            this.xLocation.TabIndex = 14;
            this.xLocation.Text = "0";
            // 
            // YPercent
            // 
            this.YPercent.AutoSize = true;
            this.YPercent.Location = new System.Drawing.Point(131, 49);
            this.YPercent.Name = "YPercent";
            this.YPercent.Size = new System.Drawing.Size(23, 12);
            this.YPercent.TabIndex = 13;
            this.YPercent.Text = "Y :";
            // 
            // xPercent
            // 
            this.xPercent.AutoSize = true;
            this.xPercent.Location = new System.Drawing.Point(130, 22);
            this.xPercent.Name = "xPercent";
            this.xPercent.Size = new System.Drawing.Size(23, 12);
            this.xPercent.TabIndex = 12;
            this.xPercent.Text = "X :";
            // 
            // TopRightRadio
            // 
            this.TopRightRadio.AutoSize = true;
            this.TopRightRadio.Location = new System.Drawing.Point(173, 5);
            this.TopRightRadio.Name = "TopRightRadio";
            this.TopRightRadio.Size = new System.Drawing.Size(60, 16);
            this.TopRightRadio.TabIndex = 17;
            this.TopRightRadio.Text = "右上角";
            this.TopRightRadio.UseVisualStyleBackColor = true;
            this.TopRightRadio.CheckedChanged += new System.EventHandler(this.TopRightRadio_CheckedChanged);
            // 
            // TopLeftRadio
            // 
            this.TopLeftRadio.AutoSize = true;
            this.TopLeftRadio.Location = new System.Drawing.Point(7, 5);
            this.TopLeftRadio.Name = "TopLeftRadio";
            this.TopLeftRadio.Size = new System.Drawing.Size(60, 16);
            this.TopLeftRadio.TabIndex = 17;
            this.TopLeftRadio.Text = "左上角";
            this.TopLeftRadio.UseVisualStyleBackColor = true;
            this.TopLeftRadio.CheckedChanged += new System.EventHandler(this.TopLeftRadio_CheckedChanged);
            // 
            // leftBtRadio
            // 
            this.leftBtRadio.AutoSize = true;
            this.leftBtRadio.Location = new System.Drawing.Point(7, 27);
            this.leftBtRadio.Name = "leftBtRadio";
            this.leftBtRadio.Size = new System.Drawing.Size(60, 16);
            this.leftBtRadio.TabIndex = 17;
            this.leftBtRadio.Text = "左下角";
            this.leftBtRadio.UseVisualStyleBackColor = true;
            this.leftBtRadio.CheckedChanged += new System.EventHandler(this.leftBtRadio_CheckedChanged);
            // 
            // RightBtRadio
            // 
            this.RightBtRadio.AutoSize = true;
            this.RightBtRadio.Location = new System.Drawing.Point(173, 27);
            this.RightBtRadio.Name = "RightBtRadio";
            this.RightBtRadio.Size = new System.Drawing.Size(60, 16);
            this.RightBtRadio.TabIndex = 17;
            this.RightBtRadio.Text = "右下角";
            this.RightBtRadio.UseVisualStyleBackColor = true;
            this.RightBtRadio.CheckedChanged += new System.EventHandler(this.RightBtRadio_CheckedChanged);
            // 
            // SaveSetting
            // 
            this.SaveSetting.Location = new System.Drawing.Point(12, 394);
            this.SaveSetting.Name = "SaveSetting";
            this.SaveSetting.Size = new System.Drawing.Size(75, 30);
            this.SaveSetting.TabIndex = 16;
            this.SaveSetting.Text = "另存为";
            this.SaveSetting.UseVisualStyleBackColor = true;
            this.SaveSetting.Visible = false;
            // 
            // OpenModule
            // 
            this.OpenModule.Location = new System.Drawing.Point(105, 394);
            this.OpenModule.Name = "OpenModule";
            this.OpenModule.Size = new System.Drawing.Size(75, 30);
            this.OpenModule.TabIndex = 17;
            this.OpenModule.Text = "打开模板";
            this.OpenModule.UseVisualStyleBackColor = true;
            this.OpenModule.Visible = false;
            this.OpenModule.Click += new System.EventHandler(this.OpenModule_Click);
            // 
            // HelpContextMenu
            // 
            this.HelpContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpItem,
            this.AboutItem});
            this.HelpContextMenu.Name = "HelpContextMenu";
            this.HelpContextMenu.Size = new System.Drawing.Size(101, 48);
            // 
            // HelpItem
            // 
            this.HelpItem.Name = "HelpItem";
            this.HelpItem.ShortcutKeyDisplayString = "";
            this.HelpItem.Size = new System.Drawing.Size(100, 22);
            this.HelpItem.Text = "帮助";
            this.HelpItem.Click += new System.EventHandler(this.HelpItem_Click);
            // 
            // AboutItem
            // 
            this.AboutItem.Name = "AboutItem";
            this.AboutItem.Size = new System.Drawing.Size(100, 22);
            this.AboutItem.Text = "关于";
            this.AboutItem.Click += new System.EventHandler(this.AboutItem_Click);
            // 
            // ModifyPanel
            // 
            this.ModifyPanel.Controls.Add(this.ModifyTabCtrl);
            this.ModifyPanel.Location = new System.Drawing.Point(118, 9);
            this.ModifyPanel.Name = "ModifyPanel";
            this.ModifyPanel.Size = new System.Drawing.Size(381, 300);
            this.ModifyPanel.TabIndex = 18;
            // 
            // ModifyTabCtrl
            // 
            this.ModifyTabCtrl.Controls.Add(this.ScaleTab);
            this.ModifyTabCtrl.Controls.Add(this.FileNameTab);
            this.ModifyTabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModifyTabCtrl.Location = new System.Drawing.Point(0, 0);
            this.ModifyTabCtrl.Name = "ModifyTabCtrl";
            this.ModifyTabCtrl.SelectedIndex = 0;
            this.ModifyTabCtrl.Size = new System.Drawing.Size(381, 300);
            this.ModifyTabCtrl.TabIndex = 0;
            // 
            // ScaleTab
            // 
            this.ScaleTab.Controls.Add(this.ConstraitcheckBox);
            this.ScaleTab.Controls.Add(this.RestricBt);
            this.ScaleTab.Controls.Add(this.NoScaler);
            this.ScaleTab.Controls.Add(this.SizeFlagH);
            this.ScaleTab.Controls.Add(this.SizeFlag);
            this.ScaleTab.Controls.Add(this.SizeValueH);
            this.ScaleTab.Controls.Add(this.SizeW);
            this.ScaleTab.Controls.Add(this.HeightDesc);
            this.ScaleTab.Controls.Add(this.widthLabel);
            this.ScaleTab.Controls.Add(this.filesizeCaculate);
            this.ScaleTab.Controls.Add(this.FileSizeValue);
            this.ScaleTab.Controls.Add(this.FileSizectrl);
            this.ScaleTab.Controls.Add(this.FileSizeDesc);
            this.ScaleTab.Controls.Add(this.MaxValueFlag);
            this.ScaleTab.Controls.Add(this.MiniValue);
            this.ScaleTab.Controls.Add(this.MaxValue);
            this.ScaleTab.Controls.Add(this.textBox2);
            this.ScaleTab.Controls.Add(this.PercentFlag);
            this.ScaleTab.Controls.Add(this.PercentValue);
            this.ScaleTab.Controls.Add(this.Scaler);
            this.ScaleTab.Controls.Add(this.BaseOnFixedSize);
            this.ScaleTab.Controls.Add(this.BaseOnFileSize);
            this.ScaleTab.Controls.Add(this.BaseImageSize);
            this.ScaleTab.Location = new System.Drawing.Point(4, 22);
            this.ScaleTab.Name = "ScaleTab";
            this.ScaleTab.Padding = new System.Windows.Forms.Padding(3);
            this.ScaleTab.Size = new System.Drawing.Size(373, 274);
            this.ScaleTab.TabIndex = 0;
            this.ScaleTab.Text = "缩放设置";
            this.ScaleTab.UseVisualStyleBackColor = true;
            // 
            // ConstraitcheckBox
            // 
            this.ConstraitcheckBox.AutoSize = true;
            this.ConstraitcheckBox.Location = new System.Drawing.Point(249, 216);
            this.ConstraitcheckBox.Name = "ConstraitcheckBox";
            this.ConstraitcheckBox.Size = new System.Drawing.Size(72, 16);
            this.ConstraitcheckBox.TabIndex = 42;
            this.ConstraitcheckBox.Text = "约束比例";
            this.ConstraitcheckBox.UseVisualStyleBackColor = true;
            this.ConstraitcheckBox.CheckedChanged += new System.EventHandler(this.ConstraitcheckBox_CheckedChanged);
            // 
            // RestricBt
            // 
            this.RestricBt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.RestricBt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RestricBt.Image = ((System.Drawing.Image)(resources.GetObject("RestricBt.Image")));
            this.RestricBt.Location = new System.Drawing.Point(210, 193);
            this.RestricBt.Name = "RestricBt";
            this.RestricBt.Size = new System.Drawing.Size(27, 39);
            this.RestricBt.TabIndex = 41;
            // 
            // NoScaler
            // 
            this.NoScaler.AutoSize = true;
            this.NoScaler.Location = new System.Drawing.Point(19, 243);
            this.NoScaler.Name = "NoScaler";
            this.NoScaler.Size = new System.Drawing.Size(107, 16);
            this.NoScaler.TabIndex = 40;
            this.NoScaler.Text = "不修改图片大小";
            this.NoScaler.UseVisualStyleBackColor = true;
            this.NoScaler.CheckedChanged += new System.EventHandler(this.NoScaler_CheckedChanged);
            // 
            // SizeFlagH
            // 
            this.SizeFlagH.AutoSize = true;
            this.SizeFlagH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SizeFlagH.Location = new System.Drawing.Point(167, 214);
            this.SizeFlagH.Name = "SizeFlagH";
            this.SizeFlagH.Size = new System.Drawing.Size(31, 15);
            this.SizeFlagH.TabIndex = 38;
            this.SizeFlagH.Text = "像素";
            // 
            // SizeFlag
            // 
            this.SizeFlag.AutoSize = true;
            this.SizeFlag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SizeFlag.Location = new System.Drawing.Point(167, 192);
            this.SizeFlag.Name = "SizeFlag";
            this.SizeFlag.Size = new System.Drawing.Size(31, 15);
            this.SizeFlag.TabIndex = 39;
            this.SizeFlag.Text = "像素";
            // 
            // SizeValueH
            // 
            this.SizeValueH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SizeValueH.Location = new System.Drawing.Point(99, 213);
            this.SizeValueH.Name = "SizeValueH";
            this.SizeValueH.Size = new System.Drawing.Size(62, 21);
            this.SizeValueH.TabIndex = 36;
            this.SizeValueH.Text = "1024";
            this.SizeValueH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SizeValueH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MaxValue_KeyPress);
            // 
            // SizeW
            // 
            this.SizeW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SizeW.Location = new System.Drawing.Point(99, 191);
            this.SizeW.Name = "SizeW";
            this.SizeW.Size = new System.Drawing.Size(62, 21);
            this.SizeW.TabIndex = 37;
            this.SizeW.Text = "1024";
            this.SizeW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SizeW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MaxValue_KeyPress);
            // 
            // HeightDesc
            // 
            this.HeightDesc.AutoSize = true;
            this.HeightDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HeightDesc.Location = new System.Drawing.Point(37, 216);
            this.HeightDesc.Name = "HeightDesc";
            this.HeightDesc.Size = new System.Drawing.Size(36, 15);
            this.HeightDesc.TabIndex = 34;
            this.HeightDesc.Text = "高(H)";
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.widthLabel.Location = new System.Drawing.Point(37, 193);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(38, 15);
            this.widthLabel.TabIndex = 35;
            this.widthLabel.Text = "宽(W)";
            // 
            // filesizeCaculate
            // 
            this.filesizeCaculate.AutoSize = true;
            this.filesizeCaculate.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.filesizeCaculate.Location = new System.Drawing.Point(211, 134);
            this.filesizeCaculate.Name = "filesizeCaculate";
            this.filesizeCaculate.Size = new System.Drawing.Size(21, 14);
            this.filesizeCaculate.TabIndex = 33;
            this.filesizeCaculate.Text = "KB";
            // 
            // FileSizeValue
            // 
            this.FileSizeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FileSizeValue.Location = new System.Drawing.Point(143, 129);
            this.FileSizeValue.Name = "FileSizeValue";
            this.FileSizeValue.Size = new System.Drawing.Size(62, 21);
            this.FileSizeValue.TabIndex = 32;
            this.FileSizeValue.Text = "512";
            this.FileSizeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.FileSizeValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MaxValue_KeyPress);
            // 
            // FileSizectrl
            // 
            this.FileSizectrl.FormattingEnabled = true;
            this.FileSizectrl.Items.AddRange(new object[] {
            "<",
            "<="});
            this.FileSizectrl.Location = new System.Drawing.Point(97, 129);
            this.FileSizectrl.Name = "FileSizectrl";
            this.FileSizectrl.Size = new System.Drawing.Size(40, 20);
            this.FileSizectrl.TabIndex = 31;
            this.FileSizectrl.Text = "<=";
            // 
            // FileSizeDesc
            // 
            this.FileSizeDesc.AutoSize = true;
            this.FileSizeDesc.Location = new System.Drawing.Point(38, 131);
            this.FileSizeDesc.Name = "FileSizeDesc";
            this.FileSizeDesc.Size = new System.Drawing.Size(53, 12);
            this.FileSizeDesc.TabIndex = 30;
            this.FileSizeDesc.Text = "文件大小";
            // 
            // MaxValueFlag
            // 
            this.MaxValueFlag.AutoSize = true;
            this.MaxValueFlag.Location = new System.Drawing.Point(187, 43);
            this.MaxValueFlag.Name = "MaxValueFlag";
            this.MaxValueFlag.Size = new System.Drawing.Size(53, 12);
            this.MaxValueFlag.TabIndex = 29;
            this.MaxValueFlag.Text = "最大刻度";
            // 
            // MiniValue
            // 
            this.MiniValue.AutoSize = true;
            this.MiniValue.Location = new System.Drawing.Point(37, 41);
            this.MiniValue.Name = "MiniValue";
            this.MiniValue.Size = new System.Drawing.Size(71, 12);
            this.MiniValue.TabIndex = 28;
            this.MiniValue.Text = "最小刻录(0)";
            // 
            // MaxValue
            // 
            this.MaxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MaxValue.Location = new System.Drawing.Point(243, 40);
            this.MaxValue.Name = "MaxValue";
            this.MaxValue.Size = new System.Drawing.Size(37, 21);
            this.MaxValue.TabIndex = 26;
            this.MaxValue.Text = "200";
            this.MaxValue.TextChanged += new System.EventHandler(this.MaxValue_TextChanged);
            this.MaxValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MaxValue_KeyPress);
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Location = new System.Drawing.Point(245, 44);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(24, 14);
            this.textBox2.TabIndex = 27;
            // 
            // PercentFlag
            // 
            this.PercentFlag.AutoSize = true;
            this.PercentFlag.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PercentFlag.Location = new System.Drawing.Point(331, 63);
            this.PercentFlag.Name = "PercentFlag";
            this.PercentFlag.Size = new System.Drawing.Size(23, 20);
            this.PercentFlag.TabIndex = 25;
            this.PercentFlag.Text = "%";
            // 
            // PercentValue
            // 
            this.PercentValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PercentValue.Location = new System.Drawing.Point(297, 63);
            this.PercentValue.Name = "PercentValue";
            this.PercentValue.Size = new System.Drawing.Size(30, 21);
            this.PercentValue.TabIndex = 24;
            this.PercentValue.Text = "100";
            this.PercentValue.TextChanged += new System.EventHandler(this.PercentValue_TextChanged);
            this.PercentValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MaxValue_KeyPress);
            // 
            // Scaler
            // 
            this.Scaler.AutoSize = false;
            this.Scaler.LargeChange = 10;
            this.Scaler.Location = new System.Drawing.Point(40, 58);
            this.Scaler.Maximum = 200;
            this.Scaler.Name = "Scaler";
            this.Scaler.Size = new System.Drawing.Size(256, 30);
            this.Scaler.TabIndex = 23;
            this.Scaler.TickFrequency = 4;
            this.Scaler.Value = 100;
            this.Scaler.ValueChanged += new System.EventHandler(this.Scaler_ValueChanged);
            // 
            // BaseOnFixedSize
            // 
            this.BaseOnFixedSize.AutoSize = true;
            this.BaseOnFixedSize.Checked = true;
            this.BaseOnFixedSize.Location = new System.Drawing.Point(19, 167);
            this.BaseOnFixedSize.Name = "BaseOnFixedSize";
            this.BaseOnFixedSize.Size = new System.Drawing.Size(167, 16);
            this.BaseOnFixedSize.TabIndex = 20;
            this.BaseOnFixedSize.TabStop = true;
            this.BaseOnFixedSize.Text = "根据设定图片宽高进行缩放";
            this.BaseOnFixedSize.UseVisualStyleBackColor = true;
            this.BaseOnFixedSize.CheckedChanged += new System.EventHandler(this.BaseOnFixedSize_CheckedChanged);
            // 
            // BaseOnFileSize
            // 
            this.BaseOnFileSize.AutoSize = true;
            this.BaseOnFileSize.Location = new System.Drawing.Point(19, 100);
            this.BaseOnFileSize.Name = "BaseOnFileSize";
            this.BaseOnFileSize.Size = new System.Drawing.Size(155, 16);
            this.BaseOnFileSize.TabIndex = 21;
            this.BaseOnFileSize.Text = "根据设定的文件大小上限";
            this.BaseOnFileSize.UseVisualStyleBackColor = true;
            this.BaseOnFileSize.CheckedChanged += new System.EventHandler(this.BaseOnFileSize_CheckedChanged);
            // 
            // BaseImageSize
            // 
            this.BaseImageSize.AutoSize = true;
            this.BaseImageSize.Location = new System.Drawing.Point(19, 16);
            this.BaseImageSize.Name = "BaseImageSize";
            this.BaseImageSize.Size = new System.Drawing.Size(155, 16);
            this.BaseImageSize.TabIndex = 22;
            this.BaseImageSize.Text = "根据图片百分比进行缩放";
            this.BaseImageSize.UseVisualStyleBackColor = true;
            this.BaseImageSize.CheckedChanged += new System.EventHandler(this.BaseImageSize_CheckedChanged);
            // 
            // FileNameTab
            // 
            this.FileNameTab.Controls.Add(this.namevalue);
            this.FileNameTab.Controls.Add(this.MiddleValue);
            this.FileNameTab.Controls.Add(this.PostValue);
            this.FileNameTab.Controls.Add(this.PreValue);
            this.FileNameTab.Controls.Add(this.UnchangeName);
            this.FileNameTab.Controls.Add(this.AddTime);
            this.FileNameTab.Controls.Add(this.NameWithIndex);
            this.FileNameTab.Controls.Add(this.MiddleInsert);
            this.FileNameTab.Controls.Add(this.PostName);
            this.FileNameTab.Controls.Add(this.PreName);
            this.FileNameTab.Location = new System.Drawing.Point(4, 22);
            this.FileNameTab.Name = "FileNameTab";
            this.FileNameTab.Padding = new System.Windows.Forms.Padding(3);
            this.FileNameTab.Size = new System.Drawing.Size(373, 274);
            this.FileNameTab.TabIndex = 1;
            this.FileNameTab.Text = "修改文件名设置";
            this.FileNameTab.UseVisualStyleBackColor = true;
            // 
            // namevalue
            // 
            this.namevalue.Location = new System.Drawing.Point(123, 133);
            this.namevalue.Name = "namevalue";
            this.namevalue.Size = new System.Drawing.Size(212, 21);
            this.namevalue.TabIndex = 1;
            // 
            // MiddleValue
            // 
            this.MiddleValue.Location = new System.Drawing.Point(123, 98);
            this.MiddleValue.Name = "MiddleValue";
            this.MiddleValue.Size = new System.Drawing.Size(212, 21);
            this.MiddleValue.TabIndex = 1;
            // 
            // PostValue
            // 
            this.PostValue.Location = new System.Drawing.Point(123, 61);
            this.PostValue.Name = "PostValue";
            this.PostValue.Size = new System.Drawing.Size(212, 21);
            this.PostValue.TabIndex = 1;
            // 
            // PreValue
            // 
            this.PreValue.Location = new System.Drawing.Point(123, 24);
            this.PreValue.Name = "PreValue";
            this.PreValue.Size = new System.Drawing.Size(212, 21);
            this.PreValue.TabIndex = 1;
            // 
            // UnchangeName
            // 
            this.UnchangeName.AutoSize = true;
            this.UnchangeName.Checked = true;
            this.UnchangeName.Location = new System.Drawing.Point(30, 213);
            this.UnchangeName.Name = "UnchangeName";
            this.UnchangeName.Size = new System.Drawing.Size(95, 16);
            this.UnchangeName.TabIndex = 0;
            this.UnchangeName.TabStop = true;
            this.UnchangeName.Text = "不修改文件名";
            this.UnchangeName.UseVisualStyleBackColor = true;
            this.UnchangeName.CheckedChanged += new System.EventHandler(this.PreName_CheckedChanged);
            // 
            // AddTime
            // 
            this.AddTime.AutoSize = true;
            this.AddTime.Location = new System.Drawing.Point(30, 176);
            this.AddTime.Name = "AddTime";
            this.AddTime.Size = new System.Drawing.Size(59, 16);
            this.AddTime.TabIndex = 0;
            this.AddTime.Text = "加时间";
            this.AddTime.UseVisualStyleBackColor = true;
            this.AddTime.Visible = false;
            this.AddTime.CheckedChanged += new System.EventHandler(this.PreName_CheckedChanged);
            // 
            // NameWithIndex
            // 
            this.NameWithIndex.AutoSize = true;
            this.NameWithIndex.Location = new System.Drawing.Point(30, 134);
            this.NameWithIndex.Name = "NameWithIndex";
            this.NameWithIndex.Size = new System.Drawing.Size(83, 16);
            this.NameWithIndex.TabIndex = 0;
            this.NameWithIndex.Text = "同名加序号";
            this.NameWithIndex.UseVisualStyleBackColor = true;
            this.NameWithIndex.CheckedChanged += new System.EventHandler(this.PreName_CheckedChanged);
            // 
            // MiddleInsert
            // 
            this.MiddleInsert.AutoSize = true;
            this.MiddleInsert.Location = new System.Drawing.Point(30, 99);
            this.MiddleInsert.Name = "MiddleInsert";
            this.MiddleInsert.Size = new System.Drawing.Size(71, 16);
            this.MiddleInsert.TabIndex = 0;
            this.MiddleInsert.Text = "中间插入";
            this.MiddleInsert.UseVisualStyleBackColor = true;
            this.MiddleInsert.CheckedChanged += new System.EventHandler(this.PreName_CheckedChanged);
            // 
            // PostName
            // 
            this.PostName.AutoSize = true;
            this.PostName.Location = new System.Drawing.Point(30, 63);
            this.PostName.Name = "PostName";
            this.PostName.Size = new System.Drawing.Size(59, 16);
            this.PostName.TabIndex = 0;
            this.PostName.Text = "加后缀";
            this.PostName.UseVisualStyleBackColor = true;
            this.PostName.CheckedChanged += new System.EventHandler(this.PreName_CheckedChanged);
            // 
            // PreName
            // 
            this.PreName.AutoSize = true;
            this.PreName.Location = new System.Drawing.Point(30, 30);
            this.PreName.Name = "PreName";
            this.PreName.Size = new System.Drawing.Size(59, 16);
            this.PreName.TabIndex = 0;
            this.PreName.Text = "加前缀";
            this.PreName.UseVisualStyleBackColor = true;
            this.PreName.CheckedChanged += new System.EventHandler(this.PreName_CheckedChanged);
            // 
            // ImageEditorDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 437);
            this.Controls.Add(this.OpenModule);
            this.Controls.Add(this.ModifyPanel);
            this.Controls.Add(this.SaveSetting);
            this.Controls.Add(this.LogGroup);
            this.Controls.Add(this.watermarkGroup);
            this.Controls.Add(this.FormatSelect);
            this.Controls.Add(this.Cancelbt);
            this.Controls.Add(this.Okbt);
            this.Controls.Add(this.SetDestPathGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ImageEditorDlg";
            this.Text = "361du图片批量处理器 1.3";
            this.Load += new System.EventHandler(this.ImageEditorDlg_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ImageEditorDlg_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageEditorDlg_FormClosing);
            this.FormatSelect.ResumeLayout(false);
            this.FormatSelect.PerformLayout();
            this.SetDestPathGroup.ResumeLayout(false);
            this.SetDestPathGroup.PerformLayout();
            this.watermarkGroup.ResumeLayout(false);
            this.wmPropTabCtrl.ResumeLayout(false);
            this.WmTypeTab.ResumeLayout(false);
            this.WmTypeTab.PerformLayout();
            this.WmPropTab.ResumeLayout(false);
            this.WmPropTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TPCtrler)).EndInit();
            this.WmPosTab.ResumeLayout(false);
            this.WmPosTab.PerformLayout();
            this.WaterMarkPosGroup.ResumeLayout(false);
            this.WaterMarkPosGroup.PerformLayout();
            this.HelpContextMenu.ResumeLayout(false);
            this.ModifyPanel.ResumeLayout(false);
            this.ModifyTabCtrl.ResumeLayout(false);
            this.ScaleTab.ResumeLayout(false);
            this.ScaleTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Scaler)).EndInit();
            this.FileNameTab.ResumeLayout(false);
            this.FileNameTab.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox converCheck;
        private System.Windows.Forms.TextBox DestPathValue;
        private System.Windows.Forms.Button OpenPathBt;
        private System.Windows.Forms.RadioButton rPNG;
        private System.Windows.Forms.GroupBox FormatSelect;
        private System.Windows.Forms.RadioButton rTIF;
        private System.Windows.Forms.RadioButton rICO;
        private System.Windows.Forms.RadioButton rGIF;
        private System.Windows.Forms.RadioButton rJPG;
        private System.Windows.Forms.RadioButton rBMP;
        private System.Windows.Forms.Button Cancelbt;
        private System.Windows.Forms.Button Okbt;
        private System.Windows.Forms.GroupBox SetDestPathGroup;
        private System.Windows.Forms.GroupBox LogGroup;
        private System.Windows.Forms.RadioButton Origin;
        private System.Windows.Forms.GroupBox watermarkGroup;
        private System.Windows.Forms.RadioButton TextWaterMark;
        private System.Windows.Forms.RadioButton ImageWaterMark;
        private System.Windows.Forms.TextBox ImgPathCtrl;
        private System.Windows.Forms.Button OpenWaterMarkBt;
        private System.Windows.Forms.Label TPPercent;
        private Controls.WMPosController PostPicCtrl;
        private System.Windows.Forms.TextBox TextWaterMarkValue;
        private System.Windows.Forms.RadioButton NoWaterMark;
        private System.Windows.Forms.TrackBar TPCtrler;
        private System.Windows.Forms.Button txWMFont;
        private System.Windows.Forms.TextBox AlphaValue;
        private System.Windows.Forms.Button SaveSetting;
        private System.Windows.Forms.Button OpenModule;
        private System.Windows.Forms.ContextMenuStrip HelpContextMenu;
        private System.Windows.Forms.ToolStripMenuItem HelpItem;
        private System.Windows.Forms.ToolStripMenuItem AboutItem;
        private System.Windows.Forms.TextBox FtColor;
        private System.Windows.Forms.Button ModifyImg;
        private System.Windows.Forms.TabControl wmPropTabCtrl;
        private System.Windows.Forms.TabPage WmPropTab;
        private System.Windows.Forms.TabPage WmTypeTab;
        private System.Windows.Forms.CheckBox TopLeftRadio;
        private System.Windows.Forms.CheckBox RightBtRadio;
        private System.Windows.Forms.CheckBox leftBtRadio;
        private System.Windows.Forms.CheckBox TopRightRadio;
        private System.Windows.Forms.CheckBox MidleRadio;
        private System.Windows.Forms.Panel ModifyPanel;
        private System.Windows.Forms.TabControl ModifyTabCtrl;
        private System.Windows.Forms.TabPage ScaleTab;
        private System.Windows.Forms.TabPage FileNameTab;
        private System.Windows.Forms.CheckBox ConstraitcheckBox;
        private System.Windows.Forms.Label RestricBt;
        private System.Windows.Forms.RadioButton NoScaler;
        private System.Windows.Forms.Label SizeFlagH;
        private System.Windows.Forms.Label SizeFlag;
        private System.Windows.Forms.TextBox SizeValueH;
        private System.Windows.Forms.TextBox SizeW;
        private System.Windows.Forms.Label HeightDesc;
        private System.Windows.Forms.Label widthLabel;
        private System.Windows.Forms.Label filesizeCaculate;
        private System.Windows.Forms.TextBox FileSizeValue;
        private System.Windows.Forms.ComboBox FileSizectrl;
        private System.Windows.Forms.Label FileSizeDesc;
        private System.Windows.Forms.Label MaxValueFlag;
        private System.Windows.Forms.Label MiniValue;
        private System.Windows.Forms.TextBox MaxValue;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label PercentFlag;
        private System.Windows.Forms.TextBox PercentValue;
        private System.Windows.Forms.TrackBar Scaler;
        private System.Windows.Forms.RadioButton BaseOnFixedSize;
        private System.Windows.Forms.RadioButton BaseOnFileSize;
        private System.Windows.Forms.RadioButton BaseImageSize;
        private System.Windows.Forms.RadioButton AddTime;
        private System.Windows.Forms.RadioButton NameWithIndex;
        private System.Windows.Forms.RadioButton MiddleInsert;
        private System.Windows.Forms.RadioButton PostName;
        private System.Windows.Forms.RadioButton PreName;
        private System.Windows.Forms.TextBox namevalue;
        private System.Windows.Forms.TextBox MiddleValue;
        private System.Windows.Forms.TextBox PostValue;
        private System.Windows.Forms.TextBox PreValue;
        private System.Windows.Forms.RadioButton UnchangeName;
        private System.Windows.Forms.TabPage WmPosTab;
        private System.Windows.Forms.GroupBox WaterMarkPosGroup;
        private System.Windows.Forms.Label wmlable;
        private System.Windows.Forms.TextBox yLocation;
        private System.Windows.Forms.TextBox xLocation;
        private System.Windows.Forms.Label YPercent;
        private System.Windows.Forms.Label xPercent;
        private System.Windows.Forms.GroupBox AlphaPicCtrl;
        private System.Windows.Forms.RadioButton TimeWMRadio;
        private System.Windows.Forms.RadioButton byOffset;
        private System.Windows.Forms.RadioButton byPercent;
    }
}
