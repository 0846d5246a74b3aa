/*
 * Stores apps in memory in a static list shared by every handler, while each handler instance acts
 * for one user. Every method locks the list. Saves set the owner from that user, reads and deletes
 * touch only that user's apps, and quick access also adds other users' public apps.
 */
using CVBaseWebMsg;
using CvEntitiesMsg;
using System;
using System.Collections.Generic;

namespace GALLANIX.WebServer.Handlers.CVApps
{
    // Keeps the apps in memory while the server runs.
    public class CVWebHandlerCVApps
    {
        private static List<AppMsg.App> apps = new List<AppMsg.App>();
        private static Int32 lastAppId;
        private UserEntity user;

        public CVWebHandlerCVApps(UserEntity user)
        {
            this.user = user;
        }

        public AppMsg.App HandleSaveCVApp(AppMsg.StoreAppReq req)
        {
            var app = req.app;
            // The owner always comes from the handler's user, whatever the request sent.
            app.userId = this.user.userId;
            lock (apps)
            {
                if (app.appId == 0)
                {
                    // Ids start at 1; with lastAppId at 4, a new app gets 5.
                    app.appId = ++lastAppId;
                }
                else if (apps.RemoveAll(a => a.appId == app.appId && a.userId == app.userId) == 0)
                {
                    // Only the owner's app is replaced.
                    return null;
                }
                // A replaced app is added again at the end of the list.
                apps.Add(app);
                return app;
            }
        }

        public List<AppMsg.App> HandleGetCVApps(Int32? appId = null)
        {
            lock (apps)
            {
                // A null appId returns all of the user's apps; the list is new but holds the
                // stored objects.
                return apps.FindAll(a => a.userId == this.user.userId && (appId == null || a.appId == appId));
            }
        }

        public List<AppMsg.App> HandleGetQuickAccessTools(bool showPublic)
        {
            lock (apps)
            {
                return apps.FindAll(a => a.userId == this.user.userId || (showPublic && a.isPublic));
            }
        }

        public bool HandleDeleteCVApp(Int32 appId)
        {
            lock (apps)
            {
                return apps.RemoveAll(a => a.appId == appId && a.userId == this.user.userId) > 0;
            }
        }
    }
}
