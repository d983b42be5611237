/*
 * Describes one titled group of report buttons within a region and places its heading.
 */
using System.Windows.Forms;


namespace OPCClient
{
	/// <summary>
	/// Summary description for RecGroup.
	/// </summary>
	public class RecGroup
	{
		public int LX;
		public int LY;
		public Label CLabel;
		public int GroupCode;
		public string GroupName;
		public RecRegion Parent;
		public RecButton[] MButtons;
		public TabPage ParPage;


		/// <summary>
		/// ParPage and Parent must be set first: the centred 300-pixel label goes at the region's
		/// LY, which then grows by 30 so the following rows start below it.
		/// </summary>
		public void InitGroup()
		{
			CLabel = new Label();
			CLabel.Parent = ParPage;
			CLabel.Text = GroupName;
			CLabel.Left = LX;
			CLabel.Top = Parent.LY;
			CLabel.Width = 300;
			CLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			Parent.LY = Parent.LY + 30; 
		}
	}
}
