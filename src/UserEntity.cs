/*
 * A plain user record; the app handler reads only its userId.
 */
using System;

namespace CvEntitiesMsg
{
    public class UserEntity
    {
        public Int32 userId { get; set; }
        public string userGUID { get; set; }
        public string userName { get; set; }
    }
}
