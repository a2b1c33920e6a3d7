/*
 * Starts the report web service: loads appsettings.json from the program's folder and binds its
 * Setting section, with report_path made absolute against that folder. It shares that Setting as
 * one singleton and serves the controllers plus a Swagger document named reports.
 */
using System;
using System.IO;
using braberio.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.OpenApi.Models;

var builder = WebApplication.CreateBuilder(args);
// report_path is read beside the program, so templates are found wherever it is started from.
builder.Configuration.AddJsonFile(Path.Combine(AppContext.BaseDirectory, "appsettings.json"));
// A missing Setting section gives null here, and the next line then throws at startup.
var setting = builder.Configuration.GetSection("Setting").Get<Setting>();
setting.report_path = Path.Combine(AppContext.BaseDirectory, setting.report_path);
builder.Services.AddSingleton(setting);
builder.Services.AddControllers();
builder.Services.AddSwaggerGen(c =>
{
    c.SwaggerDoc("reports", new OpenApiInfo { Title = "Back end", Version = "reports" });
    c.EnableAnnotations();
});

var app = builder.Build();
app.UseSwagger();
app.UseSwaggerUI(c => c.SwaggerEndpoint("/swagger/reports/swagger.json", "reports"));
app.MapControllers();
app.Run();

public partial class Program { }
