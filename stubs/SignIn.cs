// Stand-in for the sign-in service, which is not part of this back end.
using Microsoft.AspNetCore.Http;
using System;

namespace GALLANIX.WebServer.Stubs
{
    public static class SignIn
    {
        public static void Handle(HttpContext context, Int32 userId, string userName)
        {
            context.Session.SetInt32("UserId", userId);
            context.Session.SetString("UserName", userName);
            context.Session.SetString("UserGuid", Guid.NewGuid().ToString());
        }
    }
}
