/*
 * Base class for Razor views that exposes the per-request language and currency from
 * HttpContext.Current.Items, the enabled languages and currencies sorted by Id, a device id, and a
 * localizer T that turns resource keys into text.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Razor;
using NewLife;
using System.Text.Json;
using System.Web;
using System.Linq.Expressions;
using DH.Entity;
using Cysano;
using Cysano.Webs;
using Cysano.Localization;

namespace Cysano.NCube.MVC
{
    public abstract class CysanoRazorPage<TModel> : RazorPage<TModel>
    {
        /// <summary>
        /// Null when the request has no "WorkingLanguage" item or it holds another type.
        /// </summary>
        public Language Language => HttpContext.Current.Items["WorkingLanguage"] as Language;

        public IEnumerable<Language> LanguageList => Language.FindByStatus(true).OrderBy(x => x.Id);

        public Currencies Currency => HttpContext.Current.Items["WorkingCurrency"] as Currencies;

        public IEnumerable<Currencies> CurrencyList => Currencies.GetAll(null).Where(e => e.Status).OrderBy(x => x.Id);

        public string SId => DHWebHelper.FillDeviceId(HttpContext.Current);

        private Localizer _localizer;
        public Localizer T
        {
            get
            {
                if (null == _localizer)
                {
                    // Built once per page instance and cached in _localizer.
                    _localizer = (format, args) =>
                    {
                        var result = LocaleStringResource.GetResource(format);
                        // A missing or empty resource returns the key itself, unformatted.
                        if (result.IsNullOrEmpty())
                            return new LocalizedString(format);
                        // Resource "{0} items" with args [3] gives "3 items"; with no args the
                        // resource is returned as is.
                        return new LocalizedString(args == null || args.Length == 0 ? result : string.Format(result, args));
                    };
                }
                return _localizer;
            }
        }
    }

    /// <summary>
    /// Non-generic variant for views without a typed model.
    /// </summary>
    public abstract class CysanoRazorPage : CysanoRazorPage<object>
    {
    }
}
