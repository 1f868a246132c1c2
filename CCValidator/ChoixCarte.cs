/*
 * Provides the modal dialog that CCValidatorEditor shows to choose accepted card types.
 * EditValue's setter ticks the boxes for the flags passed in. The Valider button, whose
 * DialogResult is OK, rebuilds the flags from the boxes and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CCValidator;

namespace CCValidator
{
	/// <summary>
	/// Dialog qui affiche les types de cartes disponibles et retourne leur status à la classe qui la déclenche
	/// </summary>
	public class ChoixCarte : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button Valider;
		private System.Windows.Forms.CheckBox cbCB;
		private System.Windows.Forms.CheckBox cbAmex;
		private System.Windows.Forms.CheckBox cbMaster;
		TypeCarte editValue;
		public TypeCarte EditValue 
		{ 
			get { 
				return editValue; }
			// The setter only ticks boxes and never clears them, so it relies on a newly built
			// dialog in which every box starts unchecked.
			set { editValue = value;
					if ((editValue & CCValidator.TypeCarte.CB)!=0)
						cbCB.Checked=true;
					if ((editValue & CCValidator.TypeCarte.MasterCard)!=0)
						cbMaster.Checked=true;
					if ((editValue & CCValidator.TypeCarte.AMEX)!=0)
						cbAmex.Checked=true;
				}
		}
		private System.ComponentModel.Container components = null;
		
		public ChoixCarte()
		{
			InitializeComponent();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			this.cbCB = new System.Windows.Forms.CheckBox();
			this.cbAmex = new System.Windows.Forms.CheckBox();
			this.cbMaster = new System.Windows.Forms.CheckBox();
			this.Valider = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cbCB
			// 
			this.cbCB.Location = new System.Drawing.Point(8, 8);
			this.cbCB.Name = "cbCB";
			this.cbCB.TabIndex = 0;
			this.cbCB.Text = "CB";
			// 
			// cbAmex
			// 
			this.cbAmex.Location = new System.Drawing.Point(8, 88);
			this.cbAmex.Name = "cbAmex";
			this.cbAmex.TabIndex = 1;
			this.cbAmex.Text = "AMEX";
			// 
			// cbMaster
			// 
			this.cbMaster.Location = new System.Drawing.Point(8, 48);
			this.cbMaster.Name = "cbMaster";
			this.cbMaster.TabIndex = 2;
			this.cbMaster.Text = "MarterCard";
			// 
			// Valider
			// 
			this.Valider.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Valider.Location = new System.Drawing.Point(20, 128);
			this.Valider.Name = "Valider";
			this.Valider.TabIndex = 3;
			this.Valider.Text = "Valider";
			this.Valider.Click += new System.EventHandler(this.Valider_Click);
			// 
			// ChoixCarte
			// 
			this.AcceptButton = this.Valider;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(122, 160);
			this.Controls.Add(this.Valider);
			this.Controls.Add(this.cbMaster);
			this.Controls.Add(this.cbAmex);
			this.Controls.Add(this.cbCB);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ChoixCarte";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ChoixCarte";
			this.Load += new System.EventHandler(this.ChoixCarte_Load);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Each flag is set or cleared from its own box, so unticking a box removes a type that was
		/// passed in.
		/// </summary>
		private void Valider_Click(object sender, System.EventArgs e)
		{
			if (cbCB.Checked)
				editValue |= CCValidator.TypeCarte.CB;
			else editValue &= ~CCValidator.TypeCarte.CB;
			if (cbMaster.Checked)
				editValue |= CCValidator.TypeCarte.MasterCard;
			else editValue &= ~CCValidator.TypeCarte.MasterCard;
			if (cbAmex.Checked)
				editValue |= CCValidator.TypeCarte.AMEX;
			else editValue &= ~CCValidator.TypeCarte.AMEX;
			Close();
		}

		private void ChoixCarte_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
