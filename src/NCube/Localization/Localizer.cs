using Microsoft.AspNetCore.Html;

namespace Cysano.Localization
{
    /// <summary>
    /// Translates text into the request's working language, formatting args into it.
    /// </summary>
    public delegate LocalizedString Localizer(string text, params object[] args);

    /// <summary>
    /// Translated text, written by a view as it is.
    /// </summary>
    public class LocalizedString : HtmlString
    {
        public LocalizedString(string value) : base(value)
        {
        }
    }
}
