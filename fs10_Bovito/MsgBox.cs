using System;
using System.Drawing;
using System.Windows.Forms;

namespace fs10_Bovito
{
	/// <summary>
	/// Modal message window: a question answered with Igen or Nem, or a notice closed with OK.
	/// </summary>
	public class MsgBox : Form
	{
		/// <summary>
		/// Kerdes true gives the Igen (Yes) and Nem (No) buttons, false one OK button. Cim is the
		/// title, Szoveg the body, where "\n" breaks the line.
		/// </summary>
		public MsgBox(bool Kerdes, string Cim, string Szoveg)
		{
			Label lSzoveg= new Label();
			lSzoveg.AutoSize= true;
			lSzoveg.Location= new Point(12, 15);
			lSzoveg.Text= Szoveg;
			Controls.Add(lSzoveg);

			int Szelesseg= Math.Max(lSzoveg.PreferredWidth + 24, 260);
			ClientSize= new Size(Szelesseg, lSzoveg.PreferredHeight + 70);
			Text= Cim;
			FormBorderStyle= FormBorderStyle.FixedDialog;
			MaximizeBox= false;
			MinimizeBox= false;
			StartPosition= FormStartPosition.CenterScreen;

			if(Kerdes)
			{
				AcceptButton= Gomb("Igen", DialogResult.Yes, Szelesseg - 174);
				Gomb("Nem", DialogResult.No, Szelesseg - 87);
			}
			else
				AcceptButton= Gomb("OK", DialogResult.OK, Szelesseg - 87);
		}

		/// <summary>
		/// A button at the bottom, at x = Bal, that closes the window with Eredmeny.
		/// </summary>
		private Button Gomb(string Felirat, DialogResult Eredmeny, int Bal)
		{
			Button bGomb= new Button();
			bGomb.Text= Felirat;
			bGomb.DialogResult= Eredmeny;
			bGomb.SetBounds(Bal, ClientSize.Height - 35, 75, 23);
			Controls.Add(bGomb);
			return bGomb;
		}
	}
}
