<%@ WebService Language="C#" Class="Boitier.TestBoitier" %>
