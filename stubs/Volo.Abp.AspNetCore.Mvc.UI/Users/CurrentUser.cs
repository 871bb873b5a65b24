// Stand-in for ABP's current user: the signed-in user of the request.
using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Users;

/// <summary>
/// Unlike ABP's interface, this stub omits IsAuthenticated, UserName, roles and tenant.
/// </summary>
public interface ICurrentUser
{
    Guid? Id { get; }

    string? Name { get; }
}

public class CurrentUser(IHttpContextAccessor httpContextAccessor) : ICurrentUser, ITransientDependency
{
    public Guid? Id => Guid.TryParse(Find(ClaimTypes.NameIdentifier), out var id) ? id : null;

    public string? Name => Find(ClaimTypes.Name);

    private string? Find(string claimType) => httpContextAccessor.HttpContext?.User.FindFirst(claimType)?.Value;
}
