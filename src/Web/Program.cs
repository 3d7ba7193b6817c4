/*
 * Hosts MVC on the default route and sets each request's working language and currency before any
 * controller runs.
 */
using System.Linq;
using DH.Entity;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
builder.Services.AddHttpContextAccessor();

var app = builder.Build();
app.Use(async (context, next) =>
{
    // MinBy picks the enabled row with the lowest id; with no enabled rows it yields null.
    context.Items["WorkingLanguage"] = Language.FindByStatus(true).MinBy(x => x.Id);
    context.Items["WorkingCurrency"] = Currencies.GetAll(x => x.Status).MinBy(x => x.Id);
    await next();
});
app.MapDefaultControllerRoute();
app.Run();

public class HomeController : Controller
{
    public IActionResult Index() => View();
}
