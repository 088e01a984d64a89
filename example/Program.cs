// The start: dotnet run --project example -- SCRIPT, with one line of keys a frame on standard input.
Host.Run (args[0], System.Console.In);
