using Microsoft.AspNetCore.Http;

namespace Cysano.Webs
{
    /// <summary>
    /// The request being served, as the host's HttpContextAccessor holds it.
    /// </summary>
    public static class HttpContext
    {
        private static readonly HttpContextAccessor Accessor = new HttpContextAccessor();

        public static Microsoft.AspNetCore.Http.HttpContext Current => Accessor.HttpContext;
    }
}
