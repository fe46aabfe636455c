using System.Text;
using stubs;
using telvetro;

// The Big5 routes call Encoding.GetEncoding(950).
Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddControllers();
builder.Services.AddApplication();
builder.Services.AddAutoMapper(typeof(ApplicationExtensions).Assembly);
// Stand-ins for the card software and the insurer's data center (see stubs/).
builder.Services.AddStubs();

var app = builder.Build();

app.MapControllers();

app.Run();
