<%@ Application Inherits="OZWebClient.WebClientApplication" Language="C#" %>
