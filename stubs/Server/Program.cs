// gBizIDのサインインサービス（/oauth/...）とリモート署名サーバー（RSSP、/rssp/...）のスタンドイン。
// 本物のサービスの代わりに、管理ツールの呼び出し方どおりに動く開発・テスト用のサーバー。
// 起動時に --data（アカウント等のデータファイル）と --account（サインインさせるアカウント名）を指定する。
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.WebUtilities;

// Loads a JSON data file at startup, picks the one account named by configuration, and serves a
// sign-in flow and a certificate listing from it. The flow runs authorize, then token, then
// userinfo or credentials/list, sharing state only through in-memory dictionaries that are empty
// after each restart. Each code works once and is checked against its client, redirect URI and
// SHA-256 PKCE verifier. ID tokens are signed with an RSA key made at startup and published at
// /oauth/jwks. Logout drops every access token of its client.
var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();

var data = JsonNode.Parse(File.ReadAllText(app.Configuration["data"]!))!;
var account = data["accounts"]!.AsArray().First(a => (string?)a!["name"] == app.Configuration["account"])!;
JsonNode? Client(string? clientId) => data["clients"]!.AsArray().FirstOrDefault(c => (string?)c!["client_id"] == clientId);

using var rsa = RSA.Create(2048);
var kid = Guid.NewGuid().ToString("N");
var codes = new ConcurrentDictionary<string, (string ClientId, string RedirectUri, string? Nonce, string? Challenge)>();
var tokens = new ConcurrentDictionary<string, string>();   // アクセストークン → クライアントID

string B64(byte[] bytes) => Base64UrlTextEncoder.Encode(bytes);
string NewToken() => B64(RandomNumberGenerator.GetBytes(32));
IResult Error(int status, string error, string description) =>
    Results.Json(new { error, error_description = description }, statusCode: status);
string? Bearer(HttpRequest request)
{
    var header = request.Headers.Authorization.ToString();
    return header.StartsWith("Bearer ") ? header["Bearer ".Length..] : null;
}

app.MapGet("/oauth/.well-known/openid-configuration", (HttpRequest request) =>
{
    var issuer = $"https://{request.Host}/oauth/";
    return Results.Json(new
    {
        issuer,
        authorization_endpoint = issuer + "authorize",
        token_endpoint = issuer + "token",
        userinfo_endpoint = issuer + "userinfo",
        jwks_uri = issuer + "jwks",
        response_types_supported = new[] { "code" },
        subject_types_supported = new[] { "public" },
        id_token_signing_alg_values_supported = new[] { "RS256" },
        code_challenge_methods_supported = new[] { "S256" },
    });
});

app.MapGet("/oauth/jwks", () =>
{
    var p = rsa.ExportParameters(false);
    return Results.Json(new { keys = new[] { new { kid, kty = "RSA", use = "sig", alg = "RS256", n = B64(p.Modulus!), e = B64(p.Exponent!) } } });
});

app.MapGet("/oauth/authorize", (HttpRequest request) =>
{
    var q = request.Query;
    string clientId = q["client_id"].ToString(), redirectUri = q["redirect_uri"].ToString(), state = q["state"].ToString();
    if (Client(clientId) == null)
    {
        return Results.Redirect($"{redirectUri}?error=unauthorized_client&error_description={Uri.EscapeDataString("unknown client_id")}&state={Uri.EscapeDataString(state)}");
    }
    if (q["response_type"] != "code" || q["code_challenge_method"] != "S256")
    {
        return Results.Redirect($"{redirectUri}?error=invalid_request&error_description={Uri.EscapeDataString("response_type=code and S256 are required")}&state={Uri.EscapeDataString(state)}");
    }
    var code = NewToken();
    codes[code] = (clientId, redirectUri, q["nonce"], q["code_challenge"]);
    return Results.Redirect($"{redirectUri}?code={code}&state={Uri.EscapeDataString(state)}");
});

app.MapPost("/oauth/token", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    if (!codes.TryRemove(form["code"].ToString(), out var grant))
    {
        return Error(400, "invalid_grant", "unknown or used code");
    }
    var verifier = form["code_verifier"].ToString();
    if (grant.ClientId != form["client_id"] || grant.RedirectUri != form["redirect_uri"]
        || B64(SHA256.HashData(Encoding.UTF8.GetBytes(verifier))) != grant.Challenge)
    {
        return Error(400, "invalid_grant", "client_id, redirect_uri or code_verifier does not match");
    }

    var accessToken = NewToken();
    tokens[accessToken] = grant.ClientId;
    var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    var header = B64(JsonSerializer.SerializeToUtf8Bytes(new { alg = "RS256", kid, typ = "JWT" }));
    var payload = B64(JsonSerializer.SerializeToUtf8Bytes(new
    {
        iss = $"https://{request.Host}/oauth/",
        aud = grant.ClientId,
        nonce = grant.Nonce,
        sub = (string?)account["sub"],
        jti = Guid.NewGuid().ToString(),
        iat = now,
        auth_time = now,
        exp = now + 600,
    }));
    var signature = B64(rsa.SignData(Encoding.ASCII.GetBytes($"{header}.{payload}"), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
    return Results.Json(new
    {
        access_token = accessToken,
        refresh_token = NewToken(),
        token_type = "Bearer",
        expires_in = 3600,
        id_token = $"{header}.{payload}.{signature}",
    });
});

app.MapGet("/oauth/userinfo", (HttpRequest request) =>
{
    if (Bearer(request) is not { } token || !tokens.ContainsKey(token))
    {
        return Error(401, "invalid_token", "unknown access token");
    }
    return Results.Json(new { sub = (string?)account["sub"], account_type = (string?)account["account_type"], mandate_info = account["mandate_info"] });
});

app.MapPost("/oauth/logout", async (HttpRequest request) =>
{
    var clientId = (await request.ReadFormAsync())["client_id"].ToString();
    var client = Client(clientId);
    if (client == null)
    {
        return Error(400, "unauthorized_client", "unknown client_id");
    }
    foreach (var token in tokens.Where(t => t.Value == clientId).Select(t => t.Key).ToList())
    {
        tokens.TryRemove(token, out _);
    }
    return Results.Redirect($"{client["url_scheme"]}callback-logout");
});

app.MapPost("/rssp/credentials/list", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    var known = data["rssp_clients"]!.AsArray().Any(c => (string?)c!["client_id"] == form["client_id"] && (string?)c!["client_secret"] == form["client_secret"]);
    if (!known)
    {
        return Error(401, "invalid_client", "client_id or client_secret is wrong");
    }
    if (Bearer(request) is not { } token || !tokens.ContainsKey(token))
    {
        return Error(401, "invalid_token", "unknown access token");
    }
    return Results.Json(account["certificates"]);
});

app.Run();
