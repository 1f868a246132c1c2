using System.Web.UI;
using System.Web.UI.WebControls;
using CCValidator;
using Xunit;

public class CCValidatorTests
{
	static CCControlValidator Valider(string numero, TypeCarte acceptees)
	{
		Page page = new Page();
		TextBox tb = new TextBox();
		tb.ID = "tbCarte";
		tb.Text = numero;
		CCControlValidator val = new CCControlValidator();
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
		Assert.False(new CCControlValidator().IsValidCardType("4111111111111111"));
	}
}
