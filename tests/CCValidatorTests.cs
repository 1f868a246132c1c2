/*
 * Tests the card validator in two ways. It places the validator beside a TextBox on a bare Page
 * and calls Validate, and it runs the property editor with the test class itself acting as both
 * the service provider and the dialog service. When the dialog is shown, the editor test records
 * which boxes start checked, then checks AMEX and either confirms or closes.
 */
using System.Web.UI;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using CCValidator;
using Xunit;

public class CCValidatorTests
{
	static CCControlValidator Valider(string numero, TypeCarte acceptees)
	{
		Page page = new Page();
		System.Web.UI.WebControls.TextBox tb = new System.Web.UI.WebControls.TextBox();
		tb.ID = "tbCarte";
		tb.Text = numero;
		CCControlValidator val = new CCControlValidator();
		// ControlToValidate refers to the TextBox ID, so both controls must sit on the same Page
		// before Validate runs.
		val.ControlToValidate = "tbCarte";
		val.CarteAcceptees = acceptees;
		page.Controls.Add(tb);
		page.Controls.Add(val);
		val.Validate();
		return val;
	}

	[Fact]
	public void TypeDeCarteEtCleDeLuhn()
	{
		TypeCarte cbMaster = TypeCarte.CB | TypeCarte.MasterCard;
		Assert.True(Valider("4111111111111111", cbMaster).IsValid);
		Assert.True(Valider("5555555555554444", cbMaster).IsValid);
		// Clé de Luhn fausse, préfixe inconnu, longueur fausse, type non accepté, non chiffré.
		Assert.False(Valider("4111111111111112", cbMaster).IsValid);
		Assert.False(Valider("6011111111111117", cbMaster).IsValid);
		Assert.False(Valider("41111111111111", cbMaster).IsValid);
		Assert.False(Valider("378282246310005", cbMaster).IsValid);
		Assert.True(Valider("378282246310005", TypeCarte.AMEX).IsValid);
		Assert.False(Valider("4111a11111111111", cbMaster).IsValid);
		Assert.False(Valider("", cbMaster).IsValid);
		// With CarteAcceptees left at its default, even a number with a correct Luhn key is not an
		// accepted type.
		Assert.False(new CCControlValidator().IsValidCardType("4111111111111111"));
	}
}

public class CCValidatorEditorTests : System.IServiceProvider, IWindowsFormsEditorService
{
	bool confirmer;
	string depart;

	public object GetService(System.Type serviceType)
	{
		// Returns itself for every service type, so the editor's request for
		// IWindowsFormsEditorService reaches ShowDialog below.
		return this;
	}

	/// <summary>
	/// Montre le dialogue comme le fait la grille de propriétés, puis coche AMEX et confirme,
	/// ou ferme sans confirmer.
	/// </summary>
	public DialogResult ShowDialog(Form dialogue)
	{
		dialogue.Shown += delegate
		{
			depart = "";
			// depart joins the names of the boxes that are checked on opening; for example, CB
			// with MasterCard gives cbCBcbMaster, which shows the editor seeded the boxes from the
			// current value.
			foreach (string nom in new string[] { "cbCB", "cbMaster", "cbAmex" })
				depart += ((CheckBox)dialogue.Controls[nom]).Checked ? nom : "";
			((CheckBox)dialogue.Controls["cbAmex"]).Checked = true;
			if (confirmer)
				((Button)dialogue.Controls["Valider"]).PerformClick();
			else
				dialogue.Close();
		};
		return dialogue.ShowDialog();
	}

	public void DropDownControl(System.Windows.Forms.Control control) { }

	public void CloseDropDown() { }

	[Fact]
	public void EditeurOuvreChoixCarte()
	{
		CCValidatorEditor editeur = new CCValidatorEditor();
		confirmer = true;
		Assert.Equal(TypeCarte.CB | TypeCarte.MasterCard | TypeCarte.AMEX, editeur.EditValue(null, this, TypeCarte.CB | TypeCarte.MasterCard));
		Assert.Equal("cbCBcbMaster", depart);
		confirmer = false;
		// Closing without confirming must return the incoming value unchanged, even though AMEX
		// was checked.
		Assert.Equal(TypeCarte.MasterCard, editeur.EditValue(null, this, TypeCarte.MasterCard));
		Assert.Equal("cbMaster", depart);
	}
}
