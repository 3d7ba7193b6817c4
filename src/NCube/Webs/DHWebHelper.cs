using System;
using NewLife;

namespace Cysano.Webs
{
    public static class DHWebHelper
    {
        public const string DeviceIdKey = "DeviceId";

        /// <summary>
        /// The device id from the request's cookie; without one, a new id is issued once per
        /// request and appended as the response cookie.
        /// </summary>
        public static string FillDeviceId(Microsoft.AspNetCore.Http.HttpContext context)
        {
            var id = context.Request.Cookies[DeviceIdKey];
            if (!id.IsNullOrEmpty()) return id;
            if (context.Items[DeviceIdKey] is string issued) return issued;

            id = Guid.NewGuid().ToString("N");
            context.Items[DeviceIdKey] = id;
            context.Response.Cookies.Append(DeviceIdKey, id);
            return id;
        }
    }
}
