using System;

namespace Example
{
    // The start: runs one of the library's jobs, named by the first argument.
    public static class Program
    {
        public static int Main(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "";
            switch (job)
            {
                default:
                    Console.Error.WriteLine("usage: dotnet run --project example -- <job>");
                    return 2;
            }
        }
    }
}
