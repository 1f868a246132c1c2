<%@ WebService Language="C#" Class="WS_NorreRa.WS_SAV" %>
