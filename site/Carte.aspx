<%@ Page Language="C#" %>
<%@ Register TagPrefix="cc" Namespace="CCValidator" Assembly="CCValidator" %>
<html>
<head><title>Carte bancaire</title></head>
<body>
<form id="Form1" runat="server">
Numéro de carte : <asp:TextBox id="tbCarte" runat="server" />
<cc:CCControlValidator id="vCarte" runat="server" ControlToValidate="tbCarte" CarteAcceptees="CB, MasterCard" ErrorMessage="Carte non valide" Text="Carte non valide" />
<asp:Button id="btValider" runat="server" Text="Valider" />
</form>
</body>
</html>
