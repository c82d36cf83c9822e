<%@ Application Inherits="MelneNo.MvcApplication" Language="C#" %>
