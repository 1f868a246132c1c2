using System;
using System.Net;
using DemoLibrary1.WS_Velvatix;
using Xunit;

/// <summary>
/// Le site d'exemple servi par serveurs.sh sur http://localhost/, parcouru comme avec un navigateur.
/// </summary>
public class SiteTests
{
	[Fact]
	public void WebPart1EncodeEtRessourceAbsenteMontreSonErreur()
	{
		Navigateur n = new Navigateur("http://localhost/");
		Assert.Contains("&lt;b&gt;Prix &amp; qualit&#233;&lt;/b&gt;", n.Page);
		Assert.Contains("<hr>Value cannot be null.", n.Page);
		// Des chargements simultanés chargent chacun les trois UserControls.
		string[] pages = new string[20];
		ServicePointManager.DefaultConnectionLimit = pages.Length;
		System.Threading.Tasks.Parallel.For(0, pages.Length, delegate(int i) { pages[i] = new Navigateur("http://localhost/").Page; });
		foreach (string page in pages)
		{
			Assert.Contains("ctl00_Button1", page);
			Assert.Contains("ctl01_btNouveauSAV", page);
			Assert.Contains("ctl02_Label1", page);
		}
	}

	[Fact]
	public void WebUserControl1BoutonEtCalendrier()
	{
		Navigateur n = new Navigateur("http://localhost/");
		n.Poster("", "ctl00$Button1", "Bonjour");
		Assert.Contains("value=\"Bonjour à tous\"", n.Page);
		n.Poster("ctl00$Calendar1", "__EVENTARGUMENT", "9843");
		Assert.Contains("value=\"" + new DateTime(2000, 1, 1).AddDays(9843).ToShortDateString() + "\"", n.Page);
	}

	[Fact]
	public void SavChoixDuClientPuisDuProduitListeLesPieces()
	{
		Guid a = Guid.NewGuid(), b = Guid.NewGuid(), c = Guid.NewGuid(), x = Guid.NewGuid(), y = Guid.NewGuid();
		Guid px = Guid.NewGuid(), py = Guid.NewGuid();
		DS_SAV ds = new DS_SAV();
		ds.Clients.Rows.Add(a, "Client A", "3 rue Vieille", "13001", "Marseille");
		ds.Clients.Rows.Add(b, "Client B", "4 rue Neuve", "31000", "Toulouse");
		ds.Clients.Rows.Add(c, "Client C", "5 rue Haute", "69001", "Lyon");
		ds.Produits.Rows.Add(x, Guid.Empty, "Produit " + x);
		ds.Produits.Rows.Add(y, Guid.Empty, "Produit " + y);
		ds.Pieces.Rows.Add(Guid.NewGuid(), x, "Piece de " + x);
		ds.Pieces.Rows.Add(Guid.NewGuid(), y, "Piece de " + y);
		ds.ProduitsInstalles.Rows.Add(px, a, x, "Installe " + x, null, null);
		ds.ProduitsInstalles.Rows.Add(py, a, y, "Installe " + y, null, null);
		ds.ProduitsInstalles.Rows.Add(Guid.NewGuid(), b, x, "Installe chez B", null, null);
		WS_SAV ws = new WS_SAV();
		Assert.True(ws.MajClients(ds) && ws.MajProduits(ds) && ws.MajPieces(ds) && ws.MajProduitsInstalles(ds));

		Navigateur n = new Navigateur("http://localhost/");
		Assert.DoesNotContain("ctl01$ddlClient", n.Page);
		n.Poster("", "ctl01$btNouveauSAV", "Nouvelle demande");
		Assert.DoesNotContain("ctl01_btNouveauSAV", n.Page);
		// Choisir B, C puis A : le dernier choix change la sélection, quel que soit le premier client de la liste.
		n.Poster("ctl01$ddlClient", "ctl01$ddlClient", b.ToString());
		// C n'a aucun produit installé : son adresse s'affiche, sans ligne envoyée.
		n.Poster("ctl01$ddlClient", "ctl01$ddlClient", c.ToString());
		Assert.Contains("Client C<br>5 rue Haute<br>69001  Lyon", n.Page);
		n.Poster("ctl01$ddlClient", "ctl01$ddlClient", a.ToString());
		Assert.Contains("Client A<br>3 rue Vieille<br>13001  Marseille", n.Page);
		// Le premier produit installé est la ligne envoyée à ListePieces.
		Guid premier = n.Page.IndexOf("Installe " + x) < n.Page.IndexOf("Installe " + y) ? x : y;
		Guid second = premier == x ? y : x;
		Assert.Contains("<span id=\"ctl02_Label1\">Produit " + premier + "</span>", n.Page);
		Assert.Contains("Piece de " + premier, n.Page);

		n.Poster("ctl01$ddlProduit", "ctl01$ddlProduit", (second == x ? px : py).ToString());
		Assert.Contains("<span id=\"ctl02_Label1\">Produit " + second + "</span>", n.Page);
		Assert.Contains("Piece de " + second, n.Page);
		Assert.DoesNotContain("Piece de " + premier, n.Page);

		// Valider ne choisit aucun produit : la cellule est vide et la grille reste.
		n.Poster("", "ctl01$bvValiderNouveauSAV", "Valider");
		Assert.Contains("ctl01_btNouveauSAV", n.Page);
		Assert.DoesNotContain("ctl01$ddlClient", n.Page);
		Assert.Contains("Piece de " + second, n.Page);
	}

	[Fact]
	public void PageCarteValideLesNumerosPostes()
	{
		Navigateur n = new Navigateur("http://localhost/Carte.aspx");
		n.Poster("", "tbCarte", "4111111111111111", "btValider", "Valider");
		Assert.DoesNotContain("Carte non valide", n.Page);
		// Clé fausse, AMEX non acceptée, champ vide.
		foreach (string numero in new string[] { "4111111111111112", "378282246310005", "" })
		{
			n.Poster("", "tbCarte", numero, "btValider", "Valider");
			Assert.Contains("Carte non valide", n.Page);
		}

		// Un navigateur récent reçoit le script client et la fonction d'évaluation.
		WebClient wc = new WebClient();
		wc.Headers["User-Agent"] = "Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36";
		string page = wc.DownloadString("http://localhost/Carte.aspx");
		Assert.Contains("function CCControlValidatorEvaluateIsValid(val)", page);
		Assert.Contains("evaluationfunction=\"CCControlValidatorEvaluateIsValid\"", page);
	}
}
