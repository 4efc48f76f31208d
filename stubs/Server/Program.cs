// Stand-in for the servers the client code calls, listening on 127.0.0.1 only:
// - the installer's licence API (INS InstallerApi, v2): a licence server, so it always refuses (LicenseNotExists);
// - the device backend (BRITETO DeviceApi, /p/device/V1/...): it knows no device, so it refuses every call (InvalidDevice);
// - the client download (INS DownloadPage): serves the file named on the command line, with range requests.
// A refusal is a non-2xx status whose body is the MemoryPack-packed ErrorCode, the form ApiHelpers reads.
// Usage: dotnet run --project stubs/Server -- <port> <file to serve>
using System.Net;
using BRITETO.Api;
using MemoryPack;

if (args.Length < 2 || !int.TryParse(args[0], out var port) || !File.Exists(args[1]))
{
    Console.Error.WriteLine("usage: Server <port> <existing file to serve at /download/device/client/>");
    return 2;
}
var payload = Path.GetFullPath(args[1]);

var builder = WebApplication.CreateSlimBuilder();
builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port));
var app = builder.Build();

app.MapGet("/p/installer/v2/device/check/{key}/{hwid}", (HttpContext c) => Refuse(c, 404, ErrorCode.LicenseNotExists));
app.MapGet("/p/installer/v2/device/install/{id}/{key}/{hwid}", (HttpContext c) => Refuse(c, 404, ErrorCode.LicenseNotExists));
app.Map("/p/device/V1/{**rest}", (HttpContext c) => Refuse(c, 401, ErrorCode.InvalidDevice));
// Results.File answers a range as a file server does: 206 with Content-Range, 416 past the end.
app.MapGet("/download/device/client/", () => Results.File(payload, "application/zip", enableRangeProcessing: true));

app.Run();
return 0;

static Task Refuse(HttpContext c, int status, ErrorCode code)
{
    c.Response.StatusCode = status;
    c.Response.ContentType = "application/octet-stream";
    return c.Response.Body.WriteAsync(MemoryPackSerializer.Serialize(code)).AsTask();
}
