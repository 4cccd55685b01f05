using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace BestCalculator.Tests
{
    /// <summary>
    /// Runs the built program once, as a user would, with every line typed up front: a non-number
    /// and "++" to be re-prompted, then one round for each operator with Enter to restart after
    /// each result, and last a round with an unknown operator so that the program ends by itself.
    /// A round takes about a minute, so the whole run takes about five.
    /// </summary>
    public class Session
    {
        public const string Typed =
            "abc\n6\n3\n++\n+\n\n" +
            "6\n3\n-\n\n" +
            "6\n3\n*\n\n" +
            "6\n3\n/\n\n" +
            "1\n1\n%\n";

        public string Output { get; }
        public bool ExitedByItself { get; }

        public Session()
        {
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "BestCalculator.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            using var process = Process.Start(start)!;
            var output = process.StandardOutput.ReadToEndAsync();
            process.StandardInput.Write(Typed);
            process.StandardInput.Close();
            ExitedByItself = process.WaitForExit(TimeSpan.FromMinutes(10));
            if (!ExitedByItself)
            {
                process.Kill(true);
            }
            Output = output.Result;
        }
    }

    public class ProgramTests : IClassFixture<Session>
    {
        private readonly string output;
        private readonly bool exitedByItself;

        public ProgramTests(Session session)
        {
            output = session.Output;
            exitedByItself = session.ExitedByItself;
        }

        [Fact]
        public void EachOperatorGivesItsResult()
        {
            var results = Regex.Matches(output, @"The result is: (\S+)").Select(m => m.Groups[1].Value);
            Assert.Equal(new[] { "9", "3", "18", "2" }, results);
        }

        [Fact]
        public void EnterAfterAResultStartsANewRound()
        {
            Assert.Equal(4, Regex.Matches(output, "Press enter to restart.").Count);
            Assert.Equal(5, Regex.Matches(output, "Welcome to the Best Calculator!").Count);
        }

        [Fact]
        public void NonNumberAndLongOperatorAreReprompted()
        {
            Assert.Contains("Enter the first number: Invalid input. Please enter a valid number: ", output);
            Assert.Contains("Invalid input. Please enter a valid operation (+, -, *, /): ", output);
        }

        [Fact]
        public void UnknownOperatorPrintsInvalidOperationAndEndsTheProgram()
        {
            Assert.True(exitedByItself);
            Assert.EndsWith("Invalid operation.", output.TrimEnd());
        }

        [Fact]
        public void OperatorPromptStartsOnItsOwnLineAfterTheBar()
        {
            Assert.Equal(5, Regex.Matches(output, "]\r\nSelect an operation").Count);
        }
    }
}
