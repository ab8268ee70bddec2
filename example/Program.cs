// The gateway's part of a crash record: read a dead Director's crash journal, build the
// workspace record from it, and print the record as the gateway writes it (both the new
// and the old name of every renamed field).
using System.Text.Json;
using CcDirector.Gateway.Contracts;

var options = StationJsonBridge.Attach(new JsonSerializerOptions(JsonSerializerDefaults.Web) { WriteIndented = true });

if (args.Length == 0)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <crash-journal.json>");
    return 1;
}

CrashJournalDto journal;
try
{
    journal = JsonSerializer.Deserialize<CrashJournalDto>(File.ReadAllText(args[0]), options)
        ?? throw new JsonException("the file holds null");
}
catch (Exception e) when (e is IOException or UnauthorizedAccessException or JsonException)
{
    Console.Error.WriteLine($"cannot read the crash journal {args[0]}: {e.Message}");
    return 1;
}

var request = new WorkspaceCrashRecordRequest
{
    Id = WorkspaceCrashRecords.IdFor(journal),
    DirectorId = journal.DirectorId,
    Journal = journal,
};
var record = WorkspaceCrashRecords.Build(request, directorName: null, directorVersion: null, machine: null);
Console.WriteLine(JsonSerializer.Serialize(record, options));
return 0;
