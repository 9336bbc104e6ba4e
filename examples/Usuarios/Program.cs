using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using TalriLio.Application.Models;
using TalriLio.Repository;

// Part 003 on the SQLite file of the BI schema: checks a login and password, prints the user's
// profile and the reports with their permissions, then saves and reads back a refresh token.
// Usage: dotnet run -- <login> <password> [database file, bi.db by default]
if (args.Length < 2)
{
    Console.WriteLine("usage: Usuarios <login> <password> [database file]");
    return 1;
}
string file = args.Length > 2 ? args[2] : "bi.db";
using var context = new DatabaseContext(new DbContextOptionsBuilder<DatabaseContext>().UseSqlite("Data Source=" + file).Options);

var users = new UserRepository(context);
User user = await users.Authenticate(args[0], args[1]);
Console.WriteLine("login " + args[0] + (await users.ExistsUser(args[0]) ? " exists" : " does not exist")
    + "; authenticated: " + (user != null ? "yes" : "no"));
if (user != null)
{
    Console.WriteLine("user " + user.Id + " " + user.Description + " <" + user.Email + ">, profile " + user.UserProfileId + " " + user.UserProfile?.Description);
}

foreach (Report report in await new ReportManager(context).GetAll())
{
    Console.WriteLine("report " + report.Id + " " + report.Title + " (" + report.FileSource + ", " + (report.IsActive ? "active" : "inactive") + ")");
    foreach (ReportPermission permission in report.ReportPermissions.OrderBy(p => p.Id))
    {
        Console.WriteLine("  permission " + permission.Id + ": profile " + permission.UserProfileId + ", user " + permission.UserId + ", " + (permission.IsActive ? "active" : "inactive"));
    }
}

var tokens = new RefreshTokenRepository(new InMemoryDatabaseContext());
await tokens.Save(new RefreshToken { Token = Guid.NewGuid().ToString("N"), Username = args[0] });
string token = Guid.NewGuid().ToString("N");
await tokens.Save(new RefreshToken { Token = token, Username = args[0] });
Console.WriteLine("refresh token " + token + " belongs to " + (await tokens.Get(token)).Username);
return 0;
