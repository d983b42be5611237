/*
 * Builds the report buttons for one entry of a group: InitButton creates a 320-pixel button
 * captioned with Name and, when GraphExist is 1, a 70-pixel button beside it, both on the group's
 * tab page at the region's current LY.
 */
using System.Windows.Forms;
using System.Data.OleDb;



namespace OPCClient
{
	/// <summary>
	/// Summary description for RecButton.
	/// </summary>
	public class RecButton
	{
		public string Name;
		public RepButton CButton;
		public RepButton GButton;
		public RecGroup Parent;
		public int PageCode;
		public int Code;
		public int DataType;
		public int GraphExist;

		/// <summary>
		/// Parent and Parent.Parent must be set first; afterwards both the group's and the region's
		/// LY grow by 30, so successive calls stack rows 30 pixels apart.
		/// </summary>
		public void InitButton()
		{
			CButton = new RepButton();
			CButton.Parent = Parent.ParPage;
			CButton.Left = 20;
			CButton.Top = Parent.Parent.LY;
			CButton.Width = 320;
			CButton.Height = 25;
			CButton.RButton = this;
			CButton.Text = this.Name;
			CButton.ButtonType = 1;
			if(this.GraphExist==1)
			{
				GButton = new RepButton();
				GButton.Parent = Parent.ParPage;
				GButton.Left = 350;
				GButton.Top = Parent.Parent.LY;
				GButton.Width = 70;
				GButton.Height = 25;
				GButton.RButton = this;
				GButton.Text = "График";
				GButton.ButtonType = 2;
			}
				
			Parent.LY = Parent.LY + 30;
			Parent.Parent.LY = Parent.Parent.LY + 30;
		}
	}
}
