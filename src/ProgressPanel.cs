/*
 * A panel shows a progress bar above a scrolling log. Setting fileCount gives the total and resets
 * the bar, and each FinishedOneStep advances it by one and logs a line. The other Add calls only
 * log. CheckFinished reports completion once a total has been given.
 */
using System;
using System.Windows.Forms;

namespace ImageEditor
{
    /// <summary>
    /// 转换进度面板: 进度条和每一步的信息; 转换开始时创建
    /// </summary>
    public class ProgressPanel : UserControl
    {
        private ProgressBar ProgressBar;
        private ListBox InfoList;
        private int m_fileCount = 0;
        private int m_finished = 0;
        /// <summary>
        /// This stays false until fileCount is first set, so CheckFinished cannot report true while
        /// both counts are still 0.
        /// </summary>
        private bool m_bCountArrived = false;

        public ProgressPanel()
        {
            Height = 150;
            ProgressBar = new ProgressBar();
            ProgressBar.Name = "ProgressBar";
            ProgressBar.Dock = DockStyle.Top;
            InfoList = new ListBox();
            InfoList.Name = "InfoList";
            InfoList.Dock = DockStyle.Fill;
            InfoList.HorizontalScrollbar = true;
            Controls.Add(InfoList);
            Controls.Add(ProgressBar);
        }

        /// <summary>
        /// 文件总数; 设置时进度归零
        /// </summary>
        public int fileCount
        {
            get { return m_fileCount; }
            set
            {
                m_fileCount = value;
                m_finished = 0;
                m_bCountArrived = true;
                // The maximum is at least 1, so a total of 0 still gives the bar a valid range.
                ProgressBar.Maximum = Math.Max(value, 1);
                ProgressBar.Value = 0;
            }
        }

        public void FinishedOneStep(string strInfo)
        {
            m_finished++;
            // The value is clamped because ProgressBar.Value may not exceed Maximum, so extra
            // steps keep the bar full instead of throwing.
            ProgressBar.Value = Math.Min(m_finished, ProgressBar.Maximum);
            AddLine(strInfo);
        }

        public void AddHistroyString(string strInfo)
        {
            AddLine(strInfo);
        }

        public void AddStartString(string strInfo)
        {
            AddLine(strInfo);
        }

        /// <summary>
        /// 文件总数已到且全部完成时为 true
        /// </summary>
        public bool CheckFinished()
        {
            return m_bCountArrived && m_finished >= m_fileCount;
        }

        private void AddLine(string strInfo)
        {
            InfoList.Items.Add(strInfo);
            // This scrolls so the newest line is always the visible one.
            InfoList.TopIndex = InfoList.Items.Count - 1;
        }
    }
}
