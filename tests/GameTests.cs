using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace TicTacToe.Tests
{
    // Drives the game's own Main through the console, as a player does. Console is shared by
    // the whole process, so every test stays in this one class and none runs at the same time.
    public class GameTests
    {
        static readonly string NL = Environment.NewLine;

        //Ends the endless game loop by throwing once the scripted lines run out
        class ScriptReader : StringReader
        {
            public ScriptReader(string[] lines) : base(string.Concat(Array.ConvertAll(lines, l => l + "\n"))) { }
            public override string ReadLine() => base.ReadLine() ?? throw new EndOfStreamException();
        }

        //Plays the given lines and returns all that was printed
        static string Play(params string[] lines)
        {
            var output = new StringWriter();
            Console.SetIn(new ScriptReader(lines));
            Console.SetOut(output);
            var ended = Assert.Throws<TargetInvocationException>(() => Assembly.Load("TicTacToe").EntryPoint.Invoke(null, new object[] { new string[0] }));
            Assert.IsType<EndOfStreamException>(ended.InnerException);
            return output.ToString();
        }

        [Fact]
        public void StartShowsNumberedBoardAndAsksPlayerOne()
        {
            string output = Play();
            Assert.Contains("  1   |  2   |  3", output);
            Assert.Contains("  4   |  5   |  6", output);
            Assert.Contains("  7   |  8   |  9", output);
            Assert.EndsWith("Player 1 choose a square:" + NL, output);
        }

        [Fact]
        public void MovesPlaceOThenXAndPassTheTurn()
        {
            string output = Play("5", "1");
            Assert.Contains("  4   |  O   |  6", output);
            Assert.Contains("Player 2 choose a square:", output);
            Assert.Contains("  X   |  2   |  3", output);
            Assert.EndsWith("Player 1 choose a square:" + NL, output);
        }

        [Fact]
        public void TakenSquareAsksTheSamePlayerAgain()
        {
            string output = Play("5", "5");
            Assert.EndsWith("Player 2 choose a square:" + NL + "That spot is already taken" + NL + "Player 2 choose a square:" + NL, output);
            Assert.DoesNotContain("X", output);
        }

        [Fact]
        public void OtherInputIsIgnoredSilently()
        {
            string prompt = "Player 1 choose a square:" + NL;
            Assert.Equal(Play() + prompt + prompt + prompt + prompt, Play("abc", "", "0", "10"));
        }

        // One row a line; the last row wins on the ninth move, which must not be called a tie
        [Theory]
        [InlineData(1, "1", "4", "2", "5", "3")]
        [InlineData(2, "1", "4", "2", "5", "9", "6")]
        [InlineData(1, "7", "1", "8", "2", "9")]
        [InlineData(2, "2", "1", "3", "4", "5", "7")]
        [InlineData(1, "2", "1", "5", "3", "8")]
        [InlineData(2, "1", "3", "2", "6", "4", "9")]
        [InlineData(1, "1", "2", "5", "3", "9")]
        [InlineData(2, "1", "3", "2", "5", "4", "7")]
        [InlineData(1, "1", "2", "3", "5", "4", "6", "8", "9", "7")]
        public void EveryLineWinsForTheMover(int winner, params string[] moves)
        {
            Assert.EndsWith(winner + " has won!" + NL, Play(moves));
        }

        [Fact]
        public void NineMovesWithNoLineTieAndATakenSquareDoesNotCount()
        {
            string output = Play("1", "2", "3", "5", "1", "4", "6", "8", "7", "9");
            Assert.Contains("That spot is already taken", output);
            Assert.EndsWith("It is a tie!!" + NL, output);
        }

        [Fact]
        public void EnterStartsTheNextRoundWithThePlayerDue()
        {
            string output = Play("1", "4", "2", "5", "3", "");
            Assert.EndsWith("1 has won!" + NL + Play().Replace("Player 1", "Player 2"), output);
        }
    }
}
