namespace DemoLibrary1 
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Microsoft.SharePoint.WebPartPages.Communication;

	public partial class ListePieces : System.Web.UI.UserControl, Microsoft.SharePoint.WebPartPages.Communication.ICellConsumer
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Label Label1;

		/// <summary>
		/// The product whose parts are listed, taken from the cell sent by the provider Web Part.
		/// </summary>
		private System.Guid productGuid;

		public System.Guid ProductGuid 
		{
			get {	return productGuid; }
			set	{ productGuid = value; }
		}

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
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		private void BindGrid()
		{	
			WS_Velvatix.WS_SAV ws = new DemoLibrary1.WS_Velvatix.WS_SAV();
			WS_Velvatix.DS_SAV ds = ws.ListePieces(productGuid);

			DataGrid1.DataSource = ds.Pieces;
			DataGrid1.DataBind();

			// Encoded because Label.Text is rendered as raw markup. Needs at least one product row
			// in the reply; with none, the index throws.
			Label1.Text = HttpUtility.HtmlEncode(ds.Produits[0].Nom);

		}

		#region ICellConsumer Members

		public void CellReady(object sender, CellReadyEventArgs cellReadyArgs)
		{
			// A null cell means the provider sends no value, and the grid keeps its previous
			// content.
			if(cellReadyArgs.Cell != null)
			{
				// The cell's text must be in a GUID format, or the constructor throws
				// FormatException before any service call.
				ProductGuid = new System.Guid(cellReadyArgs.Cell.ToString());
				BindGrid();
			}
		}

		public void CellProviderInit(object sender, CellProviderInitEventArgs cellProviderInitArgs)
		{ }

		#endregion

		#region private vars

		public event CellConsumerInitEventHandler CellConsumerInit;
		
		#endregion
	}
}
