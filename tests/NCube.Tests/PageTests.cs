/*
 * Checks that the page base classes read the working language and currency from request items,
 * list enabled rows in id order, translate through the resource table, and read or issue the
 * device id cookie. Serve builds each request and publishes it so the pages find it.
 */
using System.Linq;
using System.Threading.Tasks;
using Cysano.NCube.MVC;
using DH.Entity;
using Microsoft.AspNetCore.Http;
using Xunit;

namespace Cysano.NCube.Tests
{
    public class PageTests
    {
        class Page : CysanoRazorPage
        {
            public override Task ExecuteAsync() => Task.CompletedTask;
        }

        class DGPage : DGRazorPage
        {
            public override Task ExecuteAsync() => Task.CompletedTask;
        }

        /// <summary>
        /// HttpContextAccessor keeps the current context in static async-local storage, so setting
        /// it on a new instance makes this context what HttpContext.Current returns.
        /// </summary>
        static DefaultHttpContext Serve(string cookie = null)
        {
            var context = new DefaultHttpContext();
            context.Items["WorkingLanguage"] = Language.FindAll().Single(x => x.Id == 1);
            context.Items["WorkingCurrency"] = Currencies.GetAll(x => x.Id == 2).Single();
            // A null cookie sends no header, while an empty one sends DeviceId with no value.
            if (cookie != null) context.Request.Headers.Cookie = "DeviceId=" + cookie;
            new HttpContextAccessor().HttpContext = context;
            return context;
        }

        [Fact]
        public void PageReadsRequestItemsAndEnabledRowsInIdOrder()
        {
            var context = Serve();
            var page = new Page();

            Assert.Same(context.Items["WorkingLanguage"], page.Language);
            Assert.Same(context.Items["WorkingCurrency"], page.Currency);
            // The expected ids rely on rows 1 and 2 being the enabled ones in the Data JSON files.
            Assert.Equal(new[] { 1, 2 }, page.LanguageList.Select(x => x.Id));
            Assert.Equal(new[] { 1, 2 }, page.CurrencyList.Select(x => x.Id));
        }

        [Fact]
        public void TTranslatesIntoWorkingLanguage()
        {
            var context = Serve();
            var page = new Page();
            var dg = new DGPage();

            Assert.Equal("Welcome, Ann!", page.T("Welcome, {0}", "Ann").Value);
            Assert.Equal("Welcome, Ann!", dg.T("Welcome, {0}", "Ann").Value);
            // A name with no stored resource comes back as given, without args formatted into it.
            Assert.Equal("Missing {0}", page.T("Missing {0}", "Ann").Value);
            Assert.Equal("Missing {0}", dg.T("Missing {0}", "Ann").Value);

            // Swapping the item mid-test shows that each call looks the language up again.
            context.Items["WorkingLanguage"] = Language.FindAll().Single(x => x.Id == 2);
            Assert.Equal("欢迎，Ann！", page.T("Welcome, {0}", "Ann").Value);
            Assert.Equal("欢迎，Ann！", dg.T("Welcome, {0}", "Ann").Value);
            Assert.Same(context.Items["WorkingLanguage"], dg.language);
            Assert.Equal(new[] { 1, 2 }, dg.languagelist.Select(x => x.Id));
        }

        /// <summary>
        /// FillDeviceId treats null and empty alike, so both must issue a new id.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("")]
        public void SIdIsIssuedOncePerRequestWithoutCookie(string cookie)
        {
            var context = Serve(cookie: cookie);
            var page = new Page();

            var id = page.SId;
            Assert.False(string.IsNullOrEmpty(id));
            // The second read finds the id already stored in request items, so no second cookie is
            // issued.
            Assert.Equal(id, page.SId);
            Assert.Equal("DeviceId=" + id + "; path=/", context.Response.Headers.SetCookie.ToString());
        }

        [Fact]
        public void SIdIsReadFromCookie()
        {
            var context = Serve(cookie: "abc");

            Assert.Equal("abc", new Page().SId);
            // An existing cookie leaves Set-Cookie empty.
            Assert.Equal(0, context.Response.Headers.SetCookie.Count);
        }
    }
}
