/*
 * Drives the whole program from outside. Helpers post forms the way devices and the browser do,
 * and results are read back through the JSON API under /api/app/. Pages need the sign-in cookie
 * and an antiforgery token, which the client keeps and PostPageAsync scrapes, while several tests
 * call the API without signing in at all. The Guid constants are ids that the program's employee,
 * department and face terminal data must already hold for the face and client tests to pass.
 */
using System.Net;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Zalvotia.Lantavia.Electric.Web.Tests;

/// <summary>
/// Each test starts the program on a new SQLite file and works it over HTTP as the browser and the devices do.
/// </summary>
public class ElectricJobTests
{
    /// <summary>
    /// Three employee ids, a department id and a face terminal id. Only the first employee is
    /// expected in that department.
    /// </summary>
    private const string Alice = "1f2e3d4c-5b6a-4978-8a9b-0c1d2e3f4a01", Ben = "1f2e3d4c-5b6a-4978-8a9b-0c1d2e3f4a02",
        Chen = "1f2e3d4c-5b6a-4978-8a9b-0c1d2e3f4a03", Operations = "6d1c0f6e-0b7a-4d2e-9a51-1f0e3a4b5c01",
        Terminal = "c4d5e6f7-a8b9-4c0d-9e1f-2a3b4c5d6e01";

    /// <summary>
    /// xUnit makes a new class instance, and so a new factory and empty database file, for each
    /// test. The client keeps cookies between calls, and redirects come back unfollowed so their
    /// status and Location can be checked.
    /// </summary>
    private readonly HttpClient _client = new WebApplicationFactory<Program>()
        .WithWebHostBuilder(builder => builder.UseSetting("ConnectionStrings:Default", $"Data Source={Path.GetTempFileName()}"))
        .CreateClient(new() { AllowAutoRedirect = false });

    /// <summary>
    /// Fields alternate name and value. An odd count leaves the last pair without a value and
    /// throws.
    /// </summary>
    private Task<HttpResponseMessage> PostAsync(string url, params string[] fields) =>
        _client.PostAsync(url, new FormUrlEncodedContent(fields.Chunk(2).Select(f => KeyValuePair.Create(f[0], f[1]))));

    /// <summary>
    /// Signs in as admin. A wrong password gets the form back instead of a cookie.
    /// </summary>
    private Task SignInAsync(string password = "1q2w3E*") => PostAsync("/Account/Login", "userName", "admin", "password", password);

