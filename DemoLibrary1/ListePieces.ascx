<%@ Control Language="c#" AutoEventWireup="false" Inherits="DemoLibrary1.ListePieces" %>
<asp:Label id="Label1" runat="server"></asp:Label>
<asp:DataGrid id="DataGrid1" runat="server"></asp:DataGrid>
