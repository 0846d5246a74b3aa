/*
 * Serves the CvApps HTTP endpoints for listing quick-access tools and for listing, fetching,
 * saving and deleting apps. The constructor reads the logged-in user's GUID, id and name from the
 * session and packs them into one UserEntity. Each action builds a fresh CVWebHandlerCVApps around
 * that entity, calls one handler method and returns its result wrapped in Ok.
 */
using GALLANIX.WebServer.Handlers;
using GALLANIX.WebServer.Handlers.CVApps;
using CVBaseWebMsg;
using CvEntitiesMsg;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System;

namespace GALLANIX.WebServer.Controllers
{
    public class CVAppsController : CVControllerBase
    {
        private Int32 LoggedInUserId;
        private string LoggedInUsername;
        private string LoggedInUserGuid;
        private Int32 CurrentLocaleId;
        private IServiceProvider provider;
        private UserEntity UserEntity;

        public CVAppsController(IServiceProvider serviceProvider) : base(serviceProvider)
        {
            this.provider = serviceProvider;

            string loggedInUserGuid;
            Int32 loggedInUserId;
            string loggedInUsername;
            // User details are read once per controller instance, so every action in this instance
            // acts for the user known when it was constructed.
            this.WebSessionInfo.GetLoggedInUserInfo(out loggedInUserGuid, out loggedInUserId, out loggedInUsername);
            this.LoggedInUserId = loggedInUserId;
            this.LoggedInUsername = loggedInUsername;
            this.LoggedInUserGuid = loggedInUserGuid;
            this.CurrentLocaleId = this.WebSessionInfo.LocaleId;
            this.UserEntity = new UserEntity() { userId = LoggedInUserId, userGUID = LoggedInUserGuid, userName = LoggedInUsername };
        }

        #region AppsTools

        [HttpGet("CvApps/Tools")]
        public IActionResult GetQuickAccessTools()
        {
            // Falls back to false when the GetConvertParameter call does not give another value.
            var showPublic = GetConvertParameter<bool>("showPublic", false, "GetQuickAccessTools");

            var res = new CVWebHandlerCVApps(UserEntity).HandleGetQuickAccessTools(showPublic);
            return Ok(res);
        }

        [HttpGet("CvApps/Apps")]
        public IActionResult GetCVApps()
        {
            var res = new CVWebHandlerCVApps(UserEntity).HandleGetCVApps();
            return Ok(res);
        }

        [HttpGet("CvApps/Apps/{appId}")]
        public IActionResult GetCVApp(Int32 appId)
        {
            // The route-bound appId is overwritten by GetConvertParameter's result, with 0 as its
            // fallback value.
            appId = GetConvertParameter<Int32>("appId", 0, "GetCVApp");

            var res = new CVWebHandlerCVApps(UserEntity).HandleGetCVApps(appId);
            return Ok(res);
        }

        [HttpPost("CvApps/Apps")]
        public IActionResult SaveCVApp([FromBody] AppMsg.StoreAppReq req)
        {
            var res = new CVWebHandlerCVApps(UserEntity).HandleSaveCVApp(req);
            return Ok(res);
        }

        [HttpDelete("CvApps/Apps/{appId}")]
        public IActionResult DeleteCVApp(Int32 appId)
        {
            // As in GetCVApp, the appId handed to the delete handler comes from
            // GetConvertParameter, with 0 as fallback.
            appId = GetConvertParameter<Int32>("appId", 0, "DeleteCVApp");

            var res = new CVWebHandlerCVApps(UserEntity).HandleDeleteCVApp(appId);
            return Ok(res);
        }

        #endregion

    }
}
