// Stand-in for the commercial skin library Sunisoft.IrisSkin, which no package registry serves.
// It keeps the values the window sets and draws nothing: the window keeps its plain look.
using System.Windows.Forms;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine
    {
        public SkinEngine(Form form)
        {
        }

        public string SkinFile { get; set; }

        public bool SkinDialogs { get; set; }

        public bool SkinAllForm { get; set; }
    }
}
