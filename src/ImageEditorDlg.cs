/*
 * Collects batch image settings (target format, one scaling mode, watermark, rename rule, output
 * folder) and passes them to an xImgInterface object, which processes the files and reports back
 * by sending user-defined window messages to this form's handle. A run goes Okbt_Click →
 * DoImageModification, which either renames the listed files in place (CheckJustReNameFile) or
 * copies the control values into the m_* fields (StoreModifyProps) and queues one step per chosen
 * option on the worker. WndProc then handles each MSG_USER_* message: it renames finished outputs
 * by the current rule, records them in m_successMap and feeds text to the ProgressPanel.
 * ReadConfig restores the last saved settings at load, and StoreConfig saves them after a run has
 * been queued.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Collections;
using xImgInterface;
using ImageEditor.PropCategory;
using ImageEditor.Controls;
using ImageEditor.Config;
namespace ImageEditor
{
    public partial class ImageEditorDlg : Form
    {
        /// <summary>
        /// Window procedure that MainWndProc hands every message to through CallWindowProc once its
        /// own handling is done, including after an exception.
        /// </summary>
        System.IntPtr OldWndProc = System.IntPtr.Zero;
        private ImageEditor.PropCategory.utility.WndProc Wpr;
  /// <summary>
  /// Handles the same progress messages as WndProc, but in raw hWnd/msg/wParam/lParam form and with
  /// the pointer roles reversed: completion text is lParam's string then wParam's, and the file
  /// count comes from lParam, not wParam. It keeps no state of its own and only forwards to
  /// OldWndProc.
  /// </summary>
  private IntPtr MainWndProc(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            try
            {
                 // Logs only when wParam carries a pointer. PtrToString turns that pointer into
                 // text for the trace line.
                 if (wParam != IntPtr.Zero)
                     Trace.WriteLine("Message ID" + msg.ToString() + ImageEditor.PropCategory.utility.PtrToString(wParam));
                switch (msg)
                {

                    // With a non-zero wParam the progress line is lParam's text followed by
                    // wParam's. Otherwise it is only lParam's text, and it is written only when a
                    // progress panel exists.
                    case (int)UserIndentifyMessage.MSG_USER_PROCESSCOMPLETE:
                        if (wParam != IntPtr.Zero)
                        {
                            m_PgBar.FinishedOneStep(ImageEditor.PropCategory.utility.PtrToString(lParam) + ImageEditor.PropCategory.utility.PtrToString(wParam));
                        }
                        else
                        {
                            if (m_PgBar != null)
                                m_PgBar.FinishedOneStep(ImageEditor.PropCategory.utility.PtrToString(lParam));
                        }
                        break;
                    // The total number of files to process, read from lParam and given to the
                    // panel so it can tell when every step has finished.
                    case (int)UserIndentifyMessage.MSG_USER_FILELISTCOUNT:
                        if (m_PgBar != null)
                            m_PgBar.fileCount = (int)lParam;
                        break;
                    // Recognised so it is not treated as unknown, but it gets no handling beyond
                    // the forward below.
                    case (int)UserIndentifyMessage.MSG_USER_NEWBEGIN:
                        break;
                }
                return ImageEditor.PropCategory.utility.CallWindowProc(OldWndProc, hWnd, msg, wParam, lParam);

            }
            catch (Exception ec)
            {
                Trace.WriteLine("Picture implementation MainWndProc error:" + ec.Message);
                // The message still reaches the previous procedure, so an error while building
                // progress text never swallows a window message.
                return ImageEditor.PropCategory.utility.CallWindowProc(OldWndProc, hWnd, msg, wParam, lParam);
            }
        }

     #region 属性成员变量定义
        /// <summary>
        /// Font used by the text and file-time watermarks. It starts as the form's font, is
        /// replaced by the FontDialog choice, and is rebuilt at the saved size by ReadConfig.
        /// </summary>
        private Font m_wmFont = null;
        /// <summary>
        /// Colour of the text and time watermarks. It is shown as the back colour of the FtColor
        /// box and saved as an ARGB int.
        /// </summary>
        private Color m_wmFontColor = Color.Red;
        /// <summary>
        /// Target format for the run, set from the format radio buttons by StoreModifyProps.
        /// DEFALUT keeps each file's format, and DoImageModification then skips AddFormatConvert.
        /// </summary>
        private xImgInterface.FILE_TYPE m_selectedType = xImgInterface.FILE_TYPE.DEFALUT;
        /// <summary>
        /// Duplicate-free list handed to PushFileList. DoImageModification rebuilds it from the
        /// file panel on each run.
        /// </summary>
        private List<string> m_filList = null;
        /// <summary>
        /// Created on the first ShowProgressBar call, so it is null until the first run. That is
        /// why the message handlers test it before use in most branches.
        /// </summary>
        private ProgressPanel m_PgBar = null;
        /// <summary>
        /// Makes sure the form grows by the progress panel's height only the first time the panel
        /// is added.
        /// </summary>
        private bool m_bShowPg = false;
        /// <summary>
        /// The file list panel docked inside LogGroup. Its fileLists array decides whether OK has
        /// anything to do and what gets processed.
        /// </summary>
        private FileMngr m_fileMngr = null;
        /// <summary>
        /// Skinning engine attached to this form. ModifyImg_Click turns its all-form skinning off
        /// while the pixel editor is open.
        /// </summary>
        private Sunisoft.IrisSkin.SkinEngine Stpskin;
        /// <summary>
        /// Configuration reader/writer, created on first use by StoreConfig or ReadConfig.
        /// </summary>
        private XMLReaderWriter m_RdWter = null;
        /// <summary>
        /// Rename rule read by getFileName. GetChangeFileName_Info fills it from the radio buttons
        /// before any rename happens.
        /// </summary>
        private FILE_NAMETYPE m_FileNameType = FILE_NAMETYPE.NAME_UNCHANGED;
        /// <summary>
        /// Text the rename rule applies: a prefix, a suffix, an inserted piece, or the base name
        /// for numbered names.
        /// </summary>
        private string m_strChangeNameValue = string.Empty;
        /// <summary>
        /// Maps each completed output path (the LParam text) to the WParam text of its completion
        /// message. It is created on the first such message, and nothing in this class clears it,
        /// so entries build up across runs.
        /// </summary>
        private Hashtable m_successMap = null;
        /// <summary>
        /// At most one of the three scaling parameter objects is non-null after StoreModifyProps.
        /// The non-null one decides which scaling step DoImageModification queues.
        /// </summary>
        private CBaseOnFileSize m_fileSizeParam = null;
        private CBaseOnImageSize m_ImgSizeParam = null;
        private CBaseOnPercent m_percentParam = null;
        /// <summary>
        /// When true, outputs overwrite the sources and m_destPath is left as it was.
        /// </summary>
        private bool m_bCovered = false;
        /// <summary>
        /// Output folder. StoreModifyProps updates it only when overwrite is off, so with overwrite
        /// on it keeps its earlier value.
        /// </summary>
        private string m_destPath = null;
        /// <summary>
        /// Number that the NAME_SAME rule appends. It advances only after a rename succeeds and is
        /// not reset between runs here, so numbering carries on from the previous run.
        /// </summary>
        private int m_curIndex = 0;
        public enum BASEONTYPE : int
        {
            IMAGESIZE = 0,
            IMAGEPERCENT = 1,
            FILESIZE = 2,
            DEFAULT = 3,
        }

        /// <summary>
        /// Exposed through curScaleType. The run itself takes its scaling mode from the parameter
        /// objects, not from this value.
        /// </summary>
        private BASEONTYPE m_curScaleType = BASEONTYPE.DEFAULT;
        /// <summary>
        /// Bottom panel shown before any run. ShowProgressOrWeb swaps it for the progress panel.
        /// </summary>
        private WebInfo m_webInfo = null;
        #endregion
        /// <summary>
        /// About dialog, created on first use and shown again on later clicks.
        /// </summary>
        private Product abPd = null;

        /// <summary>
        /// InitProerties must come after InitializeComponent, because it reads and adds to
        /// designer-created controls such as TPCtrler and WaterMarkPosGroup.
        /// </summary>
        public ImageEditorDlg()
        {
            InitializeComponent();
            InitProerties();
        }

        /// <summary>
        /// Takes files from command-line arguments. With no arguments the dialog starts with an
        /// empty file list.
        /// </summary>
        public ImageEditorDlg(string[] args)
        {
            InitializeComponent();
            InitProerties();
            if (args.Length <= 0)
                return;
            // ConverArgsToFileList also fills m_filList as a side effect, so the panel and the
            // list start out in step.
            m_fileMngr.fileLists = ConverArgsToFileList(args);
        }
        /// <summary>
        /// Write-only: gives the panel a copy of the list as an array and keeps the list itself in
        /// m_filList. A null value throws at ToArray.
        /// </summary>
        public List<string> selectedFiles
        {
            set {
                m_fileMngr.fileLists = value.ToArray();
                m_filList = value;
            }
        }
        /// <summary>
        /// Hands the list on through selectedFiles.
        /// </summary>
        public void SetConvertorInfo(ref List<string> fileList,int iFileSize,int iWidth,int iHeight,bool bRestrict)
        {
            selectedFiles = fileList;
        }
        /// <summary>
        /// Null until the first completion message that carries an LParam.
        /// </summary>
        public Hashtable SuccessMap
        {
            get { return m_successMap; }
        }
        public string ChangedName
        {
            get { return m_strChangeNameValue; }
            set { m_strChangeNameValue = value; }
        }

        public FILE_NAMETYPE FileNameType
        {
            get { return m_FileNameType; }
            set { m_FileNameType = value; }
        }
        /// <summary>
        /// Builds a new base name (without extension) from the rule in m_FileNameType and the text
        /// in ChangedName. With name "photo" and text "_s": prefix gives "_sphoto", post gives
        /// "photo_s", middle inserts at Length/2 = 2 to give "ph_soto", and NAME_SAME with index 4
        /// gives "_s4", dropping the original name. If anything throws, the original name comes
        /// back.
        /// </summary>
        private string getFileName(string orgFileName,int index)
        {
            string strRet = orgFileName;
            try
            {
                switch (m_FileNameType)
                {
                    case FILE_NAMETYPE.NAME_PREFIX:
                        strRet = ChangedName + orgFileName;
                        break;
                    case FILE_NAMETYPE.NAME_POST:
                        strRet = orgFileName + ChangedName;
                        break;
                    case FILE_NAMETYPE.NAME_MIDDLE:
                        // Integer division puts the insertion point left of centre for odd
                        // lengths: 5 / 2 = 2.
                        strRet = orgFileName.Insert(orgFileName.Length / 2, ChangedName);
                        break;
                    case FILE_NAMETYPE.NAME_SAME:
                        // The index comes from the caller (m_curIndex), so distinct names depend
                        // on that counter advancing between calls.
                        strRet = ChangedName + index.ToString();
                        
                        break;
                    case FILE_NAMETYPE.NAME_UNCHANGED:

                        break;
                    default:break;
                }
            }
            catch (Exception ec)
            {
                Trace.WriteLine("getFileName error:" + ec.Message);
            }
            return strRet;
        }
        /// <summary>
        /// StoreModifyProps overwrites this from the radio buttons at the start of each run, so a
        /// value set from outside lasts only until the next OK.
        /// </summary>
        public xImgInterface.FILE_TYPE convert2Type
        {
            get { return m_selectedType; }
            set {
                m_selectedType = value;
            }
        }
        public BASEONTYPE curScaleType
        {
            get { return m_curScaleType; }
            set { m_curScaleType = value; }
        }
        /// <summary>
        /// This and the two properties below are reset by StoreModifyProps at each run, so values
        /// assigned through them are not what a later run uses.
        /// </summary>
        public CBaseOnFileSize fileSizeParam
        {
            get { return m_fileSizeParam; }
            set
            {
                m_fileSizeParam = value;
            }
        }

        public CBaseOnImageSize ImgSizeParam
        {
            get { return m_ImgSizeParam; }
            set
            {
                m_ImgSizeParam = value;
            }
        }
        public CBaseOnPercent percentParam
        {
            get { return m_percentParam; }
            set
            {
                m_percentParam = value;
            }
        }

        /// <summary>
        /// Also overwritten from converCheck on each run.
        /// </summary>
        public bool bConver
        {
            get { return m_bCovered; }
            set { m_bCovered = value; }
        }

        public string destPath
        {
            get { return m_destPath; }
            set {
                m_destPath = value;
            }
        }
        /// <summary>
        /// Sets defaults that ReadConfig may later override at load. The destination starts as a
        /// "Coverted" folder under the program's startup path.
        /// </summary>
        private void InitProerties()
        {
            DestPathValue.Text = Application.StartupPath + "\\Coverted";
            // PostPicCtrl is declared in the designer file but not created there, so it is built
            // here. Its geometry is 100×100 at (10,15) inside the position group, the same values
            // wmPropTabCtrl_SelectedIndexChanged restores.
            if (PostPicCtrl == null)
            {
                PostPicCtrl = new Controls.WMPosController();
                PostPicCtrl.Width = 100;
                PostPicCtrl.Height = 100;
                PostPicCtrl.Left = 10;
                PostPicCtrl.Top = 15;
                WaterMarkPosGroup.Controls.Add(PostPicCtrl);
            }
            // Every drag of the preview copies its X/Y into xLocation and yLocation, which
            // StoreConfig later parses.
            PostPicCtrl.WMPosChangedEvent += new WaterMarkPosChanged_handler(WaterMarkPosChanged_Event);
            // Starts the preview at the track bar's alpha (65 from the designer).
            PostPicCtrl.AlphaValue = TPCtrler.Value;
            m_wmFont = this.Font;
            FtColor.BackColor = m_wmFontColor;
            // Created once and docked to fill LogGroup, which has no other children.
            if (m_fileMngr == null)
            {
                m_fileMngr = new FileMngr();
                m_fileMngr.Dock = DockStyle.Fill;
           }
            // Checking this raises PreName_CheckedChanged, which hides every rename text box.
            UnchangeName.Checked = true;
            LogGroup.Controls.Add(m_fileMngr);
            // Skin file path comes from utility. Common dialogs are left unskinned.
            Stpskin = new Sunisoft.IrisSkin.SkinEngine(this);
            Stpskin.SkinFile = utility.GetSkinPath(null);
            Stpskin.SkinDialogs = false;
            // Fires UpdatePostionDesc. Checking TopLeftRadio clears the other four position boxes
            // through its handler.
            byPercent.Checked = true;
            TopLeftRadio.Checked = true;
        }
        /// <summary>
        /// Renames a file in place, keeping its folder and extension. VB's RenameFile takes a new
        /// name, not a path. For example, "C:\out\a.jpg" with prefix "s_" becomes "C:\out\s_a.jpg".
        /// It returns true when nothing needs renaming and false when the rename throws, for
        /// example because the target name already exists.
        /// </summary>
        private bool ChangeDestinationFileName(string strPath)
        {
            bool bRet = false;
            try
            {
                string strCurFileName = Path.GetFileNameWithoutExtension(strPath);
                string strNewFileName = getFileName(Path.GetFileNameWithoutExtension(strPath),m_curIndex);
                // The comparison ignores case, so NAME_UNCHANGED, an empty ChangedName, or a
                // case-only change ("A" to "a") returns early without renaming or advancing
                // m_curIndex.
                if (strCurFileName.Equals(strNewFileName, StringComparison.OrdinalIgnoreCase))
                    return true;
                Microsoft.VisualBasic.FileIO.FileSystem.RenameFile(strPath, strNewFileName + Path.GetExtension(strPath));
                Trace.WriteLine(strPath + "=====" + strNewFileName);
                // The counter moves only after a successful rename, so a failed rename does not
                // use up a number.
                m_curIndex++;
                bRet = true;
            }
            catch (Exception ec)
            {
                Trace.WriteLine("ChangeDestinationFileName error:" + ec.Message);
            }
            return bRet;
        }
        /// <summary>
        /// Receives the MSG_USER_* messages the worker sends to this.Handle (set in
        /// DoImageModification). Each message is passed on to base.WndProc afterwards, even if
        /// handling throws.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                switch (m.Msg)
                {
                    // A non-zero LParam carries the path of a finished output. It is renamed by
                    // the current rule, recorded in m_successMap under that path, and logged as
                    // WParam text followed by LParam text.
                    case (int)UserIndentifyMessage.MSG_USER_PROCESSCOMPLETE:
                        if (m.LParam != IntPtr.Zero)
                        {
                            // Renaming happens before the map is written, so the map key is the
                            // output path as the worker reported it, not the renamed one.
                            ChangeDestinationFileName(ImageEditor.PropCategory.utility.PtrToString(m.LParam));
                            if (m_successMap == null)
                                m_successMap = new Hashtable();
                            m_successMap[ImageEditor.PropCategory.utility.PtrToString(m.LParam)] = ImageEditor.PropCategory.utility.PtrToString(m.WParam);
                            m_PgBar.FinishedOneStep(ImageEditor.PropCategory.utility.PtrToString(m.WParam) + ImageEditor.PropCategory.utility.PtrToString(m.LParam));
                        }
                        else
                        {
                            // Without LParam only the WParam text is shown, and only once the
                            // panel exists.
                            if (m_PgBar != null)
                                m_PgBar.FinishedOneStep(ImageEditor.PropCategory.utility.PtrToString(m.WParam));
                        }
                        break;
                    case (int)UserIndentifyMessage.MSG_USER_FILELISTCOUNT:
                        if (m_PgBar != null)
                        {
                            // Here the count comes from WParam, unlike MainWndProc, which reads
                            // lParam.
                            m_PgBar.fileCount = (int)m.WParam;
                            Trace.WriteLine("zzzzzzz" + m_PgBar.fileCount.ToString());
                        }
                        break;
                    // History and start-info lines follow the completion pattern: WParam text,
                    // then LParam text when LParam is set, added to the panel.
                    case (int)UserIndentifyMessage.MSG_USER_HISTROY:
                        if (m.LParam != IntPtr.Zero)
                        {
                            m_PgBar.AddHistroyString(ImageEditor.PropCategory.utility.PtrToString(m.WParam) + ImageEditor.PropCategory.utility.PtrToString(m.LParam));
                        }
                        else
                        {
                            if (m_PgBar != null)
                                m_PgBar.AddHistroyString(ImageEditor.PropCategory.utility.PtrToString(m.WParam));
                        }
                        break;
                    case (int)UserIndentifyMessage.MSG_USER_STARTINFO:
                        if (m.LParam != IntPtr.Zero)
                        {
                            m_PgBar.AddStartString(ImageEditor.PropCategory.utility.PtrToString(m.WParam) + ImageEditor.PropCategory.utility.PtrToString(m.LParam));
                        }
                        else
                        {
                            if (m_PgBar != null)
                                m_PgBar.AddStartString(ImageEditor.PropCategory.utility.PtrToString(m.WParam));
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ec)
            {
                Trace.WriteLine("WndProc error:" + ec.Message);
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// Checked buttons get utility.g_SelectedColor and unchecked ones ControlText. Callers
        /// repaint a whole group at once because CheckedChanged fires on both the button that was
        /// cleared and the one that was set.
        /// </summary>
        private void ShowCheckedColor(RadioButton box)
        {
            try
            {
                if (box.Checked)
                {
                    box.ForeColor = utility.g_SelectedColor;
                }
                else
                {
                    box.ForeColor = SystemColors.ControlText;
                }
            }
            catch (Exception ec)
            {
                Trace.WriteLine("Show Checked box color error:" + ec.Message);
            }
        }
        /// <summary>
        /// Mirrors the slider into the percent box. That fires PercentValue_TextChanged, which
        /// clamps the value and writes it back.
        /// </summary>
        private void Scaler_ValueChanged(object sender, EventArgs e)
        {
            PercentValue.Text = Scaler.Value.ToString();
        }
        /// <summary>
        /// Makes the typed maximum the slider's upper bound. The value is lowered first when it
        /// exceeds the new maximum: at value 150, typing 120 gives value 120, maximum 120. Text
        /// that is not an int, such as an empty box, throws and is logged, leaving the slider as it
        /// was. Because this runs per keystroke, clearing the box and typing "300" passes through 3
        /// and 30, leaving the value at 3.
        /// </summary>
        private void MaxValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int max = Convert.ToInt32(MaxValue.Text);
                if (max < Scaler.Value)
                {
                    Scaler.Value = max;
                }
                Scaler.Maximum = max;
            }
            catch (Exception ec)
            {
                Trace.WriteLine("Mav value changed error:" + ec.Message);
            }
        }
        /// <summary>
        /// Shared KeyPress filter for the numeric boxes. It lets through digits, a single '.',
        /// Enter and Backspace, and swallows everything else. In "12." a second '.' is rejected.
        /// The boxes are later read with Convert.ToInt32, which does not accept a '.'.
        /// </summary>
        private void MaxValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' && e.KeyChar != '.') || (e.KeyChar > '9' && e.KeyChar != '.') || ((((TextBox)sender).Text.IndexOf('.') >= 0) && (e.KeyChar == '.')))  //如果不是数字键，则退出键盘响应
            {
                if (e.KeyChar != '\r' && e.KeyChar != 8)//其中e.KeyChar == '\b'是backspace事件
                {
                    e.Handled = true;
                }
            }   

        }
        /// <summary>
        /// Creates the panel once, docked to the bottom. It is added to the form only when not
        /// already present.
        /// </summary>
        private void ShowProgressBar()
        {
            try
            {
                if (m_PgBar == null)
                {
                    m_PgBar = new ProgressPanel();
                    m_PgBar.Dock = DockStyle.Bottom;
                }
                if (!this.Controls.Contains(m_PgBar))
                {
                    if (!m_bShowPg)
                    {
                        // The form grows by the panel's height once. Later re-adds rely on
                        // m_bShowPg and do not grow it again.
                        this.Height += (m_PgBar.Height);
                        m_bShowPg = true;
                    }
                    this.Controls.Add(m_PgBar);
                }
            }
            catch (Exception ec)
            {
                Trace.WriteLine("ShowProgressBar error:" + ec.Message);
            }
        }

        /// <summary>
        /// The order matters: refuse an empty list, refuse while an earlier run is unfinished,
        /// queue the run, switch to the progress panel, then set the result and save settings. When
        /// DoImageModification returns false (pure rename or unreadable input), the later steps are
        /// skipped and no configuration is saved.
        /// </summary>
        private void Okbt_Click(object sender, EventArgs e)
        {
            if (m_fileMngr.fileLists.Length <= 0)
            {
                MessageBox.Show(this, "亲!您当前还没有选择需要修改的图片,\r\n请选择后再执行修改操作!", "图片转换器", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The progress panel outlives a run, so this blocks a second OK until the panel
            // reports every step finished.
            if (m_PgBar != null && m_fileMngr != null && (!m_PgBar.CheckFinished()) && (m_fileMngr.fileLists.Length > 0))
            {
                MessageBox.Show(this, "当前转换还没结束", "图片转换器", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (DoImageModification() == false)
                return;
            ShowProgressOrWeb(true);
            DialogResult = DialogResult.OK;
            
            StoreConfig();
        }
        /// <summary>
        /// Appends without duplicates, using an exact, case-sensitive match and keeping first-seen
        /// order: ["a","b","a"] adds "a","b".
        /// </summary>
        private void AddArrayToList(string[] arrFiles)
        {
            if (m_filList == null)
                m_filList = new List<string>();
            foreach (string item in arrFiles)
            {
                if (!m_filList.Contains(item))
                    m_filList.Add(item);
            }
        }
        /// <summary>
        /// Takes the rename-only path when the format is Origin, scaling is off, there is no
        /// watermark and some rename rule is chosen. It then renames listed files in place, walking
        /// folders recursively, and returns true. In every other case it returns false without
        /// touching anything. If an exception escapes partway, false comes back and the caller goes
        /// on to the full run with the files renamed so far.
        /// </summary>
        private bool CheckJustReNameFile()
        {
            bool bRet = false;
            try
            {
                if (!Origin.Checked)
                    return bRet;
                if (!NoScaler.Checked)
                    return bRet;
                if (!NoWaterMark.Checked)
                    return bRet;
                if (UnchangeName.Checked)
                    return bRet;
                // The rule has to be read into the fields first, because ChangeDestinationFileName
                // → getFileName uses them.
                GetChangeFileName_Info(ref m_FileNameType, ref m_strChangeNameValue);
                foreach (string item in m_fileMngr.fileLists)
                {
                    // Entries with an extension are treated as files and others as folders, so a
                    // folder named "v1.2" would be treated as a file.
                    if (Path.HasExtension(item))
                        ChangeDestinationFileName(item);
                    else
                        ProcessPath(item);
                }
                bRet = true;
            }
            catch (Exception ec)
            {
                Trace.WriteLine("CheckJustReNameFile error:" + ec.Message);
            }
            return bRet;
        }
        /// <summary>
        /// Depth-first walk: the files of a folder are renamed first, then each subfolder.
        /// m_curIndex runs on across folders, so numbered names continue rather than restarting. A
        /// missing folder throws out to CheckJustReNameFile's catch.
        /// </summary>
        private void ProcessPath(string strPath)
        {
            string[] iFiles = Directory.GetFiles(strPath);
            foreach (string item in iFiles)
            {
                ChangeDestinationFileName(item);
            }
            string[] iFolders = Directory.GetDirectories(strPath);
            foreach (string item in iFolders)
            {
                ProcessPath(item);
            }
        }
        /// <summary>
        /// Packs position and mode into one code: ten-thousands give the position checked first in
        /// the order TopLeft, leftBt, Midle, TopRight, RightBt, and thousands give the mode (+1000
        /// percent, +2000 offset). TopRight with offset gives 40000 + 2000 = 42000. With no
        /// position box checked the base stays 10000.
        /// </summary>
        private int GetWMType()
        {
            int iRet = 10000;
            try
            {
                if (TopLeftRadio.Checked)
                {
                    iRet = 10000;
                }
                else if (leftBtRadio.Checked)
                {
                    iRet = 20000;
                }
                else if (MidleRadio.Checked)
                {
                    iRet = 30000;
                }
                else if (TopRightRadio.Checked)
                {
                    iRet = 40000;
                }
                else if (RightBtRadio.Checked)
                {
                    iRet = 50000;
                }
                if (byPercent.Checked)
                    iRet += 1000;
                else if (byOffset.Checked)
                    iRet += 2000;

            }
            catch (Exception ec)
            {
                Trace.WriteLine("GetWMType" + ec.Message);
            }
            return iRet;
        }
        /// <summary>
        /// Returns false after a pure rename, or when a box of the chosen mode can't be read, so
        /// Okbt_Click keeps the dialog open and does not save the settings. It returns true even when
        /// the list is empty and nothing was queued.
        /// </summary>
        private bool DoImageModification()
        {
            bool bRet = false;
            try
            {
                // A rename-only run ends here with a message and returns false, so Okbt_Click
                // neither shows progress nor saves settings.
                if (CheckJustReNameFile())
                {
                    MessageBox.Show(this, "重命名文件完成,请确认文件信息!", "批量重命名文件", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return bRet;
                }
                // Rebuilt from the file list panel for each run, so files no longer listed are left out.
                m_filList = null;
                AddArrayToList(m_fileMngr.fileLists);
                // An empty list skips all the work, yet bRet still becomes true below.
                if (m_filList != null&&m_filList.Count>0)
                {
                    // A box in the chosen mode that does not parse makes StoreModifyProps rethrow.
                    // The catch below then returns false and the dialog stays open.
                    StoreModifyProps();
                    xImgInterface.xImgInterface iObj = new xImgInterface.xImgInterface();
                    // Refreshed so WndProc renames each finished output by the rule now shown in
                    // the UI.
                    GetChangeFileName_Info(ref m_FileNameType, ref m_strChangeNameValue);
                    // The worker sends its progress messages to this handle, which is how WndProc
                    // receives them.
                    iObj.hWnd = this.Handle;
                    // The conversion step is queued only when a target format was chosen.
                    if (m_selectedType != xImgInterface.FILE_TYPE.DEFALUT)
                        iObj.AddFormatConvert();
                    // StoreModifyProps leaves at most one of these three non-null, so at most one
                    // scaling step is queued. With NoScaler checked none is.
                    if (m_fileSizeParam != null)
                        iObj.AddBasedOnFileSize(m_fileSizeParam.FileSize);
                    if (m_ImgSizeParam != null)
                        iObj.AddBasedOnImgSize(m_ImgSizeParam.width, m_ImgSizeParam.height, ConstraitcheckBox.Checked);
                   
                    if (m_percentParam != null)
                        iObj.AddBasedOnPercent(m_percentParam.Percent);
                    // Each watermark branch calls PushFileList once with the same list, format,
                    // destination and overwrite flag. Only the image-path and text arguments
                    // differ.
                    if (ImageWaterMark.Checked)
                    {
                        iObj.PushFileList(m_selectedType, m_filList, m_destPath, m_bCovered, false, ImgPathCtrl.Text, string.Empty);
                        // An empty image path still pushes the files, but no image watermark step
                        // is added.
                        if (ImgPathCtrl.Text != null && ImgPathCtrl.Text != string.Empty)
                        {
                            iObj.AddBasedOnImageWM(ImgPathCtrl.Text,
                                                   PostPicCtrl.iLeft,
                                                   PostPicCtrl.iTop,
                                                   PostPicCtrl.AlphaValue,
                                                   GetWMType());
                        }
                    }
                    else if (TextWaterMark.Checked)
                    {
                        iObj.PushFileList(m_selectedType, m_filList, m_destPath, m_bCovered, false, string.Empty, TextWaterMarkValue.Text);
                        // Likewise, empty watermark text adds no string watermark step.
                        if (TextWaterMarkValue.Text != string.Empty)
                        {
                            iObj.AddBasedOnStringWM(TextWaterMarkValue.Text,
                                                    PostPicCtrl.iLeft,
                                                    PostPicCtrl.iTop,
                                                    PostPicCtrl.AlphaValue,
                                                    m_wmFont,
                                                    m_wmFontColor, GetWMType());
                        }
                    }
                    else if (TimeWMRadio.Checked)
                    {
                        // The file-time option sends the fixed string "=+=" as the text in both
                        // calls, whatever the text box holds.
                        iObj.PushFileList(m_selectedType, m_filList, m_destPath, m_bCovered, false, string.Empty, "=+=");
                        iObj.AddBasedOnStringWM("=+=",
                                                PostPicCtrl.iLeft,
                                                PostPicCtrl.iTop,
                                                PostPicCtrl.AlphaValue,
                                                m_wmFont,
                                                m_wmFontColor, GetWMType());

                    }
                    else
                        iObj.PushFileList(m_selectedType, m_filList, m_destPath, m_bCovered, false, string.Empty, string.Empty);
                    // Starts processing. Results come back asynchronously as window messages, not
                    // as a return value.
                    iObj.DoImageModification();
                }
                bRet = true;

            }
            catch (Exception ec)
            {
                Trace.WriteLine("Implement image modification error:" + ec.Message);
            }
            return bRet;
        }
        /// <summary>
        /// The getter returns the first checked box in the order TopLeft, TopRight, leftBt,
        /// RightBt, Midle, and falls back to TOP_LEFT when none is checked. The setter only checks
        /// the matching box, and that box's CheckedChanged clears the others. A value matching none
        /// changes nothing.
        /// </summary>
        private ImageEditor.Config.WaterMarkPOSType WM_PosType
        {
            get
            {
                if (TopLeftRadio.Checked)
                {
                    return Config.WaterMarkPOSType.TOP_LEFT;
                }
                else if (TopRightRadio.Checked)
                {
                    return Config.WaterMarkPOSType.TOP_RIGHT;
                }
                else if (leftBtRadio.Checked)
                {
                    return Config.WaterMarkPOSType.LEFT_BOTTOM;
                }
                else if (RightBtRadio.Checked)
                {
                    return Config.WaterMarkPOSType.RIGHT_BOTTOM;
                }
                else if (MidleRadio.Checked)
                {
                    return Config.WaterMarkPOSType.CENTER;
                }
                return Config.WaterMarkPOSType.TOP_LEFT;
            }
            set
            {
                if (value == ImageEditor.Config.WaterMarkPOSType.TOP_LEFT)
                    TopLeftRadio.Checked = true;
                if (value == ImageEditor.Config.WaterMarkPOSType.TOP_RIGHT)
                    TopRightRadio.Checked = true;
                if (value == ImageEditor.Config.WaterMarkPOSType.CENTER)
                    MidleRadio.Checked = true;
                if (value == ImageEditor.Config.WaterMarkPOSType.LEFT_BOTTOM)
                    leftBtRadio.Checked = true;
                if (value == ImageEditor.Config.WaterMarkPOSType.RIGHT_BOTTOM)
                    RightBtRadio.Checked = true;
            }
        }

        /// <summary>
        /// Writes per-axis codes through the ref parameters: TopLeft (101,101), TopRight (101,102),
        /// leftBt x 102 / y 101, RightBt (102,102), Midle (103,103). When no box is checked the
        /// inputs are left as they were. The returned flag is false in every branch.
        /// </summary>
        private bool getPercent(ref int xPos, ref int yPos)
        {
            bool bRet = false;
            if (TopLeftRadio.Checked)
            {
                xPos = 101;
                yPos = 101;
            }
            else if (TopRightRadio.Checked)
            {
                xPos = 101;
                yPos = 102;
            }
            else if (leftBtRadio.Checked)
            {
                yPos = 101;
                xPos = 102;
            }
            else if (RightBtRadio.Checked)
            {
                xPos = 102;
                yPos = 102;
            }
            else if (MidleRadio.Checked)
            {
                xPos = 103;
                yPos = 103;
            }
            return bRet;
        }
        /// <summary>
        /// Acts only while a run is unfinished and the list is non-empty. Otherwise the click does
        /// nothing. After Yes, the close handler is removed so DisposeAllValues can close without
        /// asking again.
        /// </summary>
        private void Cancelbt_Click(object sender, EventArgs e)
        {       
            if (m_PgBar != null && m_fileMngr != null && (!m_PgBar.CheckFinished()) && (m_fileMngr.fileLists.Length > 0))
            {
                if (MessageBox.Show(this, "正在进行图片转换，是否要结束当前的转换", "图片转换器", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                // Already confirmed, so closing does not ask again.
                this.FormClosing -= ImageEditorDlg_FormClosing;
                DisposeAllValues();
                }
            }
        }
        /// <summary>
        /// Close first raises the closing events. Dispose then releases the form and its controls.
        /// </summary>
        private void DisposeAllValues()
        {
            Close();
            base.Dispose();
        }
        /// <summary>
        /// Enables or disables the percent-scaling controls as a block.
        /// </summary>
        private void EnalbeDisableBaseScalerItem(bool bEnable)
        {
            MiniValue.Enabled = bEnable;
            MaxValue.Enabled = bEnable;
            MaxValueFlag.Enabled = bEnable;
            Scaler.Enabled = bEnable;
            PercentFlag.Enabled = bEnable;
            PercentValue.Enabled = bEnable;
        }

        /// <summary>
        /// All four scaling radio buttons go through UpDateControlStatus, so every enable state is
        /// worked out from scratch each time.
        /// </summary>
        private void BaseImageSize_CheckedChanged(object sender, EventArgs e)
        {
            UpDateControlStatus();

        }

        /// <summary>
        /// Clamps typed text to the slider range by writing the clamped text back. That raises this
        /// handler again, and the in-range branch then moves the slider. With maximum 200, typing
        /// 250 becomes "200", and the second pass sets Scaler.Value to 200. Text that is not a
        /// number is logged and left as typed.
        /// </summary>
        private void PercentValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int percent = Convert.ToInt32(PercentValue.Text);
                if (percent > Scaler.Maximum)
                {
                    percent = Scaler.Maximum;

                }
                else if (percent < Scaler.Minimum)
                {
                    percent = Scaler.Minimum;
                }
                else
                {
                    Scaler.Value = percent;
                }

                PercentValue.Text = percent.ToString();
            }
            catch (Exception ec)
            {
                Trace.WriteLine("Percent value changed error:" + ec.Message);
            }
        }
        /// <summary>
        /// Enables or disables the file-size limit controls as a block.
        /// </summary>
        private void EnableFileSizeOption(bool bEnable)
        {
            filesizeCaculate.Enabled = bEnable;
            FileSizectrl.Enabled = bEnable;
            FileSizeDesc.Enabled = bEnable;
            FileSizeValue.Enabled = bEnable;

        }
        private void BaseOnFileSize_CheckedChanged(object sender, EventArgs e)
        {
            UpDateControlStatus();
        }
        /// <summary>
        /// Enables or disables the fixed width/height controls, the aspect-ratio box and its link
        /// icon as a block.
        /// </summary>
        private void EnableFileSizeFixed(bool bEnable)
        {
            widthLabel.Enabled = bEnable;
            ConstraitcheckBox.Enabled = bEnable;
            RestricBt.Enabled = bEnable;
            //约束比例
            SizeW.Enabled = bEnable;
            SizeFlag.Enabled = bEnable;

            HeightDesc.Enabled = bEnable;
            SizeValueH.Enabled = bEnable;
            SizeFlagH.Enabled = bEnable;
        }
        private void BaseOnFixedSize_CheckedChanged(object sender, EventArgs e)
        {
            UpDateControlStatus();
        }
        /// <summary>
        /// NoScaler checked leaves all three option blocks disabled, because each block follows
        /// only its own radio button.
        /// </summary>
        private void NoScaler_CheckedChanged(object sender, EventArgs e)
        {
            UpDateControlStatus();
        }
        private void EnablePathSetting(bool bCheck)
        {
            DestPathValue.Enabled = bCheck;
            OpenPathBt.Enabled = bCheck;
        }
        /// <summary>
        /// The designer wires this to Click, not CheckedChanged, so setting converCheck.Checked in
        /// code does not update the path controls.
        /// </summary>
        private void converCheck_CheckedChanged(object sender, EventArgs e)
        {
            EnablePathSetting(!converCheck.Checked);
        }

        /// <summary>
        /// An empty or null result from the folder dialog keeps the existing path.
        /// </summary>
        private void OpenPathBt_Click(object sender, EventArgs e)
        {
            string strPath = utility.GetPathByDialog(this);
            if (strPath != null && strPath != string.Empty)
            {
                DestPathValue.Text = strPath;
            }
        }
        /// <summary>
        /// Exact text match on the editable combo: "&lt;" gives LOWER, "&lt;=" gives LOWEREQUAL,
        /// and anything else, including " &lt;=" with a space, gives EQUAL.
        /// </summary>
        private constrait getConstrait(string value)
        {
            if (value.Equals("<"))
                return constrait.LOWER;
            else if (value.Equals("<="))
                return constrait.LOWEREQUAL;
            return constrait.EQUAL;
        }
        /// <summary>
        /// Parses width and height. Text that is not an int throws out through StoreModifyProps.
        /// </summary>
        private void StoreImageSizeParam()
        {
            if (m_ImgSizeParam == null)
            {
                m_ImgSizeParam = new CBaseOnImageSize();             
            }
            m_ImgSizeParam.width = System.Convert.ToInt32(SizeW.Text);
            m_ImgSizeParam.height = System.Convert.ToInt32(SizeValueH.Text);
        }
        /// <summary>
        /// Stores both the comparison from the combo and the size in KB. Unreadable size text
        /// throws out through StoreModifyProps.
        /// </summary>
        private void StoreFileSizeParam()
        {
            if (m_fileSizeParam == null)
            {
                 m_fileSizeParam = new CBaseOnFileSize();
                 
            }
            m_fileSizeParam.curConstrait = getConstrait(FileSizectrl.Text);
            m_fileSizeParam.FileSize = System.Convert.ToInt32(FileSizeValue.Text);
        }
        /// <summary>
        /// Goes through the percentParam property, which writes the same field as m_percentParam.
        /// </summary>
        private void StroePercentParam()
        {
            if (percentParam == null)
            {
                percentParam = new CBaseOnPercent();
            }
            percentParam.Percent = System.Convert.ToInt32(PercentValue.Text);
        }
        /// <summary>
        /// Repaints the four scaling radio buttons, then enables only the controls of the checked
        /// mode.
        /// </summary>
        private void UpDateControlStatus()
        {
            try
            {
                ShowCheckedColor(NoScaler);
                ShowCheckedColor(BaseImageSize);
                ShowCheckedColor(BaseOnFixedSize);
                ShowCheckedColor(BaseOnFileSize);
                EnalbeDisableBaseScalerItem(BaseImageSize.Checked);
                EnableFileSizeFixed(BaseOnFixedSize.Checked);
                EnableFileSizeOption(BaseOnFileSize.Checked);
            }
            catch (Exception ec)
            {
                Trace.WriteLine("UpDateControlStatus error:" + ec.Message);
            }
        }
        /// <summary>
        /// Copies the UI into the fields DoImageModification reads. The format is the first checked
        /// box in the order PNG, TIF, BMP, ICO, JPG, GIF, and Origin (or nothing checked) gives
        /// DEFALUT.
        /// </summary>
        private void StoreModifyProps()
        {
            try
            {

                if (rPNG.Checked)
                {
                    m_selectedType = xImgInterface.FILE_TYPE.PNG;
                }
                else if (rTIF.Checked)
                {
                    m_selectedType = xImgInterface.FILE_TYPE.TIF;
                }
                else if (rBMP.Checked)
                {
                    m_selectedType = xImgInterface.FILE_TYPE.BMP;
                }
                else if (rICO.Checked)
                {
                    m_selectedType = xImgInterface.FILE_TYPE.ICO;
                }
                else if (rJPG.Checked)
                {
                    m_selectedType = xImgInterface.FILE_TYPE.JPEG;
                }
                else if (rGIF.Checked)
                {
                    m_selectedType = xImgInterface.FILE_TYPE.GIF;
                }
                else
                {
                    m_selectedType = xImgInterface.FILE_TYPE.DEFALUT;
                }
                // Only the parameter object of the checked mode is filled here; the others are
                // dropped, so a mode used in an earlier run is not applied again.
                m_fileSizeParam = null;
                m_ImgSizeParam = null;
                m_percentParam = null;
                if (BaseImageSize.Checked)
                {
                    StroePercentParam();
                }
                else if (BaseOnFileSize.Checked)
                {
                    StoreFileSizeParam();
                }
                else if (BaseOnFixedSize.Checked)
                {
                    StoreImageSizeParam();
                }
                // With overwrite off, the destination comes from the text box. With it on,
                // m_destPath keeps whatever it held before.
                m_bCovered = converCheck.Checked;
                if (!m_bCovered)
                    m_destPath = DestPathValue.Text;
            }
            catch (Exception ec)
            {
                Trace.WriteLine("StoreModifyProps error:" + ec.Message);
                // Rethrown so DoImageModification's catch reports the run as not started.
                throw;
            }
        }

        /// <summary>
        /// Rejoins the arguments with single spaces to undo the shell's splitting on spaces, then
        /// splits on "||". ["C:\My","Pics\a.jpg||C:\b.png"] becomes "C:\My Pics\a.jpg" and
        /// "C:\b.png". Runs of several spaces come back as one, and a trailing "||" leaves an empty
        /// entry. The returned array keeps duplicates, while m_filList is filled without them.
        /// </summary>
        private string[] ConverArgsToFileList(string[] args)
        {
            string[] files = new string[0];
            try
            {
                if (args.Length > 0)
                {
                    string strArgs = args[0];
                    for (int i = 1; i < args.Length; i++)
                    {
                        strArgs = strArgs + " " + args[i];
                    }
                    files = strArgs.Split(new string[] { "||" }, StringSplitOptions.None);
                    foreach (var item in files)
                    {
                        if (m_filList == null)
                            m_filList = new List<string>();
                        if (!m_filList.Contains(item))
                            m_filList.Add(item);
                    }
                }
                return files;
            }
            catch (Exception ec)
            {
                Trace.WriteLine("ConverArgsToFileList error" + ec.Message);
            }

            return files;
        }

        private void ImageWaterMark_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSelectedWaterMark();
        }

        private void TextWaterMark_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSelectedWaterMark();
        }
        /// <summary>
        /// Shows the path, font and colour controls that belong to the chosen watermark kind. The
        /// font and colour buttons sit beside the text box for text watermarks: the box at (3,50)
        /// with width 173 puts the font button at x 178 and the colour box at 178+40+2 = 220. For
        /// the time watermark they sit under its radio button: (15,103) plus height 16 plus 2 gives
        /// y 121.
        /// </summary>
        private void UpdateSelectedWaterMark()
        {
            try
            {
                ShowCheckedColor(ImageWaterMark);
                ShowCheckedColor(TextWaterMark);
                ShowCheckedColor(NoWaterMark);
                // Transparency tab, position group and slider are disabled only for the
                // no-watermark option.
                WmPropTab.Enabled = !NoWaterMark.Checked;
                ImgPathCtrl.Visible = ImageWaterMark.Checked;
                OpenWaterMarkBt.Visible = ImageWaterMark.Checked;
                ModifyImg.Visible = ImageWaterMark.Checked;
                TextWaterMarkValue.Visible = TextWaterMark.Checked;
                txWMFont.Visible = TextWaterMark.Checked|TimeWMRadio.Checked;
                FtColor.Visible = TextWaterMark.Checked|TimeWMRadio.Checked;
                if (TextWaterMark.Checked)
                {
                    txWMFont.Location = new System.Drawing.Point(TextWaterMarkValue.Location.X + TextWaterMarkValue.Width + 2, TextWaterMarkValue.Location.Y);
                    FtColor.Location = new System.Drawing.Point(txWMFont.Location.X + txWMFont.Width + 2, txWMFont.Location.Y);
                }
                else if (TimeWMRadio.Checked)
                {
                    txWMFont.Location = new System.Drawing.Point(TimeWMRadio.Location.X, TimeWMRadio.Location.Y + TimeWMRadio.Height + 2);
                    FtColor.Location = new System.Drawing.Point(txWMFont.Location.X + txWMFont.Width + 2, TimeWMRadio.Location.Y + TimeWMRadio.Height+2);
                }
                WaterMarkPosGroup.Enabled = !NoWaterMark.Checked;
                TPCtrler.Enabled = !NoWaterMark.Checked;
                TPPercent.Enabled = !NoWaterMark.Checked;
            }
            catch (Exception ec)
            {
                Trace.WriteLine("UpdateSelectedWaterMark error:" + ec.Message);
            }
        }

        private void OpenWaterMarkBt_Click(object sender, EventArgs e)
        {
            try
            {
                // The returned name replaces the path text directly.
                ImgPathCtrl.Text = utility.OpenDialogFileName(this);
            }
            catch (Exception ec)
            {
                Trace.WriteLine("OpenWaterMarkBt_Click error:" + ec.Message);
            }
        }

        /// <summary>
        /// The dialog opens on the current watermark font, and Cancel keeps it.
        /// </summary>
        private void txWMFont_Click(object sender, EventArgs e)
        {
            try
            {
                FontDialog dlg = new FontDialog();
                dlg.Font = m_wmFont;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    m_wmFont = dlg.Font;
                }
                dlg.Dispose();
            }
            catch (Exception ec)
            {
                Trace.WriteLine("txWMFont_Click error:" + ec.Message);
            }
        }


        /// <summary>
        /// Mirrors the preview control's position into the X/Y boxes, which StoreConfig saves.
        /// </summary>
        public void WaterMarkPosChanged_Event(object sender, ImageEditor.Controls.WaterMarkPosArgs e)
        {
            try
            {
                xLocation.Text = e.X.ToString();
                yLocation.Text = e.Y.ToString();
            }
            catch (Exception ec)
            {
                Trace.WriteLine("WaterMarkPosChanged_handler error:" + ec.Message);
            }
        }


        /// <summary>
        /// Slider range is 0–100. The value goes to the label box and to the preview's alpha, which
        /// DoImageModification passes as the watermark alpha.
        /// </summary>
        private void TPCtrler_ValueChanged(object sender, EventArgs e)
        {
            AlphaValue.Text = TPCtrler.Value.ToString();
            PostPicCtrl.AlphaValue = TPCtrler.Value;
        }
        /// <summary>
        /// The caption help button opens the help/about menu at the mouse position.
        /// </summary>
        private void ImageEditorDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            try {
                if (HelpContextMenu != null) { HelpContextMenu.Show(Cursor.Position); }
            }catch (Exception ec) { Trace.WriteLine("ImageEditorDlg_HelpButtonClicked error" + ec.Message); }
        }



        /// <summary>
        /// The colour swatch is a read-only text box, so its caret is hidden after the dialog
        /// closes.
        /// </summary>
        private void FtColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = m_wmFontColor;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_wmFontColor = dlg.Color;
                FtColor.BackColor = m_wmFontColor;
            }
            dlg.Dispose();
            utility.HideCaret(FtColor.Handle);
        }
        private void FileListCtrl_MouseCaptureChanged(object sender, EventArgs e)
        {
            
        }
        
        /// <summary>
        /// The link icon is shown only while the aspect-ratio box is checked.
        /// </summary>
        private void ConstraitcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            RestricBt.Visible = ConstraitcheckBox.Checked;
        }
        /// <summary>
        /// Repaints every format radio button, because CheckedChanged fires on both the old and the
        /// new choice.
        /// </summary>
        private void updateTypeGroup()
        {
            ShowCheckedColor(rBMP);
            ShowCheckedColor(rPNG);
            ShowCheckedColor(rJPG);
            ShowCheckedColor(rICO);
            ShowCheckedColor(rTIF);
            ShowCheckedColor(rGIF);
            ShowCheckedColor(Origin);
        }

        private void ExtType_Click(object sender, EventArgs e)
        {
            updateTypeGroup();
        }

        /// <summary>
        /// Sets defaults first so ReadConfig, called last, can override them with saved values.
        /// Checking BaseOnFileSize here replaces the designer's BaseOnFixedSize choice.
        /// ShowProgressOrWeb(false) adds the 130-pixel info panel and grows the form by that
        /// amount.
        /// </summary>
        private void ImageEditorDlg_Load(object sender, EventArgs e)
        {
                Origin.Checked = true;
                NoWaterMark.Checked = true;
                BaseOnFileSize.Checked = true;
                ConstraitcheckBox.Checked = true;
                UpdateFileNameSetingInfo();
                EnableFileSizeOption(BaseOnFileSize.Checked);
                EnableFileSizeFixed(BaseOnFixedSize.Checked);
                EnablePathSetting(!converCheck.Checked);
                ShowProgressOrWeb(false);
                ReadConfig();

        }
        /// <summary>
        /// Saves the current UI as one ConfigData record. Any numeric box that does not parse
        /// throws, and the whole save is skipped and logged. MethodType is set only for file-size
        /// and percent scaling, so the other two modes keep ConfigData's own default. Font colour
        /// and size are saved only for the text and file-time watermarks.
        /// </summary>
        private void StoreConfig()
        {
            try
            {
                if (m_RdWter == null)
                {
                    m_RdWter = new XMLReaderWriter(null);
                }
                ConfigData root = new ConfigData();
                if (root != null)
                {
                    if (rBMP.Checked)
                        root.FileType = FILE_TYPE.BMP;
                    if (rGIF.Checked)
                        root.FileType = FILE_TYPE.GIF;
                    if (rICO.Checked)
                        root.FileType = FILE_TYPE.ICO;
                    if (rJPG.Checked)
                        root.FileType = FILE_TYPE.JPEG;
                    if (rPNG.Checked)
                        root.FileType = FILE_TYPE.PNG;
                    if (rTIF.Checked)
                        root.FileType = FILE_TYPE.TIF;
                    if (Origin.Checked)
                        root.FileType = FILE_TYPE.DEFALUT;
                    if (BaseOnFileSize.Checked)
                        root.MethodType = IMG_METOD_TYPE.SIZE_RESTRICT;
                    if (BaseImageSize.Checked)
                        root.MethodType = IMG_METOD_TYPE.SIZE_SCALE;
                    root.MAXVALUE = Convert.ToInt32(MaxValue.Text);
                    root.Percent = Scaler.Value ;
                    root.FileSize = Convert.ToInt32(FileSizeValue.Text);
                    root.ImageWidth = Convert.ToInt32(SizeW.Text);
                    root.ImageHeight = Convert.ToInt32(SizeValueH.Text);
                    if (NoWaterMark.Checked)
                        root.WMType = WaterMarkType.DEFAULT;
                    if (ImageWaterMark.Checked)
                        root.WMType = WaterMarkType.PATH;
                    if (TextWaterMark.Checked)
                    {
                        root.WMType = WaterMarkType.STRING;
                        root.FontColor = m_wmFontColor.ToArgb();
                        // The float point size is truncated, so 10.5 is stored as 10.
                        root.iFontSize = (int)m_wmFont.Size;
                    }
                    if (TimeWMRadio.Checked)
                    {
                        root.WMType = WaterMarkType.FILE_TIME;
                        root.FontColor = m_wmFontColor.ToArgb();
                        root.iFontSize = (int)m_wmFont.Size;
                    }
                    root.PosType = WM_PosType;
                    root.WMString = TextWaterMarkValue.Text;
                    root.WMPath = ImgPathCtrl.Text;
                    root.PosX = Convert.ToInt32(xLocation.Text);
                    root.PosY = Convert.ToInt32(yLocation.Text);
                    root.TRANSPARENT = TPCtrler.Value;
                    root.SavePath = DestPathValue.Text;
                    m_RdWter.UpdateAlbum(null, root, null, null, null);
                }
            }
            catch (Exception ec)
            {
                Trace.WriteLine("Store Histroy config from the file error:" + ec.Message);
            }
        }
        /// <summary>
        /// Pushes saved values back into the controls. Each checked radio button fires its handler,
        /// so colours and enable states follow. An exception at any step, such as a saved value
        /// outside a slider's range, skips every assignment after it.
        /// </summary>
        private void ReadConfig()
        {
            try
            {
                if (m_RdWter == null)
                {
                    m_RdWter = new XMLReaderWriter(null);
                }
                ConfigData root = null;
                if (m_RdWter.ReadAllInfo(null, ref root))
                {
                    if (root != null)
                    {
                        switch (root.FileType)
                        {
                            case FILE_TYPE.BMP:
                                rBMP.Checked = true;
                                break;
                            case FILE_TYPE.GIF:
                                rGIF.Checked = true;
                                break;
                            case FILE_TYPE.ICO:
                                rICO.Checked = true;
                                break;
                            case FILE_TYPE.JPEG:
                                rJPG.Checked = true;
                                break;
                            case FILE_TYPE.PNG:
                                rPNG.Checked = true;
                                break;
                            case FILE_TYPE.TIF:
                                rTIF.Checked = true;
                                break;
                            case FILE_TYPE.DEFALUT:
                                Origin.Checked = true;
                                break;
                            default:break;

                        }
                        switch (root.MethodType)
                        {
                            case IMG_METOD_TYPE.SIZE_RESTRICT:
                                BaseOnFileSize.Checked = true;
                                break;
                            case IMG_METOD_TYPE.SIZE_SCALE:
                                BaseImageSize.Checked = true;
                                break;
                            case IMG_METOD_TYPE.DEFAULT:
                                NoScaler.Checked = true;
                                break;
                        }
                        // The maximum is restored before the percent, because MaxValue_TextChanged
                        // resets Scaler.Maximum, and a saved percent above 200 would otherwise be
                        // out of range.
                        MaxValue.Text = root.MAXVALUE.ToString();
                        Scaler.Value = root.Percent;
                        FileSizeValue.Text = root.FileSize.ToString();
                        SizeW.Text = root.ImageWidth.ToString();
                        SizeValueH.Text = root.ImageHeight.ToString();
                        WM_PosType = root.PosType;
                        switch (root.WMType)
                        {
                            case WaterMarkType.DEFAULT:
                                NoWaterMark.Checked = true;
                                break;
                            case WaterMarkType.PATH:
                                ImageWaterMark.Checked = true;
                                break;
                            case WaterMarkType.STRING:
                                TextWaterMark.Checked = true;
                                // An ARGB of 0 is read as no saved colour, so the current colour
                                // is kept.
                                if (root.FontColor != 0)
                                    m_wmFontColor = System.Drawing.Color.FromArgb(root.FontColor);
                                // The font keeps the current family. Only the size comes from the
                                // file, in points.
                                if (root.iFontSize > 0)
                                    m_wmFont = new System.Drawing.Font(m_wmFont.FontFamily,root.iFontSize);
                                break;
                            case WaterMarkType.FILE_TIME:
                                TimeWMRadio.Checked = true;
                                if (root.FontColor != 0)
                                    m_wmFontColor = System.Drawing.Color.FromArgb(root.FontColor);
                                if (root.iFontSize > 0)
                                    m_wmFont = new System.Drawing.Font(m_wmFont.FontFamily, root.iFontSize);
                                break;
                            default: break;
                        }
                        FtColor.BackColor = m_wmFontColor;
                        TextWaterMarkValue.Text = root.WMString;
                        ImgPathCtrl.Text = root.WMPath;
                        xLocation.Text = root.PosX.ToString();
                        yLocation.Text = root.PosY.ToString();
                        // Moves the preview marker to the saved position as well as filling the
                        // boxes.
                        PostPicCtrl.iLeft = root.PosX;
                        PostPicCtrl.iTop = root.PosY;
                        // Setting the slider also updates the preview alpha through
                        // TPCtrler_ValueChanged.
                        TPCtrler.Value = root.TRANSPARENT;
                        DestPathValue.Text = root.SavePath;

                    }
                }
            }
            catch (Exception ec) { Trace.WriteLine("Read Histroy config from the file error:" + ec.Message); }
        }

        /// <summary>
        /// true removes the info panel (shrinking the form) and shows the progress panel. false
        /// builds a new 130-pixel info panel, grows the form, and removes the progress panel if
        /// present, shrinking by its height.
        /// </summary>
        private void ShowProgressOrWeb(bool bProgress)
        {
            if (bProgress)
            {
                if (m_webInfo != null && this.Controls.Contains(m_webInfo))
                {
                    this.Height -= m_webInfo.Height;
                    this.Controls.Remove(m_webInfo);
                }
                ShowProgressBar();
                return;
            }
            m_webInfo = new WebInfo();
            m_webInfo.Dock = DockStyle.Bottom;
            m_webInfo.Height = 130;
            this.Height += m_webInfo.Height;
            if (m_PgBar != null && this.Controls.Contains(m_PgBar))
            {
                this.Controls.Remove(m_PgBar);
                this.Height -= m_PgBar.Height;
            }
            this.Controls.Add(m_webInfo);
        }

        /// <summary>
        /// Asks for confirmation only while a run is unfinished and the list is non-empty. No
        /// cancels the close.
        /// </summary>
        private void ImageEditorDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_PgBar != null && m_fileMngr != null && (!m_PgBar.CheckFinished()) && (m_fileMngr.fileLists.Length > 0))
            {
                if (MessageBox.Show(this, "正在进行图片转换，是否要结束当前的转换", "图片转换器", MessageBoxButtons.YesNo) == DialogResult.No)
                e.Cancel = true;
            }
        }

        private void OpenModule_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The same About instance is shown modally each time.
        /// </summary>
        private void AboutItem_Click(object sender, EventArgs e)
        {
            if (abPd == null)
            {
                abPd = new Product();
            }
            abPd.ShowDialog(this);
        }

        /// <summary>
        /// Keeps the read-only colour swatch from showing a text caret when clicked.
        /// </summary>
        private void FtColor_MouseDown(object sender, MouseEventArgs e)
        {
            utility.HideCaret(FtColor.Handle);
        }

        /// <summary>
        /// Runs the pixel editor on the watermark image only when the image option is active (path
        /// box visible) and the path is rooted, so a relative path is ignored. Skinning of all
        /// forms is off while the editor is open, and is restored after the catch even when the
        /// editor throws. A new file from the editor replaces the path.
        /// </summary>
        private void ModifyImg_Click(object sender, EventArgs e)
        {
            Stpskin.SkinAllForm = false;
            try
            {
                if (ImgPathCtrl.Visible)
                {
                    string iPath = ImgPathCtrl.Text;
                    if (iPath != null && iPath != string.Empty && Path.IsPathRooted(iPath))
                    {
                        ImgParser.PictureEditor editor = new ImgParser.PictureEditor();
                        string strNewFile = null;
                        editor.ShowPixelEditor(iPath, ref strNewFile);
                        if (strNewFile != null && strNewFile != string.Empty)
                        {
                            ImgPathCtrl.Text = strNewFile;
                        }
                    }
                }
            }
            catch (Exception ec) { Trace.WriteLine("ModifyImg_Click error:" + ec.Message); }
            Stpskin.SkinAllForm = true;
        }

        /// <summary>
        /// The five position checkboxes behave as one group: checking one clears the other four.
        /// Unchecking the checked one leaves none selected, and then GetWMType keeps its 10000 base
        /// and WM_PosType returns TOP_LEFT.
        /// </summary>
        private void TopLeftRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (TopLeftRadio.Checked)
            {
                MidleRadio.Checked = false;
                TopRightRadio.Checked = false;
                RightBtRadio.Checked = false;
                leftBtRadio.Checked = false;
            }
        }

        private void MidleRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (MidleRadio.Checked)
            {
                TopLeftRadio.Checked = false;
                TopRightRadio.Checked = false;
                RightBtRadio.Checked = false;
                leftBtRadio.Checked = false;
            }
        }

        private void TopRightRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (TopRightRadio.Checked)
            {
                TopLeftRadio.Checked = false;
                MidleRadio.Checked = false;
                RightBtRadio.Checked = false;
                leftBtRadio.Checked = false;
            }
        }

        private void RightBtRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (RightBtRadio.Checked)
            {
                TopLeftRadio.Checked = false;
                MidleRadio.Checked = false;
                TopRightRadio.Checked = false;
                leftBtRadio.Checked = false;
            }
        }

        private void leftBtRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (leftBtRadio.Checked)
            {
                TopLeftRadio.Checked = false;
                MidleRadio.Checked = false;
                TopRightRadio.Checked = false;
                RightBtRadio.Checked = false;
            }
        }

        /// <summary>
        /// Shows only the text box of the chosen rename rule. AddTime and UnchangeName have no box.
        /// </summary>
        private void UpdateFileNameSetingInfo()
        {
            try
            {
                PreValue.Visible = PreName.Checked;
                PostValue.Visible = PostName.Checked;
                MiddleValue.Visible = MiddleInsert.Checked;
                namevalue.Visible = NameWithIndex.Checked;
            }
            catch (Exception ec)
            {
                Trace.WriteLine("UpdateFileNameSetingInfo error:" + ec.Message);
            }
        }
        /// <summary>
        /// Reads the rule and its text from the first checked option in the order prefix, suffix,
        /// middle, numbered. Otherwise it sets NAME_UNCHANGED, leaves Name as passed, and returns
        /// false. AddTime being checked also ends up as NAME_UNCHANGED.
        /// </summary>
        private bool GetChangeFileName_Info(ref FILE_NAMETYPE type,ref string Name)
        {
            bool bRet = false;
            try
            {
                if (PreName.Checked)
                {
                    type = FILE_NAMETYPE.NAME_PREFIX;
                    Name = PreValue.Text;
                    bRet = true;
                }
                else if (PostName.Checked)
                {
                    type = FILE_NAMETYPE.NAME_POST;
                    Name = PostValue.Text;
                    bRet = true;
                }
                else if (MiddleInsert.Checked)
                {
                    type = FILE_NAMETYPE.NAME_MIDDLE;
                    Name = MiddleValue.Text;
                    bRet = true;
                }
                else if (NameWithIndex.Checked)
                {
                    type = FILE_NAMETYPE.NAME_SAME;
                    Name = namevalue.Text;
                    bRet = true;
                }
                else
                {
                    type = FILE_NAMETYPE.NAME_UNCHANGED;
                }
            }catch(Exception ec)
            {
                Trace.WriteLine("GetChangeFileName_Info error:" + ec.Message);
            }
            return bRet;
        }
        private void PreName_CheckedChanged(object sender, EventArgs e)
        {
            UpdateFileNameSetingInfo();
        }

        /// <summary>
        /// Opens a browser window through COM automation and navigates to a fixed help page. The
        /// unused optional arguments are passed as an empty string.
        /// </summary>
        private void HelpItem_Click(object sender, EventArgs e)
        {
            SHDocVw.InternetExplorer oIE = new SHDocVw.InternetExplorerClass();
            object oMissing = string.Empty;

            string strUrl = "http://soft.example/";
            oIE.Visible = true;
            oIE.Navigate(strUrl, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
        }

        /// <summary>
        /// One preview control is moved between two tabs. On the transparency tab it fills
        /// AlphaPicCtrl. On the position tab it returns to 100×100 at (10,15) in the position
        /// group. Adding it to a new parent takes it out of the old one. Choosing the type tab
        /// leaves it where it was.
        /// </summary>
        private void wmPropTabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (wmPropTabCtrl.SelectedTab == WmPropTab)
                {
                    PostPicCtrl.Dock = DockStyle.Fill;
                    AlphaPicCtrl.Controls.Add(PostPicCtrl);
                }
                else if (wmPropTabCtrl.SelectedTab == WmPosTab)
                {
                    PostPicCtrl.Dock = DockStyle.None;
                    PostPicCtrl.Width = 100;
                    PostPicCtrl.Height = 100;
                    PostPicCtrl.Left = 10;
                    PostPicCtrl.Top = 15;
                    WaterMarkPosGroup.Controls.Add(PostPicCtrl);
                }
            }
            catch(Exception ec)
            {
                Trace.WriteLine("wmPropTabCtrl_SelectedIndexChanged error:" + ec.Message);
            }
        }

        private void TimeWMRadio_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSelectedWaterMark();
        }
        /// <summary>
        /// Label text comes from resources for the chosen positioning mode. With neither mode
        /// checked the label keeps its current text.
        /// </summary>
        private void UpdatePostionDesc()
        {
            if (byPercent.Checked)
            {
                wmlable.Text = ImgBatConvert.Resources.PositionByPercent;
            }
            else if (byOffset.Checked)//this value stand for the paddings
            {
                wmlable.Text = ImgBatConvert.Resources.PositionByOffet;
            }
        }
        private void byPercent_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePostionDesc();
        }

        private void byOffset_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePostionDesc();
        }
    }
}
