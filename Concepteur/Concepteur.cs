using System;
using System.Windows.Forms;
using CCValidator;

namespace Concepteur
{
	/// <summary>
	/// Joue le concepteur : une grille de propriétés sur un CCControlValidator. La propriété
	/// CarteAcceptees s'édite par CCValidatorEditor, qui ouvre le dialogue ChoixCarte.
	/// </summary>
	public class Concepteur : Form
	{
		public Concepteur()
		{
			PropertyGrid grille = new PropertyGrid();
			grille.Dock = DockStyle.Fill;
			grille.SelectedObject = new CCControlValidator();
			Controls.Add(grille);
			Text = "CCControlValidator";
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new Concepteur());
		}
	}
}
