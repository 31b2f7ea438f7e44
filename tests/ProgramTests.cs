/*
 * Each test launches the built Magic8Ball.dll as a child process through dotnet, feeds it a whole
 * script of input lines on standard input, then checks the captured output and exit code. All runs
 * go through Run, which writes the input, closes standard input, reads all output and only then
 * waits for exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Magic8Ball.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// The test passes if the reply begins with any of these strings followed by a newline.
        /// </summary>
        private static readonly string[] Answers =
        {
            "DA!", "NE!", "opredeleno ne shte e :)", "Opredeleno da :) !!!"
        };

        private static (string Output, int ExitCode) Run(string input)
        {
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Magic8Ball.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(start))
            {
                process.StandardInput.Write(input);
                // Closing the stream gives the program end of input, so it does not block waiting
                // for more lines.
                process.StandardInput.Close();
                // Reading everything before WaitForExit keeps the child from stalling on a full
                // output pipe.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return (output, process.ExitCode);
            }
        }

        [Fact]
        public void AnswersAQuestionAndQuitsInAnyCase()
        {
            var (output, exitCode) = Run("Will it rain?\nQuit\n");

            Assert.StartsWith("Magic 8 Ball(by: Dana Example)", output);
            // Element 1 is the text after the first prompt, which is the reply to the question.
            string answer = output.Split("Thinking about your answer...,stand by.....\n")[1];
            Assert.Contains(Answers, a => answer.StartsWith(a + "\n"));
            Assert.Equal(0, exitCode);
            // Empty input is immediate end of input, and the program must still exit with code 0.
            Assert.Equal(0, Run("").ExitCode);
        }

        [Fact]
        public void RefusesAnEmptyQuestionAndAsksAgain()
        {
            // This uses lowercase "quit", while the other test uses "Quit".
            var (output, exitCode) = Run("\nquit\n");

            Assert.Contains("stand by.....\nYou need to type a question fool!\nAsk a question ?: ", output);
            Assert.Equal(0, exitCode);
        }

        [Fact]
        public void RetortsAndEndsOnYouSuck()
        {
            var (output, exitCode) = Run("you suck\nWill it rain?\n");

            // The output must end with the retort, so the question after it is never answered.
            Assert.EndsWith("You suck even more kopele\n", output);
            Assert.Equal(0, exitCode);
        }
    }
}
