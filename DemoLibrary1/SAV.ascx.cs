/*
 * Lets a user pick a client and one of its installed products, then hands the matching product row
 * to the hosting control. On the first request the client list is filled from the service; later
 * postbacks keep it through view state. Choosing a client shows its address, reloads the product
 * list and hands over the first product's row. Choosing a product queries the same table again and
 * hands over that product's row. Two buttons swap which of the two panels is visible.
 */
namespace DemoLibrary1 
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Microsoft.SharePoint.WebPartPages.Communication;


	public partial class SAV : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Panel pListeSAV;
		protected System.Web.UI.WebControls.Panel pNouveauSAV;
		protected System.Web.UI.WebControls.Button btNouveauSAV;
		protected System.Web.UI.WebControls.Label lbClient;
		protected System.Web.UI.WebControls.DropDownList ddlClient;
		protected System.Web.UI.WebControls.DropDownList ddlProduit;
		protected System.Web.UI.WebControls.Button bvValiderNouveauSAV;

		/// <summary>
		/// Handlers are attached before base.OnInit, so the Load handler is already in place when
		/// Load is raised.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{	
			//
			// CODEGEN : Cet appel de méthode est requis par le Concepteur Web Form ASP.NET.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		///		le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{    
			this.btNouveauSAV.Click += new System.EventHandler(this.btNouveauSAV_Click);
			this.ddlClient.SelectedIndexChanged += new System.EventHandler(this.ddlClient_SelectedIndexChanged);
			this.ddlProduit.SelectedIndexChanged += new System.EventHandler(this.ddlProduit_SelectedIndexChanged);
			this.bvValiderNouveauSAV.Click += new System.EventHandler(this.bvValiderNouveauSAV_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		/// <summary>
		/// Au premier chargement, la liste de tous les clients.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Only the first request fills the list; on postbacks the items and the selection come
			// back from view state, and binding again would reset the user's choice.
			if (!IsPostBack)
			{
				WS_Velvatix.WS_SAV ws = new DemoLibrary1.WS_Velvatix.WS_SAV();
				ddlClient.DataSource = ws.ListeClients(Guid.Empty).Clients;
				ddlClient.DataTextField = "RaisonSociale";
				ddlClient.DataValueField = "ID_Client";
				ddlClient.DataBind();
			}
		}

		private void btNouveauSAV_Click(object sender, System.EventArgs e)
		{
			pNouveauSAV.Visible = true;
			pListeSAV.Visible = false;
		}

		private void bvValiderNouveauSAV_Click(object sender, System.EventArgs e)
		{
			pNouveauSAV.Visible = false;
			pListeSAV.Visible = true;
		}

		private void ddlClient_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			WS_Velvatix.WS_SAV ws = new DemoLibrary1.WS_Velvatix.WS_SAV();

			// The item value is the ID_Client bound in Page_Load, parsed back into a Guid; only
			// the first row of the returned Clients table is used.
			WS_Velvatix.DS_SAV.ClientsRow cr = ws.ListeClients(new Guid(ddlClient.SelectedItem.Value)).Clients[0];
			// Each field is encoded on its own, so the literal <br> tags stay markup while client
			// data cannot inject HTML.
			lbClient.Text = HttpUtility.HtmlEncode(cr.RaisonSociale) + "<br>" + HttpUtility.HtmlEncode(cr.Adresse) + "<br>" + HttpUtility.HtmlEncode(cr.CP) + "  " + HttpUtility.HtmlEncode(cr.Ville);

			WS_Velvatix.DS_SAV.ProduitsInstallesDataTable dt = ws.ListeProduitsInstalles(new Guid(ddlClient.SelectedItem.Value)).ProduitsInstalles;

			ddlProduit.DataSource = dt;
			ddlProduit.DataTextField = dt.NomPdtInstalleColumn.ColumnName;
			ddlProduit.DataValueField = dt.ID_ProduitInstalleColumn.ColumnName;
			// After DataBind the list selects its first item when it has any, so the filter below
			// targets the first product until the user picks another.
			ddlProduit.DataBind();
			// Sans produit installé, aucune ligne n'est transmise.
			if (ddlProduit.SelectedItem == null)
				return;

			// Quotes are doubled as DataView filter syntax requires: a value a'b gives the filter
			// <column>='a''b'.
			dt.DefaultView.RowFilter = dt.ID_ProduitInstalleColumn.ColumnName + "='" + ddlProduit.SelectedItem.Value.Replace("'", "''") + "'";

			// Informer les Web Parts du demandeur et du produit)
			((WebPartUserControlLibrary.WebPartUserControl)this.Parent).CurrentRow = dt.DefaultView[0].Row;
		}

		/// <summary>
		/// The table is fetched again because nothing from the client handler survives the
		/// postback; the lookup uses the client still selected in ddlClient.
		/// </summary>
		private void ddlProduit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			WS_Velvatix.WS_SAV ws = new DemoLibrary1.WS_Velvatix.WS_SAV();

			WS_Velvatix.DS_SAV.ProduitsInstallesDataTable dt = ws.ListeProduitsInstalles(new Guid(ddlClient.SelectedItem.Value)).ProduitsInstalles;

			dt.DefaultView.RowFilter = dt.ID_ProduitInstalleColumn.ColumnName + "='" + ddlProduit.SelectedItem.Value.Replace("'", "''") + "'";

			// Informer les Web Parts du demandeur et du produit)
			((WebPartUserControlLibrary.WebPartUserControl)this.Parent).CurrentRow = dt.DefaultView[0].Row;
		}

	}
}
