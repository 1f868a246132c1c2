/*
 * Runs the WS_SAV service end to end against the database. Each test writes rows into a fresh
 * DS_SAV through the Maj operations, then reads them back with the Liste operations to check Guid
 * filtering, updates, deletions and refusals. Every key is a new Guid, so tests can share the
 * database without clashing; an unfiltered read may also return other tests' rows, which is why
 * the tests use Find and a >= count. One test seeds a table directly through Base, and the last
 * one sends raw SOAP to TestBoitier.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using DemoLibrary1.WS_Velvatix;
using Xunit;

/// <summary>
/// Le service WS_SAV servi par serveurs.sh, appelé par le client SOAP de DemoLibrary1.
/// </summary>
public class ServiceTests
{
	/// <summary>
	/// xUnit creates a new class instance for each test, so each test gets its own proxy.
	/// </summary>
	WS_SAV ws = new WS_SAV();

	static DataRow Ligne(DS_SAV ds, string table, params object[] valeurs)
	{
		// Rows.Add with an object array fills the columns in the order DS_SAV declared them, so
		// the values must follow that order; a null leaves the column at its default, which is
		// DBNull here.
		return ds.Tables[table].Rows.Add(valeurs);
	}

	[Fact]
	public void ClientsEnregistresPuisRelusParGuid()
	{
		Guid a = Guid.NewGuid(), b = Guid.NewGuid();
		DS_SAV ds = new DS_SAV();
		Ligne(ds, "Clients", a, "Dupont SA", "1 rue Haute", "75001", "Paris");
		Ligne(ds, "Clients", b, "Martin", "2 quai Bas", "69002", "Lyon");
		Assert.True(ws.MajClients(ds));

		// Filtering on ID_Client with a returns only the Dupont SA row.
		DS_SAV.ClientsDataTable un = ws.ListeClients(a).Clients;
		Assert.Equal(1, un.Rows.Count);
		Assert.Equal("Dupont SA|1 rue Haute|75001|Paris", un[0].RaisonSociale + "|" + un[0].Adresse + "|" + un[0].CP + "|" + un[0].Ville);
		// Guid.Empty means no filter, so the whole table arrives; Find on the Guid key picks out
		// this test's rows among those of other tests.
		DataTable tous = ws.ListeClients(Guid.Empty).Clients;
		Assert.NotNull(tous.Rows.Find(a));
		Assert.NotNull(tous.Rows.Find(b));

		DS_SAV lu = ws.ListeClients(b);
		// Changing a row that was read marks it Modified, so the update sends an UPDATE for it
		// rather than an INSERT.
		lu.Clients.Rows[0]["Ville"] = "Lyon 2e";
		Assert.True(ws.MajDonnesSAV(lu, ChoixMaj.InfoClient));
		Assert.Equal("Lyon 2e", ws.ListeClients(b).Clients[0].Ville);

		// Une clé déjà présente : la base refuse.
		DS_SAV double_ = new DS_SAV();
		Ligne(double_, "Clients", a, "Autre", null, null, null);
		Assert.False(ws.MajClients(double_));
	}

	[Fact]
	public void PiecesProduitsEtProduitsInstallesFiltres()
	{
		Guid agence = Guid.NewGuid(), produit = Guid.NewGuid(), autre = Guid.NewGuid(), client = Guid.NewGuid();
		DS_SAV ds = new DS_SAV();
		Ligne(ds, "Produits", produit, agence, "Chaudière");
		Ligne(ds, "Produits", autre, Guid.NewGuid(), "Pompe");
		Ligne(ds, "Pieces", Guid.NewGuid(), produit, "Brûleur");
		Ligne(ds, "Pieces", Guid.NewGuid(), produit, "Vanne");
		Ligne(ds, "Pieces", Guid.NewGuid(), autre, "Joint");
		Ligne(ds, "ProduitsInstalles", Guid.NewGuid(), client, produit, "Chaudière du client", "B-1", null);
		Ligne(ds, "ProduitsInstalles", Guid.NewGuid(), Guid.NewGuid(), autre, "Pompe d'un autre", null, null);
		Assert.True(ws.MajProduits(ds));
		Assert.True(ws.MajPieces(ds));
		Assert.True(ws.MajProduitsInstalles(ds));

		// A product Guid returns that product's two pieces plus the product's own row, so Produits
		// holds exactly one row.
		DS_SAV pieces = ws.ListePieces(produit);
		Assert.Equal(2, pieces.Pieces.Rows.Count);
		Assert.Equal(1, pieces.Produits.Rows.Count);
		Assert.Equal("Chaudière", pieces.Produits[0].Nom);
		DS_SAV produits = ws.ListeProduits(agence);
		Assert.Equal(1, produits.Produits.Rows.Count);
		Assert.Equal(produit, produits.Produits.Rows[0]["ID_Produit"]);
		DS_SAV installes = ws.ListeProduitsInstalles(client);
		Assert.Equal(1, installes.ProduitsInstalles.Rows.Count);
		Assert.Equal("Chaudière du client", installes.ProduitsInstalles.Rows[0]["NomPdtInstalle"]);
		// The count is >= because other tests also add pieces to the same table.
		Assert.True(ws.ListePieces(Guid.Empty).Pieces.Rows.Count >= 3);
	}

	[Fact]
	public void InterventionsActionsOperationsEtSuppression()
	{
		Guid sav = Guid.NewGuid(), action = Guid.NewGuid(), action2 = Guid.NewGuid(), op = Guid.NewGuid();
		DS_SAV ds = new DS_SAV();
		Ligne(ds, "SAV", sav, "Intervention");
		Ligne(ds, "Action_SAV", action, "Remplacement");
		Ligne(ds, "Op_Usuelles", op, "Ramonage");
		Assert.True(ws.MajSAV(ds));
		Assert.True(ws.MajActionSAV(ds));
		Assert.True(ws.MajOperationsUsuelles(ds));
		DS_SAV ds2 = new DS_SAV();
		Ligne(ds2, "Action_SAV", action2, "Réglage");
		Assert.True(ws.MajDonnesSAV(ds2, ChoixMaj.ActionSAV));

		Assert.NotNull(ws.ListeSAV().Tables["SAV"].Rows.Find(sav));
		Assert.NotNull(ws.ListeActionSAV().Tables["Action_SAV"].Rows.Find(action2));
		Assert.NotNull(ws.ListeOperationUsuelles().Tables["Op_Usuelles"].Rows.Find(op));
		// The mode is passed as an int; as these assertions expect, 3 selects Action_SAV and 4
		// selects SAV.
		Assert.NotNull(ws.LireDonneesSAV(3).Tables["Action_SAV"].Rows.Find(action));
		Assert.NotNull(ws.LireDonneesSAV(4).Tables["SAV"].Rows.Find(sav));

		// Appel asynchrone Begin/End du client, puis suppression d'une ligne relue.
		DS_SAV lu = ws.EndListeActionSAV(ws.BeginListeActionSAV(null, null));
		// Delete only marks the row Deleted, so the update sends a DELETE for action while action2
		// stays untouched.
		lu.Tables["Action_SAV"].Rows.Find(action).Delete();
		Assert.True(ws.MajActionSAV(lu));
		Assert.Null(ws.ListeActionSAV().Tables["Action_SAV"].Rows.Find(action));
		Assert.NotNull(ws.ListeActionSAV().Tables["Action_SAV"].Rows.Find(action2));
	}

	[Fact]
	public void DemandesSAVMisesDansLaTable()
	{
		Guid demande = Guid.NewGuid();
		// The INSERT gives both columns in table order, and Base binds @id to the Guid.
		Base.Executer("INSERT INTO \"Demande_SAV\" VALUES (@id, 'Fuite')", demande);
		DataRow r = ws.ListeDemandeSAV().Tables["Demande_SAV"].Rows.Find(demande);
		Assert.Equal("Fuite", r["Libelle"]);
	}

	[Fact]
	public void InformationsDuBoitier()
	{
		Guid installe = Guid.NewGuid(), client = Guid.NewGuid();
		DS_SAV ds = new DS_SAV();
		// The boitier id is built from the row's new Guid, so it is unique on every run;
		// MajInfoBoitier matches rows on this text.
		Ligne(ds, "ProduitsInstalles", installe, client, Guid.NewGuid(), "Chaudière", "B-" + installe, null);
		Assert.True(ws.MajProduitsInstalles(ds));

		Assert.True(ws.MajInfoBoitier("B-" + installe, "Ready;4500"));
		Assert.Equal("Ready;4500", ws.ListeProduitsInstalles(client).ProduitsInstalles.Rows[0]["InfoBoitier"]);
		// An unknown boitier updates no row, so the call returns false.
		Assert.False(ws.MajInfoBoitier("B-inconnu", "Ready"));
	}

	static string Soap(string operation, string corps)
	{
		WebClient wc = new WebClient();
		wc.Encoding = Encoding.UTF8;
		wc.Headers["Content-Type"] = "text/xml; charset=utf-8";
		// The quoted SOAPAction names the operation in tempuri.org, the default namespace of ASMX
		// services.
		wc.Headers["SOAPAction"] = "\"http://tempuri.org/" + operation + "\"";
		return wc.UploadString("http://localhost/DevDays2004/WS_Service/TestBoitier.asmx",
			"<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><" + operation
			+ " xmlns=\"http://tempuri.org/\">" + corps + "</" + operation + "></soap:Body></soap:Envelope>");
	}

	[Fact]
	public void TestBoitierGardeSonIdentifiant()
	{
		// SetID must come first; GetInformation then returns the stored id followed by fixed
		// fields, which the assertion matches verbatim.
		Soap("SetID", "<id>B-42</id>");
		Assert.Contains("<GetInformationResult>B-42;Ready;4500;10;5;28/11/2003;http://www.service-device.example/WS/WS_SAV.asmx</GetInformationResult>",
			Soap("GetInformation", "<id>B-42</id>"));
	}
}
