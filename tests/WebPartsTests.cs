/*
 * Renders WebPart1 to a string to check its HTML encoding, and drives a WebPartUserControl
 * subclass through the connection calls a host page makes. The subclass records each
 * RegisterInterface call, so the test can see what EnsureInterfaces registers. The test then
 * checks the init arguments, checks that CellConsumerInit fires only after a CellConsumer
 * connection, and checks that PartCommunicationMain sends CurrentRow through RowReady.
 */
using System.Data;
using System.IO;
using System.Web.UI;
using Microsoft.SharePoint.WebPartPages;
using Microsoft.SharePoint.WebPartPages.Communication;
using WebPartLibrary1;
using WebPartUserControlLibrary;
using Xunit;

public class WebPartsTests
{
	static string Rendu(Control c)
	{
		StringWriter sw = new StringWriter();
		c.RenderControl(new HtmlTextWriter(sw));
		return sw.ToString();
	}

	[Fact]
	public void WebPart1AfficheSonTexteEncode()
	{
		WebPart1 wp = new WebPart1();
		// With no Text set, the part renders nothing at all.
		Assert.Equal("", Rendu(wp));
		wp.Text = "<b>Prix & qualité</b>";
		// The angle brackets, the ampersand and é are all encoded, é as a numeric reference.
		Assert.Equal("&lt;b&gt;Prix &amp; qualit&#233;&lt;/b&gt;", Rendu(wp));
	}
}

public class ConnexionsTests
{
	class Partie : WebPartUserControl
	{
		public string Interfaces = "";

		/// <summary>
		/// Appending to the string keeps the order of the registrations, which the assertion
		/// checks.
		/// </summary>
		protected override void RegisterInterface(string interfaceName, string interfaceType, int maxConnections, ConnectionRunAt runAtOptions, object interfaceObject, string interfaceClientReference, string menuLabel, string description)
		{
			Interfaces += interfaceName + ":" + interfaceType + ";";
		}
	}

	[Fact]
	public void InterfacesInitialisationEtLigneEnvoyee()
	{
		Partie wp = new Partie();
		wp.EnsureInterfaces();
		Assert.Equal("RowProvider:IRowProvider;CellConsumer:ICellConsumer;", wp.Interfaces);
		Assert.Null(wp.GetInitEventArgs("Autre"));
		Assert.Equal("Field", ((CellConsumerInitEventArgs)wp.GetInitEventArgs("CellConsumer")).FieldName);
		Assert.Equal(wp.FieldDisplay, ((RowProviderInitEventArgs)wp.GetInitEventArgs("RowProvider")).FieldDisplayList);

		// L'initialisation du consommateur n'est envoyée qu'une fois une connexion CellConsumer faite.
		int inits = 0;
		wp.CellConsumerInit += delegate { inits++; };
		wp.PartCommunicationInit();
		wp.PartCommunicationConnect("RowProvider", wp, "CellConsumer", ConnectionRunAt.Server);
		// Connecting only the RowProvider side leaves ConnectionCount at 0, and the earlier
		// PartCommunicationInit raised no event.
		Assert.Equal(0, wp.ConnectionCount);
		wp.PartCommunicationConnect("CellConsumer", wp, "RowProvider", ConnectionRunAt.Server);
		wp.PartCommunicationInit();
		// Only the PartCommunicationInit made after the CellConsumer connection raised
		// CellConsumerInit, so the count is one.
		Assert.Equal(1, inits);

		DataTable t = new DataTable();
		t.Columns.Add("ID_Produit");
		wp.CurrentRow = t.Rows.Add("p1");
		DataRow[] envoyees = null;
		wp.RowReady += delegate(object sender, RowReadyEventArgs e) { envoyees = e.Rows; };
		wp.PartCommunicationMain();
		// Assert.Same checks that the handler receives this exact row object.
		Assert.Same(wp.CurrentRow, envoyees[0]);
	}
}
