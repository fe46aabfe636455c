/*
 * Test harness that hosts the program in memory, one host per Api instance. It gives tests three
 * ways in: HTTP posts to /VHC routes, direct mediator sends that skip HTTP, and the CardStore
 * behind both. Tests edit CardStore between calls to change the card in the reader. Disposing the
 * instance tears the host down.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using MediatR;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using stubs;
using telvetro.Command.Appoinement;

namespace tests;

/// <summary>
/// The program as Program.cs joins it, started fresh (with a fresh card store) for each test.
/// </summary>
public sealed class Api : IDisposable
{
    /// <summary>
    /// Match the card preloaded in the store, so writes made with them pass the treatment-fee
    /// identity check.
    /// </summary>
    public const string PatientId = "A123456789";
    public const string Birthday = "0790315";

    readonly WebApplicationFactory<Program> _factory;
    readonly HttpClient _client;

    public Api(Action<IServiceCollection>? services = null)
    {
        // The optional callback lets a test add or replace service registrations, for example a
        // counting handler.
        _factory = new WebApplicationFactory<Program>().WithWebHostBuilder(b => b.ConfigureServices(s => services?.Invoke(s)));
        _client = _factory.CreateClient();
    }

    public CardStore Store => _factory.Services.GetRequiredService<CardStore>();

    /// <summary>
    /// Skips HTTP, JSON and encoding, and returns the typed result model.
    /// </summary>
    public Task<T> Send<T>(IRequest<T> request) => _factory.Services.GetRequiredService<IMediator>().Send(request);

    /// <summary>Posts JSON to /VHC/route and reads the answer, decoding a Big5 body as Big5.</summary>
    public async Task<(JsonElement Json, string? Charset)> PostRaw(string route, object? body = null)
    {
        // A null body is sent as "{}", not as an empty body.
        var response = await _client.PostAsJsonAsync("/VHC/" + route, body ?? new { });
        var bytes = await response.Content.ReadAsByteArrayAsync();
        var charset = response.Content.Headers.ContentType?.CharSet;
        // Only a charset of exactly "big5" switches decoding to code page 950. Anything else,
        // including no charset, is read as UTF-8.
        var encoding = charset == "big5" ? Encoding.GetEncoding(950) : Encoding.UTF8;
        // Clone gives an element that stays valid independently of the parsed document.
        return (JsonDocument.Parse(encoding.GetString(bytes)).RootElement.Clone(), charset);
    }

    public async Task<JsonElement> Post(string route, object? body = null) => (await PostRaw(route, body)).Json;

    /// <summary>A new visit of the card in the reader; answers its date-time.</summary>
    public async Task<string> NewVisit()
    {
        var result = await Send(new GetSeqNumber256N1V1Command { TreatmentItem = "01", BabyTreatment = " ", TreatmentAfterCheck = " " });
        // The first 13 positions of the record hold the visit date-time, for example
        // 1150910093000, which UnGetSeqNumber accepts to undo the visit.
        return result.Buffer[..13];
    }

    public Task<JsonElement> Write(string route, string dateTime, string dataWrite, string patientId = PatientId) =>
        Post(route, new { pDateTime = dateTime, pPatientID = patientId, pPatientBirthDate = Birthday, pDataWrite = dataWrite });

    public void Dispose()
    {
        _client.Dispose();
        _factory.Dispose();
    }
}

public static class JsonExtensions
{
    /// <summary>
    /// Throws if the property is missing. A string element yields its value and any other element
    /// yields its raw JSON text, so a numeric 0 compares as "0".
    /// </summary>
    public static string Str(this JsonElement json, string name) => json.GetProperty(name).ToString();
}
