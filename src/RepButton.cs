using System.Windows.Forms;

namespace OPCClient
{
	/// <summary>
	/// Summary description for RepButton.
	/// </summary>
	public class RepButton:Button
	{
		/// <summary>
		/// Links the button back to its report record so a click can reach the report's codes.
		/// </summary>
		public RecButton RButton;
		public int ButtonType;
	}
}
