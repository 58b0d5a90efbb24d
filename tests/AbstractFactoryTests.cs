/*
 * Runs the abstract factory program against the SqlServer stub and expects each customer id in the
 * seed script to be printed twice. It also checks that an unknown connection kind throws.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using AbstractFactory;
using Xunit;

namespace Tests
{
    public class AbstractFactoryTests
    {
        [Fact]
        public void BothKitsReadEveryCustomer()
        {
            string config = File.ReadAllText(Programs.Exe("001_AbstractFactory", "AbstractFactory") + ".config");
            // Takes the port after the comma in the config's Data Source, so the stub listens
            // where the program will connect: Data Source=srv,14330; gives 14330.
            string port = Regex.Match(config, @"Data Source=[^;,]+,(\d+)").Groups[1].Value;
            // Combined onto the exe path, the four .. steps drop AbstractFactory.exe, net48, Debug
            // and bin, reaching customers.sql in the project folder.
            string script = Path.GetFullPath(Path.Combine(Programs.Exe("001_AbstractFactory", "AbstractFactory"), "../../../../customers.sql"));
            using (Process server = Programs.Start(Programs.Exe("stubs/SqlServer", "SqlServer"), port + " \"" + script + "\""))
            {
                try
                {
                    // Waiting for this line keeps the program from connecting before the stub
                    // listens.
                    Assert.StartsWith("Listening", server.StandardOutput.ReadLine());
                    string output = Programs.Run("001_AbstractFactory", "AbstractFactory");
                    MatchCollection ids = Regex.Matches(File.ReadAllText(script), @"VALUES \('(\w+)'");
                    Assert.NotEmpty(ids);
                    Assert.Equal(ids.Count * 2, Regex.Matches(output, "Registro").Count);
                    foreach (Match id in ids)
                        Assert.Equal(2, Regex.Matches(output, "^" + id.Groups[1].Value + "$", RegexOptions.Multiline).Count);
                }
                finally
                {
                    // The stub accepts connections forever, so it has to be killed here.
                    server.Kill();
                }
            }
        }

        [Fact]
        public void UnknownConnectionKindThrows()
        {
            Assert.Throws<ArgumentException>(() => Factoria.GetInstance().CrearConstructorAbs((TipoConn)9));
        }
    }
}
