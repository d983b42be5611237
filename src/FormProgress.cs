using System.Windows.Forms;

namespace OPCClient
{
    /// <summary>
    /// Окно хода выполнения (ClProject держит его в поле MyFPB).
    /// </summary>
    public class FormProgress : Form
    {
    }
}
