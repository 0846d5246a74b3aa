/*
 * Sets up controllers and an in-memory cookie session, maps sign-in, which fills the session, then
 * maps the controllers that read it.
 */
using GALLANIX.WebServer.Stubs;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllers();
builder.Services.AddDistributedMemoryCache();
builder.Services.AddSession();
builder.Services.AddHttpContextAccessor();
var app = builder.Build();
app.UseSession();
app.MapPost("/SignIn", SignIn.Handle);
app.MapControllers();
app.Run();
