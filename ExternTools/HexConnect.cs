// The HexConnect data tool's control as the extension-tools page hosts it on its 数据整合工具 tab.
// The tool itself belongs to the larger program and is not here: this is a plain stand-in, an
// empty page, so that the page's own code runs.
using System.Windows.Forms;

namespace HexConnect
{
    public class HexConnect : UserControl
    {
    }
}
