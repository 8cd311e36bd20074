<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WC_ContactGUI.ascx.cs" Inherits="BingMapProjectBetaVersion.WC_ContactGUI" %>
<h3>Liên hệ</h3>
