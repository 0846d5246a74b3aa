/*
 * Message shapes for apps: App is one stored entry, and StoreAppReq wraps the App that a save
 * request carries.
 */
using System;

namespace CVBaseWebMsg
{
    public class AppMsg
    {
        public class App
        {
            public Int32 appId { get; set; }
            public string name { get; set; }
            public string url { get; set; }
            public bool isPublic { get; set; }
            /// <summary>
            /// The save handler overwrites this with the signed-in user's id.
            /// </summary>
            public Int32 userId { get; set; }
        }

        public class StoreAppReq
        {
            public App app { get; set; }
        }
    }
}
