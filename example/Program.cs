/*
 * Drives the library from the command line: it starts the cloud service with an empty folder,
 * prints the upload request built from the first two arguments, then parses each input line and
 * prints the fields of whichever known command it names.
 */
using System;

namespace CloudOfficeProtocal.Example
{
    /// <summary>
    /// Uses the library as the add-in does: starts the service, prints an upload request and reads
    /// the messages typed on standard input, one a line.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            ServiceMonitor.CheckCloudService("");

            // Needs at least two arguments; with fewer, indexing args throws before any input is
            // read.
            var request = new UploadFileRequest { FullFileName = args[0], TargetFolder = args[1] };
            Console.WriteLine(request.ToString());

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    // Text that is not JSON makes ParseCommand throw, which the catch reports
                    // without ending the loop; lines naming neither tag print only their command.
                    string command = BaseCommand.ParseCommand(line);
                    Console.WriteLine("Command: " + command);
                    if (command == UploadFileRequest.TAG)
                    {
                        var req = UploadFileRequest.FromString(line);
                        Console.WriteLine("FullFileName: " + req.FullFileName + ", TargetFolder: " + req.TargetFolder);
                    }
                    else if (command == UploadFileResponse.TAG)
                    {
                        var resp = UploadFileResponse.FromString(line);
                        Console.WriteLine("Success: " + resp.Success + ", Message: " + resp.Message);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error: " + ex.Message);
                }
            }
        }
    }
}
