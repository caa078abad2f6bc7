// Stand-in for the COM Internet Explorer automation (SHDocVw), which does not exist off Windows.
// Navigate writes the address it was asked to open to standard output.
using System;

namespace SHDocVw
{
    public interface InternetExplorer
    {
        bool Visible { get; set; }

        void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers);
    }

    public class InternetExplorerClass : InternetExplorer
    {
        public bool Visible { get; set; }

        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            Console.WriteLine("Navigate: " + URL);
        }
    }
}
