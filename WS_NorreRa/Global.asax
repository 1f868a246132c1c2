<%@ Application Inherits="WS_NorreRa.Global" %>
