// Stand-in for ABP's account module: cookie sign-in, by user name alone, for the users named in the
// configuration section "StandInUsers", each with the permissions granted to it there.
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Configuration;

namespace Volo.Abp.AspNetCore.Mvc.UI.Pages.Account;

public class LoginModel(IConfiguration configuration) : PageModel
{
    public const string PermissionClaimType = "Permission";

    [BindProperty]
    public string? UserName { get; set; }

    [BindProperty(SupportsGet = true)]
    public string? ReturnUrl { get; set; }

    public void OnGet()
    {
    }

    /// <summary>
    /// Only the user name is checked, against configuration; ABP's login page also verifies a
    /// password through ASP.NET Core Identity.
    /// </summary>
    public async Task<IActionResult> OnPostAsync()
    {
        var user = configuration.GetSection("StandInUsers").GetSection(UserName ?? "");
        if (string.IsNullOrEmpty(UserName) || !user.Exists())
        {
            ModelState.AddModelError(nameof(UserName), "Unknown user name.");
            return Page();
        }
        var claims = new List<Claim> { new(ClaimTypes.NameIdentifier, user["Id"]!), new(ClaimTypes.Name, UserName) };
        claims.AddRange(user.GetSection("Permissions").GetChildren().Select(p => new Claim(PermissionClaimType, p.Value!)));
        await HttpContext.SignInAsync(CookieAuthenticationDefaults.AuthenticationScheme,
            new ClaimsPrincipal(new ClaimsIdentity(claims, CookieAuthenticationDefaults.AuthenticationScheme)));
        return LocalRedirect(Url.IsLocalUrl(ReturnUrl) ? ReturnUrl : "~/");
    }
}
