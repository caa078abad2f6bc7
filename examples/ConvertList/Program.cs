using System;
using System.Collections;
using System.Collections.Generic;
using ImgBatConvert;

namespace ConvertList
{
    /// <summary>
    /// A calling program: converts the files named on its command line through the dialog and
    /// prints what came back, one line per converted file.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Hashtable outList;
            new BatInterFace().DoImageConvertor(new List<string>(args), out outList, 0, 0, 0, false);
            if (outList == null)
            {
                Console.WriteLine("没有转换出的文件");
                return;
            }
            foreach (DictionaryEntry item in outList)
            {
                Console.WriteLine(item.Key + " <= " + item.Value);
            }
        }
    }
}
