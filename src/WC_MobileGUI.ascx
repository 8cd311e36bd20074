<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WC_MobileGUI.ascx.cs" Inherits="BingMapProjectBetaVersion.WC_MobileGUI" %>
<h3>Di động</h3>