    // Posts a page's form as the browser does, with the antiforgery token the page gives.
    private async Task<HttpStatusCode> PostPageAsync(string url, params string[] fields)
    {
        // The GET also sets the antiforgery cookie, which must match the token posted with the
        // form.
        var token = Regex.Match(await _client.GetStringAsync(url), "__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
        return (await PostAsync(url, [.. fields, "__RequestVerificationToken", token])).StatusCode;
    }

    private async Task<JsonElement> GetJsonAsync(string url) => JsonSerializer.Deserialize<JsonElement>(await _client.GetStringAsync("/api/app/" + url));

    private static string Id(JsonElement dto) => dto.GetProperty("id").GetString();

    private async Task<string> AddSettingAsync()
    {
        await PostAsync("/api/app/ElectricAlertSettingAppService/Create", "name", "Main board");
        // Returns the id of the first element in the full list, which is the new setting only
        // while there is one.
        return Id((await GetJsonAsync("ElectricAlertSettingAppService/GetAllList"))[0]);
    }

    private async Task<string> AddClientAsync(string deviceNo, string faceId = "")
    {
        // Each call also creates its own alert setting, so two clients get two settings. An empty
        // faceId binds as null.
        await PostAsync("/api/app/ElectricClientAppService/Create", "name", "Box " + deviceNo, "deviceNo", deviceNo, "alertId", await AddSettingAsync(), "faceId", faceId);
        return Id((await GetJsonAsync("ElectricClientAppService/GetAllList")).EnumerateArray().Single(c => c.GetProperty("deviceNo").GetString() == deviceNo));
    }

    private async Task ReportReadingsAsync()
    {
        // D1 reports on two days with 221 and then 225, and D2 reports once with 218. The later D1
        // reading is the one the window and current-data tests expect.
        foreach (var (deviceNo, time, voltage) in new[] { ("D1", "2026-12-01T10:00", "221"), ("D1", "2026-12-10T10:00", "225"), ("D2", "2026-12-05T10:00", "218") })
        {
            await PostAsync("/api/app/ElectricRecordAppService/Create", "deviceNo", deviceNo, "clientTime", time, "voltageA", voltage);
        }
    }

    [Fact]
    public async Task PagesAskForSignInAndOpenForTheReadmeUser()
    {
        // Without a cookie, the page redirects to the sign-in page.
        Assert.StartsWith("/Account/Login", (await _client.GetAsync("/Clients/ElectricClient")).Headers.Location.PathAndQuery);
        await SignInAsync("wrong");
        // The page still redirects after a wrong password, so no cookie was set.
        Assert.Equal(HttpStatusCode.Redirect, (await _client.GetAsync("/Clients/ElectricClient")).StatusCode);
        await SignInAsync();
        var menu = Regex.Matches(await _client.GetStringAsync("/Clients/ElectricClient"), "<a href=\"(/[^\"]+)\"").Select(m => m.Groups[1].Value).ToList();
        // The menu is read from the page's links; the last one is not opened.
        Assert.Equal(10, menu.Count);
        foreach (var page in menu.SkipLast(1))
        {
            Assert.Equal(HttpStatusCode.OK, (await _client.GetAsync(page)).StatusCode);
        }
    }

    [Fact]
    public async Task AlertSettingIsCreatedAndEditedButNotWithoutAName()
    {
        await SignInAsync();
        // The modal answers 204 on success, and fields that are not posted keep their defaults.
        Assert.Equal(HttpStatusCode.NoContent, await PostPageAsync("/Alerts/ElectricAlertSetting/CreateModal", "ViewModel.Name", "Main board", "ViewModel.MaxTemperature1", "70"));
        var id = Id((await GetJsonAsync("ElectricAlertSettingAppService/GetAllList"))[0]);
        Assert.Contains("value=\"70\"", await _client.GetStringAsync($"/Alerts/ElectricAlertSetting/EditModal?id={id}"));
        await PostPageAsync($"/Alerts/ElectricAlertSetting/EditModal?id={id}", "ViewModel.Name", "Main board", "ViewModel.MaxTemperature1", "75");
        Assert.Equal(75, (await GetJsonAsync($"ElectricAlertSettingAppService/Get/{id}")).GetProperty("maxTemperature1").GetDouble());
        // An empty name is refused, and the count that follows shows nothing was added.
        Assert.Equal(HttpStatusCode.BadRequest, await PostPageAsync("/Alerts/ElectricAlertSetting/CreateModal", "ViewModel.Name", ""));
        Assert.Equal(1, (await GetJsonAsync("ElectricAlertSettingAppService/GetAllList")).GetArrayLength());
    }

    [Fact]
    public async Task ClientIsCreatedWithItsDropDownsAndEdited()
    {
        await SignInAsync();
        var settingId = await AddSettingAsync();
        var form = await _client.GetStringAsync("/Clients/ElectricClient/CreateModal");
        // The face drop-down starts with an empty option, selected when no terminal is set, ahead
        // of the terminal ids.
        Assert.Contains($"<option selected=\"selected\" value=\"\"></option><option value=\"{Terminal}\">", form);
        Assert.Contains($"<option value=\"{settingId}\">Main board</option>", form);
        string[] fields = ["ViewModel.Name", "Box one", "ViewModel.DeviceNo", "D1", "ViewModel.AlertId", settingId];
        Assert.Equal(HttpStatusCode.NoContent, await PostPageAsync("/Clients/ElectricClient/CreateModal", [.. fields, "ViewModel.FaceId", Terminal]));
        // The first four values hold only the name and device number, so the missing AlertId must
        // be refused.
        Assert.Equal(HttpStatusCode.BadRequest, await PostPageAsync("/Clients/ElectricClient/CreateModal", [.. fields[..4]]));
        var edit = $"/Clients/ElectricClient/EditModal?id={Id((await GetJsonAsync("ElectricClientAppService/GetAllList"))[0])}";
        form = await _client.GetStringAsync(edit);
        Assert.Contains("value=\"D1\"", form);
        Assert.Contains($"<option selected=\"selected\" value=\"{Terminal}\">", form);
        Assert.Contains($"<option selected=\"selected\" value=\"{settingId}\">", form);
        // The edit post repeats every field and then adds a position.
        await PostPageAsync(edit, [.. fields, "ViewModel.Position", "Hall B"]);
        var client = Assert.Single((await GetJsonAsync("ElectricClientAppService/GetAllList")).EnumerateArray());
        Assert.Equal("Hall B", client.GetProperty("position").GetString());
    }

    [Fact]
    public async Task AlertsAreReportedFilteredAndClosedByTheSignedInUser()
    {
        await SignInAsync();
        var d1 = await AddClientAsync("D1");
        await AddClientAsync("D2");
        foreach (var (deviceNo, type) in new[] { ("D1", "1"), ("D1", "3"), ("D2", "1") })
        {
            await PostAsync("/api/app/ElectricAlertRecordAppService/Create", "deviceNo", deviceNo, "alertType", type);
        }
        // Empty query values bind as null, so these filters take all three alerts.
        Assert.Equal(3, (await GetJsonAsync("ElectricAlertRecordAppService/GetList?clientId=&alertType=")).GetArrayLength());
        Assert.Equal(2, (await GetJsonAsync($"ElectricAlertRecordAppService/GetList?clientId={d1}")).GetArrayLength());
        Assert.Equal(2, (await GetJsonAsync("ElectricAlertRecordAppService/GetList?alertType=1")).GetArrayLength());
        // CreationTime is the server clock at creation, so an end bound earlier than the run finds
        // nothing.
        Assert.Equal(0, (await GetJsonAsync("ElectricAlertRecordAppService/GetList?endTime=2026-01-01T00:00")).GetArrayLength());
        var id = Id((await GetJsonAsync($"ElectricAlertRecordAppService/GetList?clientId={d1}&alertType=3"))[0]);
        Assert.Contains("value=\"Open\"", await _client.GetStringAsync($"/Alerts/ElectricAlertRecord/EditModal?id={id}"));
        // Only the close text is posted; the close state and the closer's name come from the page
        // and the signed-in user.
        Assert.Equal(HttpStatusCode.NoContent, await PostPageAsync($"/Alerts/ElectricAlertRecord/EditModal?id={id}", "ViewModel.CloseContent", "Breaker reset"));
        var alert = await GetJsonAsync($"ElectricAlertRecordAppService/Get/{id}");
        Assert.True(alert.GetProperty("isClosed").GetBoolean());
        Assert.Equal("admin", alert.GetProperty("closerName").GetString());
        Assert.Equal("Breaker reset", alert.GetProperty("closeContent").GetString());
    }

    [Fact]
    public async Task ReadingsAreMatchedByDeviceAndFilteredByClientAndTime()
    {
        var d1 = await AddClientAsync("D1");
        await AddClientAsync("D2");
        await ReportReadingsAsync();
        // The window drops D1's first reading by its start bound and D2's reading by its client.
        var readings = await GetJsonAsync($"ElectricRecordAppService/GetList?clientId={d1}&startTime=2026-12-05T00:00&endTime=2026-12-31T00:00");
        Assert.Equal(225, Assert.Single(readings.EnumerateArray()).GetProperty("voltageA").GetDouble());
    }

    [Fact]
    public async Task CurrentDataIsTheNewestReadingOfEachClient()
    {
        await AddClientAsync("D1");
        await AddClientAsync("D2");
        await ReportReadingsAsync();
        var current = (await GetJsonAsync("ElectricRecordAppService/GetCurrentList")).EnumerateArray()
            .ToDictionary(r => r.GetProperty("clientName").GetString(), r => r.GetProperty("voltageA").GetDouble());
        Assert.Equal(new Dictionary<string, double> { ["Box D1"] = 225, ["Box D2"] = 218 }, current);
    }

    [Fact]
    public async Task DashboardListsEveryClientWithItsRecords()
    {
        await SignInAsync();
        var d1 = await AddClientAsync("D1");
        await AddClientAsync("D2");
        var page = await _client.GetStringAsync("/Electric/Home");
        Assert.Contains("Box D2", page);
        // Each client on the dashboard links to its alert list, filtered by its id.
        Assert.Contains($"/Electric/Alerts/ElectricAlertRecord/ListModal?clientId={d1}", page);
        Assert.Contains($"GetList?clientId={d1}", await _client.GetStringAsync($"/Electric/Electrics/ElectricRecord/ListModal?clientId={d1}"));
    }

    [Fact]
    public async Task PickedEmployeesAreListedAndFilteredByDepartment()
    {
        await SignInAsync();
        // Two employees are picked in one post, and a third through the single create form.
        Assert.Equal(HttpStatusCode.NoContent, await PostPageAsync("/Faces/ElectricFaceEmployee/SelectEmployee", "employeeIds", Alice, "employeeIds", Ben));
        await PostPageAsync("/Faces/ElectricFaceEmployee/CreateModal", "ViewModel.EmployeeId", Chen);
        Assert.Equal(3, (await GetJsonAsync("ElectricFaceEmployeeAppService/GetList")).GetArrayLength());
        var operations = Assert.Single((await GetJsonAsync($"ElectricFaceEmployeeAppService/GetList?departmentId={Operations}")).EnumerateArray());
        Assert.Equal("Alice Wong", operations.GetProperty("employeeName").GetString());
        Assert.Contains(Alice, await _client.GetStringAsync($"/Faces/ElectricFaceEmployee/EditModal?id={Id(operations)}"));
    }

    [Fact]
    public async Task FaceRecordIsListedWithEmployeeAndClient()
    {
        // The client is bound to the terminal, so the record finds it by FaceId.
        await AddClientAsync("D1", Terminal);
        await PostAsync("/api/app/ElectricFaceRecordAppService/Create", "faceId", Terminal, "employeeId", Alice);
        var record = Assert.Single((await GetJsonAsync("ElectricFaceRecordAppService/GetAllList")).EnumerateArray());
        Assert.Equal("Alice Wong", record.GetProperty("employeeName").GetString());
        Assert.Equal("Box D1", record.GetProperty("clientName").GetString());
    }
}
