<%@ Control Language="c#" AutoEventWireup="false" Inherits="DemoLibrary1.WebUserControl1" %>
<asp:TextBox id="TextBox1" runat="server"></asp:TextBox>
<asp:Button id="Button1" runat="server" Text="Bonjour"></asp:Button>
<asp:Calendar id="Calendar1" runat="server"></asp:Calendar>
