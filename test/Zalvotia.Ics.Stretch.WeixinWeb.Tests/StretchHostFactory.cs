/*
 * Builds the web host for the tests, each factory instance on a new SQLite file in the temp folder
 * that is deleted on dispose. Clients sign in and post forms as a browser would, fetching the page
 * first for its antiforgery token; Seed and Query open a scope per call for a fresh
 * StretchDbContext.
 */
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.Stretch.EntityFrameworkCore;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Tests;

/// <summary>
/// The host as the README starts it, on a SQLite file of its own.
/// </summary>
public class StretchHostFactory : WebApplicationFactory<Program>
{
    private readonly string _database = Path.Combine(Path.GetTempPath(), $"stretch-test-{Guid.NewGuid():N}.db");

    /// <summary>
    /// Read only in ConfigureWebHost, which runs when the host is first built, so entries added
    /// after that have no effect.
    /// </summary>
    public Dictionary<string, string> Settings { get; } = new();

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        // Pooling=false lets Dispose delete the file, since pooled SQLite connections would keep
        // it open.
        builder.UseSetting("ConnectionStrings:Default", "Data Source=" + _database + ";Pooling=false");
        foreach (var setting in Settings)
        {
            builder.UseSetting(setting.Key, setting.Value);
        }
    }

    /// <summary>
    /// Redirects are not followed, so tests see the 302s, while the client keeps cookies, which
    /// carries the sign-in.
    /// </summary>
    public HttpClient CreateAnonymousClient() =>
        CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });

    /// <summary>A client signed in through the stand-in's sign-in page.</summary>
    public async Task<HttpClient> SignInAsync(string userName)
    {
        var client = CreateAnonymousClient();
        var response = await PostFormAsync(client, "/Account/Login", new() { ["UserName"] = userName });
        Assert.Equal(System.Net.HttpStatusCode.Redirect, response.StatusCode);
        return client;
    }

    /// <summary>Posts a form with the antiforgery token of the page it is posted to.</summary>
    public static async Task<HttpResponseMessage> PostFormAsync(HttpClient client, string url, Dictionary<string, string> fields)
    {
        // The GET also sets the antiforgery cookie that the token must match, so the same client
        // has to post.
        var page = await client.GetStringAsync(url);
        // Adds the token to the caller's dictionary; if the page has no token, the field is sent
        // empty.
        fields["__RequestVerificationToken"] = Regex.Match(page, "__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        return await client.PostAsync(url, new FormUrlEncodedContent(fields));
    }

    public void Seed(params object[] entities)
    {
        using var scope = Services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<StretchDbContext>();
        db.AddRange(entities);
        db.SaveChanges();
    }

    public T Query<T>(Func<StretchDbContext, T> query)
    {
        using var scope = Services.CreateScope();
        // The context is disposed with the scope, so the query must materialize its result before
        // returning.
        return query(scope.ServiceProvider.GetRequiredService<StretchDbContext>());
    }

    protected override void Dispose(bool disposing)
    {
        // The host is stopped first so the database file is no longer in use when deleted.
        base.Dispose(disposing);
        File.Delete(_database);
    }
}
