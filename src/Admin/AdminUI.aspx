<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminUI.aspx.cs" Inherits="BingMapProjectBetaVersion.Admin.AdminUI" %>
<!DOCTYPE html>
<html>
<head><title>Admin</title></head>
<body id="body" runat="server">
    <form id="form1" runat="server"></form>
</body>
</html>
