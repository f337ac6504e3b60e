// Stand-in for the Template service: serves the SDK's routes from memory, where --urls says.
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Server.Template.Stub;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllers();
builder.Services.AddSingleton<TemplateRepository>();

var app = builder.Build();
app.MapControllers();
app.Run();
