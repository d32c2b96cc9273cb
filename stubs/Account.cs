// Sign-in stand-in for ABP's Account and Identity modules: a cookie sign-in form at /Account/Login,
// checked against the users under "Users" in appsettings.json (Id, UserName, Password), and sign-out.
using System.Security.Claims;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;

namespace Volo.Abp.Account.Web;

[Route("Account/[action]")]
public class AccountController(IConfiguration configuration) : Controller
{
    [HttpGet]
    public IActionResult Login(string userName, bool failed = false) => Content($"""
        <!DOCTYPE html><meta charset="utf-8"><title>Sign in</title>
        <form method="post">{(failed ? "<p>Invalid user name or password.</p>" : "")}
        <p><label>User name <input name="userName" value="{HtmlEncoder.Default.Encode(userName ?? "")}"></label>
        <p><label>Password <input name="password" type="password"></label>
        <p><button>Sign in</button>
        </form>
        """, "text/html");

    [HttpPost]
    public async Task<IActionResult> Login(string userName, string password, string returnUrl)
    {
        // Unlike ABP's Identity sign-in, the password is compared as plain text, and failed
        // attempts never lock the account.
        var user = configuration.GetSection("Users").GetChildren().FirstOrDefault(u => u["UserName"] == userName && u["Password"] == password);
        if (user == null)
        {
            return Login(userName, true);
        }
        await HttpContext.SignInAsync(new ClaimsPrincipal(new ClaimsIdentity(
            [new Claim(ClaimTypes.NameIdentifier, user["Id"]), new Claim(ClaimTypes.Name, userName)],
            CookieAuthenticationDefaults.AuthenticationScheme)));
        return LocalRedirect(Url.IsLocalUrl(returnUrl) ? returnUrl : "/");
    }

    public async Task<IActionResult> Logout()
    {
        await HttpContext.SignOutAsync();
        return LocalRedirect("/");
    }
}
