/*
 * Hands a list of image paths and size limits to the image editor dialog, shows it modally, then
 * returns the dialog's SuccessMap through outList; a null or empty list, or any exception, leaves
 * outList null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace ImgBatConvert
{
    /// <summary>
    /// 接收转换参数格式 格式类型 png|jpg|gif, ; 图片最大宽高, ;图片文件大小范围 ;是否图片约束 等比例|等于|小于等于|大于
    /// </summary>
    public class BatInterFace
    {
        /// <summary>
        /// iRet is never reassigned, so the return value is 0 on every path; callers must inspect
        /// outList to learn the outcome.
        /// </summary>
        public int DoImageConvertor(List<string> inList, out Hashtable outList, int iFileSize, int iImgWidht,int iImgHeight,bool bRestrict)
        {
            int iRet = 0;
            try
            {
                if(inList != null   && inList.Count > 0)
                {
                    ImageEditor.ImageEditorDlg dialog = new ImageEditor.ImageEditorDlg();
                    dialog.SetConvertorInfo(ref inList, iFileSize,iImgWidht,iImgHeight,bRestrict);
                    dialog.ShowDialog();
                    outList = dialog.SuccessMap;
                    dialog.Dispose();
                }
                else
                    outList = null;
            }
            catch (Exception err)
            {
                Trace.WriteLine("DoImageConvertor error:" + err.Message);
                outList = null;
            }
            return iRet;
        }
    }
}
