/*
 * A user control keeps a list of files and folders in a list box. Two buttons open dialogs, and
 * their picks are appended without duplicates. The fileLists property reads or replaces the whole
 * list as a string array. Exceptions from the dialogs go to the trace output instead of
 * interrupting the user.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ImageEditor.PropCategory;

namespace ImageEditor
{
    /// <summary>
    /// 文件列表面板: 显示待转换的图片文件和文件夹, 可添加文件或文件夹
    /// </summary>
    public class FileMngr : UserControl
    {
        private ListBox FileListBox;
        private Button AddFileBt;
        private Button AddFolderBt;

        public FileMngr()
        {
            FileListBox = new ListBox();
            FileListBox.Name = "FileListBox";
            FileListBox.Dock = DockStyle.Fill;
            FileListBox.HorizontalScrollbar = true;
            AddFileBt = new Button();
            AddFileBt.Name = "AddFileBt";
            AddFileBt.Text = "添加文件";
            AddFileBt.Click += new EventHandler(AddFileBt_Click);
            AddFolderBt = new Button();
            AddFolderBt.Name = "AddFolderBt";
            AddFolderBt.Text = "添加文件夹";
            AddFolderBt.Click += new EventHandler(AddFolderBt_Click);
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Top;
            buttons.Height = 30;
            buttons.Controls.Add(AddFileBt);
            buttons.Controls.Add(AddFolderBt);
            // The list is added before the button bar, so the top-docked bar is laid out first and
            // the fill-docked list takes the space below it.
            Controls.Add(FileListBox);
            Controls.Add(buttons);
        }

        /// <summary>
        /// 当前列出的文件和文件夹, 从不为 null
        /// </summary>
        public string[] fileLists
        {
            get
            {
                // Each read copies the items into a new array, so changing the returned array
                // leaves the list alone. An empty list gives a zero-length array.
                string[] files = new string[FileListBox.Items.Count];
                FileListBox.Items.CopyTo(files, 0);
                return files;
            }
            set
            {
                // The list is cleared first, so assigning null leaves it empty, because AddFiles
                // returns at once on null.
                FileListBox.Items.Clear();
                AddFiles(value);
            }
        }

        /// <summary>
        /// 已在列表中的项跳过
        /// </summary>
        private void AddFiles(string[] files)
        {
            if (files == null)
                return;
            foreach (string item in files)
            {
                // Contains uses ordinal string equality, so "a.jpg" and "A.JPG" are both kept as
                // separate entries.
                if (!FileListBox.Items.Contains(item))
                    FileListBox.Items.Add(item);
            }
        }

        private void AddFileBt_Click(object sender, EventArgs e)
        {
            try
            {
                AddFiles(utility.OpenDialogFileNames(this));
            }
            catch (Exception ec)
            {
                Trace.WriteLine("AddFileBt_Click error:" + ec.Message);
            }
        }

        private void AddFolderBt_Click(object sender, EventArgs e)
        {
            try
            {
                string strPath = utility.GetPathByDialog(this);
                // A cancelled dialog gives null and adds nothing. A chosen folder is stored as one
                // entry and is not expanded here.
                if (strPath != null)
                    AddFiles(new string[] { strPath });
            }
            catch (Exception ec)
            {
                Trace.WriteLine("AddFolderBt_Click error:" + ec.Message);
            }
        }
    }
}
