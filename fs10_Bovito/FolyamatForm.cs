using System.Drawing;
using System.Windows.Forms;

namespace fs10_Bovito
{
	/// <summary>
	/// Progress window of the update: the overall bar counts the stages, the part bar the rows
	/// of the current stage. The update runs with no message loop, so each step repaints the
	/// window itself.
	/// </summary>
	public class FolyamatForm : Form
	{
		private readonly ProgressBar pbTeljes= new ProgressBar();
		private readonly ProgressBar pbResz= new ProgressBar();

		public FolyamatForm(short FolyamatokSzama)
		{
			Text= "Az adatbázis frissítése";
			ClientSize= new Size(360, 80);
			FormBorderStyle= FormBorderStyle.FixedDialog;
			ControlBox= false;
			StartPosition= FormStartPosition.CenterScreen;
			pbTeljes.SetBounds(12, 12, 336, 23);
			pbTeljes.Maximum= FolyamatokSzama;
			pbResz.SetBounds(12, 45, 336, 23);
			Controls.Add(pbTeljes);
			Controls.Add(pbResz);
		}

		/// <summary>
		/// Starts the part bar at 0 of n.
		/// </summary>
		public void ReszInit(int n)
		{
			pbResz.Value= 0;
			pbResz.Maximum= n;
			Refresh();
		}

		/// <summary>
		/// The part bar one step on; Increment stops at the maximum.
		/// </summary>
		public void ReszNovel()
		{
			pbResz.Increment(1);
			Refresh();
		}

		/// <summary>
		/// The overall bar one step on; Increment stops at the maximum.
		/// </summary>
		public void TeljesNovel()
		{
			pbTeljes.Increment(1);
			Refresh();
		}
	}
}
