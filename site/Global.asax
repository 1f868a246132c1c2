<%@ Application Inherits="DemoLibrary1.Global" %>
