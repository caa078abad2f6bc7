/*
 * Keeps one XmlDocument for a settings file and moves ConfigData in and out of it. ReadAllInfo
 * walks the fixed CONFIG tree into a ConfigData. UpdateAlbum clears the root and hands off to
 * AddAnAlbum, which rebuilds every element as CDATA text and saves to xmlPath. Each public method
 * reuses the loaded document and loads Application.StartupPath\Configure\XConfig.xml, or a given
 * path, only while no document object exists. Reader and writer must agree on the element-name
 * constants and on enum integer values. Load errors show a message box; other errors go to Trace
 * and come back as false.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

using xImgInterface;
namespace ImageEditor.Config
{
    /// <summary>
    /// Wraps one XmlDocument loaded from xmlPath; every save goes back to that same path.
    /// </summary>
    internal class XMLReaderWriter
    {
        #region 构造函数
        /// <summary>
        /// LoadXML's result is ignored here. After a failed load with a non-empty path, myDc is an
        /// empty document rather than null, so later calls never fall back to the default file.
        /// </summary>
        public XMLReaderWriter(string Path)
        {
            LoadXML(Path);
        }
        #endregion
        /// <summary>
        /// 装载xml文件
        /// </summary>
        public bool LoadXML(string path)
        {
            try
            {
                // With a null or empty path nothing is loaded and myDc stays as it was, possibly
                // null.
                if (path != null && path != string.Empty)
                {
                    // xmlPath is set before the load is tried, so even a failed load redirects
                    // every later save to this path.
                    xmlPath = path;
                    try
                    {
                        // The document object is created before Load, so after a failed load myDc
                        // is an empty, non-null document.
                        if (myDc == null)
                        {
                            myDc = new XmlDocument();
                        }
                        // Loading into the existing document replaces whatever it held before.
                        myDc.Load(xmlPath);
                        return true;
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show("XML reader error:" + ex.Message);
                        return false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("LoadXML error:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Returns null when the child is missing, so the callers' null checks skip it and the
        /// value keeps its default.
        /// </summary>
        private string ReadInnerText(ref XmlNode node, string Name)
        {
            // Name is a bare element name, so as an XPath it matches only direct children of node,
            // taking the first in document order if there are several.
            XmlNode chNode = node.SelectSingleNode(Name);
            if (chNode != null)
            {
                return chNode.InnerText;
            }
            return null;
        }

        /// <summary>
        /// A null Value is stored as an empty attribute; errors are traced and not rethrown.
        /// </summary>
        private void SetAttribute(string Name, string Value, ref XmlElement elem)
        {
            try
            {
                if (Value == null)
                {
                    Value = "";
                }
                elem.SetAttribute(Name, Value);
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine("SetAttribute failue:" + ex.Message);
            }
        }

        /// <summary>
        /// Errors are traced and swallowed, so the caller cannot tell that an element was skipped.
        /// </summary>
        private void CreateElement(string name, string text, ref XmlNode node)
        {
            try
            {
                if (text == null)
                {
                    text = "";
                }
                // Text is wrapped in a CDATA section, so paths and watermark strings need no
                // escaping, and InnerText returns them unchanged.
                XmlElement elm = myDc.CreateElement(name);
                elm.AppendChild(myDc.CreateCDataSection(text));
                node.AppendChild(elm);
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine("CreateElement failue:" + ex.Message);
            }
        }

        /// <summary>
        /// Fills data in file order and stops at the first missing section with false; fields read
        /// before that point keep their new values. A missing value keeps its default; a
        /// non-numeric value throws, is caught, and also gives false with data partly filled.
        /// </summary>
        public bool ReadAllInfo(string Path, ref ConfigData data)
        {
            bool bSuccess = false;
            try
            {
                // Loads only when nothing is loaded yet; an already loaded document is reused and
                // Path is ignored.
                if (myDc == null)
                {
                    // A null Path selects the default file, but an empty Path makes LoadXML do
                    // nothing. myDc then stays null, the next SelectSingleNode throws, the catch
                    // traces it, and the method returns false.
                    if (Path == null)
                    {
                        LoadXML(Application.StartupPath + "\\Configure\\XConfig.xml");
                    }
                    else
                    {
                        LoadXML(Path);
                    }
                }

                // Through the ref parameter, a null caller variable receives a new ConfigData
                // holding the defaults plus whatever was read.
                if (data == null)
                {
                    data = new ConfigData();
                }
                string strTemp;
                // XPath names are case-sensitive, so the element name constants must match the
                // file exactly, including "FILESiZE" and "FONTSiZE".
                XmlNode root = myDc.SelectSingleNode(RootName);
                if (root == null)
                {
                    return false;
                }

                // IMGTYPE is read before SCALEINFO is checked, so a file with only CONFIG/IMGTYPE
                // still sets FileType, yet the method returns false.
                strTemp = ReadInnerText(ref root, ImgType);
                if (strTemp != null)
                {
                    data.FileType = (FILE_TYPE)Convert.ToInt32(strTemp);
                }
                XmlNode chNode = root.SelectSingleNode(ScaleInfo);
                if (chNode != null)
                {
                    strTemp = ReadInnerText(ref chNode, Type);
                    if (strTemp != null)
                    {
                        data.MethodType = (IMG_METOD_TYPE)Convert.ToInt32(strTemp);
                    }
                }
                else
                {
                    // bSuccess is still false here, as it is at every early return below.
                    return bSuccess;
                }

                // SCALE, FILESiZE and RESTRICT are all looked up under SCALEINFO, not under the
                // root.
                XmlNode doubleChNode = chNode.SelectSingleNode(Scale);
                //采用通用缩放
                if (doubleChNode != null)
                {
                    strTemp = ReadInnerText(ref doubleChNode, PERCENT);
                    if (strTemp != null)
                    {
                        data.Percent = Convert.ToInt32(strTemp);
                    }

                    strTemp = ReadInnerText(ref doubleChNode, MAXVALUE);
                    if (strTemp != null)
                    {
                        data.MAXVALUE = Convert.ToInt32(strTemp);
                    }
                }
                else
                {
                    return bSuccess;
                }
                doubleChNode = chNode.SelectSingleNode(FILESiZE);
                if (doubleChNode != null)
                {
                    strTemp = ReadInnerText(ref doubleChNode, VALUE);
                    // Only this field tolerates empty text. Elsewhere, an empty element such as an
                    // empty PERCENT makes Convert.ToInt32 throw FormatException and the read
                    // fails.
                    if (strTemp != null && strTemp != string.Empty)
                    {
                        data.FileSize = Convert.ToInt32(strTemp);
                    }
                }
                else
                {
                    return bSuccess;
                }
                doubleChNode = chNode.SelectSingleNode(RESTRICT);
                if (doubleChNode != null)
                {

                    strTemp = ReadInnerText(ref doubleChNode, HEIGHT);
                    if (strTemp != null)
                    {
                        data.ImageHeight = Convert.ToInt32(strTemp);
                    }

                    strTemp = ReadInnerText(ref doubleChNode, WIDTH);
                    if (strTemp != null)
                    {
                        data.ImageWidth = Convert.ToInt32(strTemp);
                    }

                    strTemp = ReadInnerText(ref doubleChNode, CONSTRAIT);
                    if (strTemp != null)
                    {
                        // Convert.ToBoolean accepts the "True"/"False" text that bool.ToString
                        // writes.
                        data.Contrait = Convert.ToBoolean(strTemp);
                    }
                }
                else
                {
                    return bSuccess;
                }

                //水印
                chNode = root.SelectSingleNode(WATERMARK);
                if (chNode != null)
                {
                    strTemp = ReadInnerText(ref chNode, Type);
                    if (strTemp != null)
                    {
                        data.WMType = (WaterMarkType)Convert.ToInt32(strTemp);
                    }

                    // Assigned without a null check, unlike the numeric fields, so absence
                    // overwrites the default with null.
                    data.WMPath = ReadInnerText(ref chNode, FILEPATH);
                    data.WMString = ReadInnerText(ref chNode, STRING);
                }
                else
                {
                    return bSuccess;
                }
                // DETAIL is looked up under WATERMARK, the branch chNode now points to.
                doubleChNode = chNode.SelectSingleNode(DETAIL);
                if (doubleChNode != null)
                {
                    strTemp = ReadInnerText(ref doubleChNode, X);
                    if (strTemp != null)
                    {
                        data.PosX = Convert.ToInt32(strTemp);
                    }

                    strTemp = ReadInnerText(ref doubleChNode, Y);
                    if (strTemp != null)
                    {
                        data.PosY = Convert.ToInt32(strTemp);
                    }

                    strTemp = ReadInnerText(ref doubleChNode, TRANSPARENT);
                    if (strTemp != null)
                    {
                        data.TRANSPARENT = Convert.ToInt32(strTemp);
                    }
                    strTemp = ReadInnerText(ref doubleChNode, WM_FONTSIZE);
                    if (strTemp != null)
                    {
                        data.iFontSize = Convert.ToInt32(strTemp);
                    }

                    strTemp = ReadInnerText(ref doubleChNode, WM_POSTYPE);
                    if (strTemp != null)
                    {
                        // No range check: a stored 7 yields an undefined WaterMarkPOSType value 7.
                        data.PosType = (WaterMarkPOSType)Convert.ToInt32(strTemp);
                    }

                    strTemp = ReadInnerText(ref doubleChNode, WM_FONTCOLOR);
                    if (strTemp != null)
                    {
                        data.FontColor = Convert.ToInt32(strTemp);
                    }

                }
                else
                {
                    return bSuccess;
                }
                //保存目录
                data.SavePath = ReadInnerText(ref root, SAVEPATH);
                bSuccess = true;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Get all xml file information error:" + ex.Message);
                bSuccess = false;
            }
            return bSuccess;
        }

        /// <summary>
        /// 更新节点
        /// </summary>
        /// <param name="title">相册名</param>
        /// <param name="param">相关参数</param>
        /// <param name="rootNode">上层结点</param>
        /// <param name="NodeName">节点名</param>
        /// <param name="Path">操作文件</param>
        public bool UpdateAlbum(string title, ConfigData param, string rootNode, string NodeName, string Path)
        {
            try
            {
                if (myDc == null)
                {
                    if (Path != null)
                    {
                        LoadXML(Path);
                    }
                    else
                    {
                        LoadXML(Application.StartupPath + "\\Configure\\XConfig.xml");
                    }
                }
                // Reached with a null document only when Path is an empty string, because LoadXML
                // does nothing for an empty path.
                if (myDc == null)
                {
                    return false;
                }

                if (rootNode == null)
                {
                    rootNode = XMLReaderWriter.RootName;
                }
                // A bare name evaluated against the document matches only the document element, so
                // rootNode must equal the file's root name.
                XmlNode node = myDc.SelectSingleNode(rootNode);
                // When the root element is absent, AddAnAlbum creates it and reports the result.
                if (node == null)
                {
                    return AddAnAlbum(param, rootNode, NodeName);
                }

                //移除当前节点
                try
                {
                    // The cleared state is saved before rebuilding, so if AddAnAlbum fails the
                    // file is left with an empty root.
                    node.RemoveAll();
                    // xmlPath is non-null here, because myDc is only ever created inside LoadXML
                    // after xmlPath is set.
                    myDc.Save(xmlPath);
                }
                catch (System.Exception ex)
                {
                    Trace.WriteLine("remove item failue:" + ex.Message);
                }
                // NodeName is passed through unchanged; a false result leaves the already-saved
                // empty root on disk.
                if (!AddAnAlbum(param, rootNode, NodeName))
                {
                    return false;
                }
                //保存所有相册信息树节点，写入文件
                myDc.Save(xmlPath);
            }
            catch (System.Exception ex)
            {
                // The catch saves the document in whatever partial state it reached before
                // returning false.
                Trace.WriteLine("UpdateAlbum failue:" + ex.Message);
                try
                {
                    myDc.Save(xmlPath);
                }
                catch (System.Exception saveEx)
                {
                    Trace.WriteLine("UpdateAlbum save failue:" + saveEx.Message);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends a full set of settings elements under rootName without removing existing ones;
        /// calling it on a filled root duplicates them, and ReadAllInfo then sees only the first
        /// copies. Returns false when an exception was caught.
        /// </summary>
        public bool AddAnAlbum(ConfigData param, string rootName, string NodeName)
        {
            try
            {
                // A null param returns before anything is loaded or written.
                if (param == null)
                {
                    return false;
                }
                // When the default file fails to load, LoadXML still leaves an empty document, so
                // the code below creates a CONFIG root and saves a fresh file to the default path.
                if (myDc == null)
                {
                    LoadXML(Application.StartupPath + "\\Configure\\XConfig.xml");
                }
                if (myDc != null)
                {
                    if (rootName == null)
                    {
                        rootName = RootName;
                    }
                    XmlNode node = myDc.SelectSingleNode(rootName);
                    if (node == null)
                    {
                        // A node created here becomes the document's root element.
                        node = myDc.CreateNode(XmlNodeType.Element, rootName, null);
                        if (node == null)
                        {
                            return false;
                        }
                        myDc.AppendChild(node);
                    }
                    //文件类型
                    CreateElement(ImgType, ((int)param.FileType).ToString(), ref node);
                    //方法
                    XmlNode typeNode = myDc.CreateNode(XmlNodeType.Element, ScaleInfo, null);
                    if (typeNode == null)
                    {
                        return false;
                    }
                    // The name TYPE is reused under WATERMARK; the reader tells the two apart only
                    // by which parent it searches.
                    CreateElement(Type, ((int)param.MethodType).ToString(), ref typeNode);
                    //缩放
                    XmlNode scaleNode = myDc.CreateNode(XmlNodeType.Element, Scale, null);
                    if (scaleNode != null)
                    {
                        CreateElement(PERCENT, param.Percent.ToString(), ref scaleNode);
                        CreateElement(MAXVALUE, param.MAXVALUE.ToString(), ref scaleNode);
                        typeNode.AppendChild(scaleNode);
                    }
                    //文件大小
                    XmlNode filesizeNode = myDc.CreateNode(XmlNodeType.Element, FILESiZE, null);
                    if (filesizeNode != null)
                    {
                        CreateElement(VALUE, param.FileSize.ToString(), ref filesizeNode);
                        typeNode.AppendChild(filesizeNode);
                    }

                    XmlNode restrictNode = myDc.CreateNode(XmlNodeType.Element, RESTRICT, null);
                    if (restrictNode != null)
                    {
                        CreateElement(WIDTH, param.ImageWidth.ToString(), ref restrictNode);
                        CreateElement(HEIGHT, param.ImageHeight.ToString(), ref restrictNode);
                        // bool.ToString gives "True" or "False", the text the reader's
                        // Convert.ToBoolean expects.
                        CreateElement(CONSTRAIT, param.Contrait.ToString(), ref restrictNode);
                        typeNode.AppendChild(restrictNode);
                    }
                    node.AppendChild(typeNode);

                    //水印
                    XmlNode wmNode = myDc.CreateNode(XmlNodeType.Element, WATERMARK, null);
                    if (wmNode != null)
                    {
                        CreateElement(Type, ((int)param.WMType).ToString(), ref wmNode);

                        CreateElement(FILEPATH, param.WMPath, ref wmNode);

                        CreateElement(STRING, param.WMString, ref wmNode);

                        XmlNode positionNode = myDc.CreateNode(XmlNodeType.Element, DETAIL, null);
                        if (positionNode != null)
                        {
                            // The order of elements inside DETAIL differs from the reader's order,
                            // which does not matter because each value is looked up by name.
                            CreateElement(X, param.PosX.ToString(), ref positionNode);

                            CreateElement(Y, param.PosY.ToString(), ref positionNode);
                            CreateElement(WM_FONTSIZE, param.iFontSize.ToString(), ref positionNode);

                            CreateElement(WM_FONTCOLOR, param.FontColor.ToString(), ref positionNode);

                            CreateElement(WM_POSTYPE, ((int)param.PosType).ToString(), ref positionNode);
                            CreateElement(TRANSPARENT, param.TRANSPARENT.ToString(), ref positionNode);
                            wmNode.AppendChild(positionNode);
                        }
                        node.AppendChild(wmNode);
                    }

                    CreateElement(SAVEPATH, param.SavePath, ref node);

                    // typeNode is already a child, so this moves SCALEINFO to the end, after
                    // SAVEPATH; ReadAllInfo finds it by name, so the order has no effect on
                    // loading.
                    node.AppendChild(typeNode);
                    //文件写进底层
                    myDc.Save(xmlPath);
                }
            }
            catch (System.Exception ex)
            {
                // After an exception the partly built tree is saved anyway, for example a root
                // holding only IMGTYPE; the next ReadAllInfo would then stop at the missing
                // SCALEINFO.
                Trace.WriteLine("AddAnAlbum failue:" + ex.Message);
                try
                {
                    myDc.Save(xmlPath);
                }
                catch (System.Exception saveEx)
                {
                    Trace.WriteLine("AddAnAlbum save failue:" + saveEx.Message);
                }
                return false;
            }
            return true;
        }

        #region 成员属性
        //装载的配置文件
        private XmlDocument myDc;


        /// <summary>
        /// Set only by LoadXML with a non-empty path, whether or not the load succeeded; every save
        /// writes here.
        /// </summary>
        private string xmlPath;//文件名
        /// <summary>
        /// Element names shared by reader and writer; renaming one makes existing files unreadable.
        /// </summary>
        private static string RootName = "CONFIG";
        //配置文件所需要节点
        private static string ImgType = "IMGTYPE";
        private static string ScaleInfo = "SCALEINFO";
        /// <summary>
        /// Shared by the SCALEINFO and WATERMARK branches; lookups are always relative to the
        /// parent node, so the two never collide.
        /// </summary>
        private static string Type = "TYPE";
        private static string Scale = "SCALE";
        private static string PERCENT = "PERCENT";
        private static string MAXVALUE = "MAXVALUE";
        private static string FILESiZE = "FILESiZE";
        private static string VALUE = "VALUE";
        private static string RESTRICT = "RESTRICT";

        private static string WATERMARK = "WATERMARK";
        private static string FILEPATH = "FILEPATH";
        private static string STRING = "STRING";

        private static string DETAIL = "DETAIL";
        private static string X = "X";
        private static string Y = "Y";
        private static string TRANSPARENT = "TRANSPARENT";
        private static string WIDTH = "WIDTH";
        private static string HEIGHT = "HEIGHT";
        private static string CONSTRAIT = "CONSTRAIT";
        private static string SAVEPATH = "SAVEPATH";
        private static string WM_FONTSIZE = "FONTSiZE";
        private static string WM_FONTCOLOR = "FONTCOLOR";
        private static string WM_POSTYPE = "POSTYPE";
        #endregion
    }
}
