<%@ Application Inherits="PelleNex.MvcApplication" %>
