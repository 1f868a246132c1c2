using System;
using System.Web.UI;
using Microsoft.SharePoint.WebPartPages;
using Microsoft.SharePoint.WebPartPages.Communication;
using WebPartLibrary1;
using WebPartUserControlLibrary;

namespace Site
{
	/// <summary>
	/// Page hôte : tient les Web Parts et les connecte comme le ferait SharePoint. La ligne du
	/// fournisseur SAV devient la cellule ID_Produit du consommateur ListePieces.
	/// </summary>
	public class Accueil : Page
	{
		protected WebPart1 Texte;
		protected WebPartUserControl Sav;
		protected WebPartUserControl Pieces;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			Texte.Text = "<b>Prix & qualité</b>";
			Sav.EnsureInterfaces();
			Pieces.EnsureInterfaces();
			Sav.PartCommunicationConnect("RowProvider", Pieces, "CellConsumer", ConnectionRunAt.Server);
			Pieces.PartCommunicationConnect("CellConsumer", Sav, "RowProvider", ConnectionRunAt.Server);
			Sav.RowReady += new RowReadyEventHandler(Sav_RowReady);
		}

		/// <summary>
		/// Les connexions travaillent après les événements des contrôles.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			Sav.PartCommunicationInit();
			Pieces.PartCommunicationInit();
			Sav.PartCommunicationMain();
			Pieces.PartCommunicationMain();
			base.OnPreRender(e);
		}

		private void Sav_RowReady(object sender, RowReadyEventArgs e)
		{
			CellReadyEventArgs cellule = new CellReadyEventArgs();
			if (e.Rows[0] != null)
				cellule.Cell = e.Rows[0]["ID_Produit"];
			Pieces.CellReady(this, cellule);
		}
	}
}
