<%@ Application Codebehind="Global.asax.cs" Inherits="Brinofen.Web.UI.WebApiApplication" Language="C#" %>
