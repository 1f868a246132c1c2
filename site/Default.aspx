<%@ Page Language="C#" AutoEventWireup="false" Inherits="Site.Accueil" %>
<%@ Register TagPrefix="wp" Namespace="WebPartLibrary1" Assembly="WebPartLibrary1" %>
<%@ Register TagPrefix="wp" Namespace="WebPartUserControlLibrary" Assembly="WebPartUserControlLibrary" %>
<html>
<head><title>Back end</title></head>
<body>
<form id="Form1" runat="server">
<wp:WebPart1 id="Texte" runat="server" />
<hr><wp:WebPartUserControl id="Bonjour" runat="server" />
<hr><wp:WebPartUserControl id="Sav" runat="server" RessourceName="DemoLibrary1.SAV.ascx" />
<hr><wp:WebPartUserControl id="Pieces" runat="server" RessourceName="DemoLibrary1.ListePieces.ascx" />
<hr><wp:WebPartUserControl id="Absent" runat="server" RessourceName="DemoLibrary1.Absent.ascx" />
</form>
</body>
</html>
