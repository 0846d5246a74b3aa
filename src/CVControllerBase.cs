/*
 * Base for controllers that work from the current request. The constructor takes the request and
 * its session through the service provider. WebSessionInfo reads the sign-in values from that
 * session, and GetConvertParameter turns a route or query value into a typed parameter.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace GALLANIX.WebServer.Controllers
{
    public abstract class CVControllerBase : ControllerBase
    {
        protected WebSessionInfo WebSessionInfo;
        private HttpRequest request;

        /// <summary>
        /// Needs the HttpContext accessor and session services registered in Program; without them
        /// the service lookup or the Session read throws.
        /// </summary>
        public CVControllerBase(IServiceProvider serviceProvider)
        {
            // HttpContext is set only after the controller is built.
            this.request = serviceProvider.GetRequiredService<IHttpContextAccessor>().HttpContext.Request;
            this.WebSessionInfo = new WebSessionInfo(this.request.HttpContext.Session);
        }

        protected T GetConvertParameter<T>(string name, T defaultValue, string caller)
        {
            try
            {
                // A route value wins over the query string; with T Int32, ?page=3 gives 3, while
                // ?page=abc throws inside and returns defaultValue.
                return (T)Convert.ChangeType(this.request.RouteValues[name] ?? this.request.Query[name].ToString(), typeof(T));
            }
            catch
            {
                return defaultValue;
            }
        }
    }

    // Reads the user that sign-in stored in the session.
    public class WebSessionInfo
    {
        private ISession session;

        public WebSessionInfo(ISession session)
        {
            this.session = session;
        }

        public Int32 LocaleId => this.session.GetInt32("LocaleId") ?? 0;

        /// <summary>
        /// The keys match what the sign-in endpoint writes; before sign-in the id is 0 and the
        /// strings are null.
        /// </summary>
        public void GetLoggedInUserInfo(out string userGuid, out Int32 userId, out string userName)
        {
            userGuid = this.session.GetString("UserGuid");
            userId = this.session.GetInt32("UserId") ?? 0;
            userName = this.session.GetString("UserName");
        }
    }
}
