/*
 * Base Razor page that gives views the current request's working language, the enabled languages,
 * and a lazily built localizer that looks up resource strings and formats them.
 */
using DH.Entity;
using Microsoft.AspNetCore.Mvc.Razor;
using Cysano.Localization;
using Cysano.Webs;
using System.Collections.Generic;
using System.Linq;
using NewLife;
namespace Cysano.NCube.MVC
{
    public abstract class DGRazorPage<TModel> : RazorPage<TModel>
    {
        public Language language
        {
            // The as cast yields null when the item is missing or is not a Language.
            get { return HttpContext.Current.Items["WorkingLanguage"] as Language; }
        }

        public IEnumerable<Language> languagelist
        {
            get
            {
                // Queried again on every access; enabled languages only, ordered by Id.
                return Language.FindByStatus(true).OrderBy(x => x.Id);
            }
        }

        private Localizer _localizer;
        public Localizer T
        {
            get
            {
                if (_localizer == null)
                {
                    _localizer = new Localizer(
                        (format, args) =>
                        {
                            var resFormat = LocaleStringResource.GetResource(format);
                            // An empty resource falls back to the key itself, and string.Format
                            // runs only when arguments are given.
                            return new LocalizedString(resFormat.IsNullOrEmpty() ? format : (args == null || args.Length == 0 ? resFormat : string.Format(resFormat, args)));
                        }
                    );
                }
                return _localizer;
            }
        }
    }

    /// <summary>
    /// For views that have no typed model.
    /// </summary>
    public abstract class DGRazorPage : DGRazorPage<object>
    {

    }
}
