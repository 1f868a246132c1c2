<%@ Control Language="c#" AutoEventWireup="false" Inherits="DemoLibrary1.SAV" %>
<asp:Panel id="pListeSAV" runat="server">
	Demandes SAV
	<asp:Button id="btNouveauSAV" runat="server" Text="Nouvelle demande"></asp:Button>
</asp:Panel>
<asp:Panel id="pNouveauSAV" runat="server" Visible="False">
	Client : <asp:DropDownList id="ddlClient" runat="server" AutoPostBack="True"></asp:DropDownList><br>
	<asp:Label id="lbClient" runat="server"></asp:Label><br>
	Produit : <asp:DropDownList id="ddlProduit" runat="server" AutoPostBack="True"></asp:DropDownList><br>
	<asp:Button id="bvValiderNouveauSAV" runat="server" Text="Valider"></asp:Button>
</asp:Panel>
